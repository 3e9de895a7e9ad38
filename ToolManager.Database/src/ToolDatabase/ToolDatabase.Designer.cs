namespace ToolManager.Database.ToolDatabase
{
    using System;
    using ToolManager.Database.Resources;

    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlTool")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::ToolManager.Database.ToolDatabase.TlToolMill))]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TlTool : global::ToolManager.Database.ToolDatabase.TlAssemblyItem
    {

        private int levelNumber;

        public TlTool()
        {
            this.ToolNumber = ((global::System.Nullable<int>)(0));
            this.ToolStation = ((global::System.Nullable<int>)(0));
            this.IsCustom = ((global::System.Nullable<bool>)(false));
            this.CustomDisplayType = ((global::System.Nullable<int>)(0));
            this.LevelNumber = 0;
        }

        public TlTool(bool metric) : base(metric)
        {
            this.ToolNumber = ((global::System.Nullable<int>)(0));
            this.ToolStation = ((global::System.Nullable<int>)(0));
            this.IsCustom = ((global::System.Nullable<bool>)(false));
            this.CustomDisplayType = ((global::System.Nullable<int>)(0));
            this.LevelNumber = 0;
        }

        public TlTool(TlTool tool) : base(tool)
        {
            this.OpToolInfo = tool.OpToolInfo;
            this.IsCatalogItem = tool.IsCatalogItem;
            this.ToolNumber = tool.ToolNumber;
            this.ToolStation = tool.ToolStation;
            this.IsCustom = tool.IsCustom;
            this.CustomDisplayType = tool.CustomDisplayType;
            this.LevelNumber = tool.LevelNumber;
            this.TlAccessoryCollection.Clear();
            Guid newHandle = Guid.NewGuid();
            this.TlAccessoryCollectionID = newHandle;
            if (tool.TlAccessoryCollection.Count > 0)
            {
                foreach(var collectionItem in tool.TlAccessoryCollection)
                {
                    var newItem = new TlAccessoryCollection()
                    {
                        ID = newHandle,
                        TlAccessory = new ToolDatabase.TlAccessory(collectionItem.TlAccessory)
                    };
                    newItem.TlAccessoryID = newItem.TlAccessory.ID;
                    this.TlAccessoryCollection.Add(newItem);
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LevelNumber
        {
            get
            {
                return this.levelNumber;
            }

            set
            {
                this.levelNumber = value;
            }
        }

        public override TlAssemblyItem DeepCopy()
        {
            return new TlTool(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            TlTool newTool = item as TlTool;
            if (newTool != null)
            {
                this.OpToolInfo = newTool.OpToolInfo;
                this.IsCatalogItem = newTool.IsCatalogItem;
                this.ToolNumber = newTool.ToolNumber;
                this.ToolStation = newTool.ToolStation;
                this.IsCustom = newTool.IsCustom;
                this.CustomDisplayType = newTool.CustomDisplayType;
                this.LevelNumber = newTool.LevelNumber;
                this.TlAccessoryCollection.Clear();
                Guid newHandle = Guid.NewGuid();
                this.TlAccessoryCollectionID = newHandle;
                if (newTool.TlAccessoryCollection.Count > 0)
                {
                    foreach(var collectionItem in newTool.TlAccessoryCollection)
                    {
                        var newItem = new TlAccessoryCollection()
                        {
                            ID = newHandle,
                            TlAccessory = new ToolDatabase.TlAccessory(collectionItem.TlAccessory)
                        };
                        newItem.TlAccessoryID = newItem.TlAccessory.ID;
                        this.TlAccessoryCollection.Add(newItem);
                    }
                }
            }
        }

        /// <summary>

        /// Create a new TlTool object.

        /// </summary>

        /// <param name="id">Initial value of the ID property.</param>

        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>

        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>

        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>

        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>

        public static TlTool CreateTlTool(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            TlTool tlTool = new TlTool();
            tlTool.ID = id;
            tlTool.MachineSideConnectionID = machineSideConnectionID;
            tlTool.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlTool.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlTool.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlTool;
        }

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] OpToolInfo
        {
            get
            {
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(this._OpToolInfo);
            }
            set
            {
                this.ReportPropertyChanging("OpToolInfo");
                this._OpToolInfo = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OpToolInfo");
                this.ReportPropertyChanged("OpToolInfo");
            }
        }
        private byte[] _OpToolInfo;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ToolNumber
        {
            get
            {
                return this._ToolNumber;
            }
            set
            {
                this.ReportPropertyChanging("ToolNumber");
                this._ToolNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToolNumber");
                this.ReportPropertyChanged("ToolNumber");
            }
        }
        private global::System.Nullable<int> _ToolNumber;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ToolStation
        {
            get
            {
                return this._ToolStation;
            }
            set
            {
                this.ReportPropertyChanging("ToolStation");
                this._ToolStation = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToolStation");
                this.ReportPropertyChanged("ToolStation");
            }
        }
        private global::System.Nullable<int> _ToolStation;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsCustom
        {
            get
            {
                return this._IsCustom;
            }
            set
            {
                this.ReportPropertyChanging("IsCustom");
                this._IsCustom = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsCustom");
                this.ReportPropertyChanged("IsCustom");
            }
        }
        private global::System.Nullable<bool> _IsCustom;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> CustomDisplayType
        {
            get
            {
                return this._CustomDisplayType;
            }
            set
            {
                this.ReportPropertyChanging("CustomDisplayType");
                this._CustomDisplayType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CustomDisplayType");
                this.ReportPropertyChanged("CustomDisplayType");
            }
        }
        private global::System.Nullable<int> _CustomDisplayType;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid TlAccessoryCollectionID
        {
            get
            {
                return this._TlAccessoryCollectionID;
            }
            set
            {
                this.ReportPropertyChanging("TlAccessoryCollectionID");
                this._TlAccessoryCollectionID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TlAccessoryCollectionID");
                this.ReportPropertyChanged("TlAccessoryCollectionID");
            }
        }
        private global::System.Guid _TlAccessoryCollectionID;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssembly_0_0", "TlAssembly")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlAssembly> TlAssemblies
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssembly>("ToolDatabaseModel.FK_TlAssembly_0_0", "TlAssembly");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAssembly>("ToolDatabaseModel.FK_TlAssembly_0_0", "TlAssembly", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolMill_2_0", "TlToolMill")]
        public global::ToolManager.Database.ToolDatabase.TlToolMill TlToolMill
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolMill>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlToolMill").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolMill>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlToolMill").Value = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ToolManager.Database.ToolDatabase.TlToolMill> TlToolMillReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolMill>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlToolMill");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolMill>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlToolMill", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAccessoryCollection_3_0", "TlAccessoryCollection")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ToolManager.Database.ToolDatabase.TlAccessoryCollection> TlAccessoryCollection
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_3_0", "TlAccessoryCollection");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::ToolManager.Database.ToolDatabase.TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_3_0", "TlAccessoryCollection", value);
                }
            }
        }
    }

    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlToolBoring")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TlToolBoring : global::ToolManager.Database.ToolDatabase.TlToolDrill
    {

        public TlToolBoring()
        {
            this.TaperAngle = ((global::System.Nullable<double>)(45));
            this.TlRadiusType = ((global::System.Nullable<int>)(0));
            this.Shift = ((global::System.Nullable<double>)(0.1));
        }

        public TlToolBoring(ToolTypeList type, bool metric) : base(type, metric)
        {
            this.OverallLength = metric ? (global::System.Nullable<double>)50 : (global::System.Nullable<double>)2;
            this.ShoulderLength = metric ? (global::System.Nullable<double>)37.5 : (global::System.Nullable<double>)1.5;
            this.CuttingDepth = metric ? (global::System.Nullable<double>)6.5 : (global::System.Nullable<double>)0.25;
            this.OverallDiameter = metric ? (global::System.Nullable<double>)25 : (global::System.Nullable<double>)1;
            this.ArborDiameter = metric ? (global::System.Nullable<double>)12 : (global::System.Nullable<double>)0.5;
            this.NeckDiameter = metric ? (global::System.Nullable<double>)12 : (global::System.Nullable<double>)0.5;
            this.FluteCount = metric ? 1 : 1;
            this.ShoulderDiameter = metric ? (global::System.Nullable<double>)12 : (global::System.Nullable<double>)0.5;
            this.ShoulderAngle = metric ? (global::System.Nullable<double>)180 : (global::System.Nullable<double>)180;
            this.TipAngle = metric ? (global::System.Nullable<double>)45 : (global::System.Nullable<double>)45;
            this.TaperAngle = 45;
            this.TlRadiusType = ((global::System.Nullable<int>)(0));
            this.Shift = ((global::System.Nullable<double>)(metric ? 0.25 : 0.1));
        }

        public TlToolBoring(TlToolBoring tool) : base(tool)
        {
            this.TaperAngle = tool.TaperAngle;
            this.TlRadiusType = tool.TlRadiusType;
            this.Shift = tool.Shift;
        }

        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolBoring(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            TlToolBoring newTool = item as TlToolBoring;
            if (newTool != null)
            {
                this.TaperAngle = newTool.TaperAngle;
                this.TlRadiusType = newTool.TlRadiusType;
                this.Shift = newTool.Shift;
            }
        }

        public override ProfileUtilities.ToolProfileParams GetProfileParams()
        {
            var profileParams = base.GetProfileParams();
            profileParams.CornerRadius1 = CornerRadius ?? 0;
            profileParams.CornerType = (CornerTypeList)TlRadiusType.GetValueOrDefault(0);
            profileParams.Angle1 = TaperAngle.GetValueOrDefault(0);
            profileParams.Angle3 = ShoulderAngle.GetValueOrDefault(0);

            return profileParams;
        }

        /// <summary>

        /// Create a new TlToolBoring object.

        /// </summary>

        /// <param name="id">Initial value of the ID property.</param>

        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>

        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>

        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>

        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>

        public static TlToolBoring CreateTlToolBoring(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            TlToolBoring tlToolBoring = new TlToolBoring();
            tlToolBoring.ID = id;
            tlToolBoring.MachineSideConnectionID = machineSideConnectionID;
            tlToolBoring.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolBoring.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolBoring.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolBoring;
        }

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TlRadiusType
        {
            get
            {
                return this._TlRadiusType;
            }
            set
            {
                this.ReportPropertyChanging("TlRadiusType");
                this._TlRadiusType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TlRadiusType");
                this.ReportPropertyChanged("TlRadiusType");
            }
        }
        private global::System.Nullable<int> _TlRadiusType;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> TaperAngle
        {
            get
            {
                return this._TaperAngle;
            }
            set
            {
                this.ReportPropertyChanging("TaperAngle");
                this._TaperAngle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TaperAngle");
                this.ReportPropertyChanged("TaperAngle");
            }
        }
        private global::System.Nullable<double> _TaperAngle;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> Shift
        {
            get
            {
                return this._Shift;
            }
            set
            {
                this.ReportPropertyChanging("Shift");
                this._Shift = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Shift");
                this.ReportPropertyChanged("Shift");
            }
        }
        private global::System.Nullable<double> _Shift;
    }

    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlToolDrill")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::ToolManager.Database.ToolDatabase.TlToolBoring))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::ToolManager.Database.ToolDatabase.TlToolCenterDrill))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::ToolManager.Database.ToolDatabase.TlToolCounterBore))]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TlToolDrill : global::ToolManager.Database.ToolDatabase.TlToolMill
    {

        public TlToolDrill()
        {
            this.ShoulderAngle = ((global::System.Nullable<double>)(180));
            this.TipAngle = ((global::System.Nullable<double>)(118));
            this.CornerRadius = ((global::System.Nullable<double>)(0));
        }

        public TlToolDrill(ToolTypeList type, bool metric) : base(type, metric)
        {
            this.CornerRadius = 0;
            this.TlOpParams = new TlHolemakingOpParams(type, metric);
            this.TlOpParamsID = this.TlOpParams.ID;
            switch (type)
            {
                case ToolTypeList.SpotDrill:
                    this.OverallLength = metric ? (global::System.Nullable<double>)50 : (global::System.Nullable<double>)2.0;
                    this.ShoulderLength = metric ? (global::System.Nullable<double>)37 : (global::System.Nullable<double>)1.5;
                    this.CuttingDepth = metric ? (global::System.Nullable<double>)25 : (global::System.Nullable<double>)1.0;
                    this.OverallDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.ArborDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.NeckDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.FluteCount = metric ? 2 : 2;
                    this.ShoulderDiameter = metric ? (global::System.Nullable<double>)6.0 : (global::System.Nullable<double>)0.25;
                    this.ShoulderAngle = metric ? (global::System.Nullable<double>)180 : (global::System.Nullable<double>)180;
                    this.TipAngle = metric ? (global::System.Nullable<double>)90 : (global::System.Nullable<double>)90;
                    break;
                case ToolTypeList.Standarddrill:
                    this.OverallLength = metric ? (global::System.Nullable<double>)50 : (global::System.Nullable<double>)2.0;
                    this.ShoulderLength = metric ? (global::System.Nullable<double>)40 : (global::System.Nullable<double>)1.5;
                    this.CuttingDepth = metric ? (global::System.Nullable<double>)25 : (global::System.Nullable<double>)1.0;
                    this.OverallDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.ArborDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.NeckDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.FluteCount = metric ? 2 : 2;
                    this.ShoulderDiameter = metric ? (global::System.Nullable<double>)6.0 : (global::System.Nullable<double>)0.25;
                    this.ShoulderAngle = metric ? (global::System.Nullable<double>)180 : (global::System.Nullable<double>)180;
                    this.TipAngle = metric ? (global::System.Nullable<double>)118 : (global::System.Nullable<double>)118;
                    break;
                case ToolTypeList.CounterSink:
                    this.OverallLength = metric ? (global::System.Nullable<double>)75 : (global::System.Nullable<double>)2.0;
                    this.ShoulderLength = metric ? (global::System.Nullable<double>)25 : (global::System.Nullable<double>)1.0;
                    this.CuttingDepth = metric ? (global::System.Nullable<double>)16 : (global::System.Nullable<double>)0.5;
                    this.OverallDiameter = metric ? (global::System.Nullable<double>)25 : (global::System.Nullable<double>)0.75;
                    this.ArborDiameter = metric ? (global::System.Nullable<double>)12 : (global::System.Nullable<double>)0.5;
                    this.NeckDiameter = metric ? (global::System.Nullable<double>)12 : (global::System.Nullable<double>)0.5;
                    this.FluteCount = metric ? 4 : 4;
                    this.ShoulderDiameter = metric ? (global::System.Nullable<double>)25 : (global::System.Nullable<double>)0.75;
                    this.ShoulderAngle = metric ? (global::System.Nullable<double>)0 : (global::System.Nullable<double>)0;
                    this.TipAngle = metric ? (global::System.Nullable<double>)82 : (global::System.Nullable<double>)82;
                    break;
                case ToolTypeList.BradPointDrill:
                    this.OverallLength = metric ? (global::System.Nullable<double>)50 : (global::System.Nullable<double>)2.0;
                    this.ShoulderLength = metric ? (global::System.Nullable<double>)30 : (global::System.Nullable<double>)1.5;
                    this.CuttingDepth = metric ? (global::System.Nullable<double>)25 : (global::System.Nullable<double>)1.0;
                    this.OverallDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.ArborDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.NeckDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.FluteCount = metric ? 2 : 2;
                    this.ShoulderDiameter = metric ? (global::System.Nullable<double>)6 : (global::System.Nullable<double>)0.25;
                    this.ShoulderAngle = metric ? (global::System.Nullable<double>)180 : (global::System.Nullable<double>)180;
                    this.TipAngle = metric ? (global::System.Nullable<double>)180 : (global::System.Nullable<double>)180;
                    break;
            }
        }

        public TlToolDrill(TlToolDrill tool) : base(tool)
        {
            this.ShoulderAngle = tool.ShoulderAngle;
            this.TipAngle = tool.TipAngle;
            this.CornerRadius = tool.CornerRadius;
        }

        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolDrill(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            TlToolDrill newTool = item as TlToolDrill;
            if (newTool != null)
            {
                this.ShoulderAngle = newTool.ShoulderAngle;
                this.TipAngle = newTool.TipAngle;
                this.CornerRadius = newTool.CornerRadius;
            }
        }

        public override ProfileUtilities.ToolProfileParams GetProfileParams()
        {
            var profileParams = base.GetProfileParams();
            profileParams.CornerRadius1 = CornerRadius ?? 0;
            profileParams.Angle3 = ShoulderAngle.GetValueOrDefault(0);
            profileParams.Angle1 = TipAngle.GetValueOrDefault(0);

            return profileParams;
        }

        /// <summary>

        /// Create a new TlToolDrill object.

        /// </summary>

        /// <param name="id">Initial value of the ID property.</param>

        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>

        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>

        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>

        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>

        public static TlToolDrill CreateTlToolDrill(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            TlToolDrill tlToolDrill = new TlToolDrill();
            tlToolDrill.ID = id;
            tlToolDrill.MachineSideConnectionID = machineSideConnectionID;
            tlToolDrill.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolDrill.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolDrill.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolDrill;
        }

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> TipAngle
        {
            get
            {
                return this._TipAngle;
            }
            set
            {
                this.ReportPropertyChanging("TipAngle");
                this._TipAngle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TipAngle");
                this.ReportPropertyChanged("TipAngle");
            }
        }
        private global::System.Nullable<double> _TipAngle;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> ShoulderAngle
        {
            get
            {
                return this._ShoulderAngle;
            }
            set
            {
                this.ReportPropertyChanging("ShoulderAngle");
                this._ShoulderAngle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShoulderAngle");
                this.ReportPropertyChanged("ShoulderAngle");
            }
        }
        private global::System.Nullable<double> _ShoulderAngle;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CornerRadius
        {
            get
            {
                return this._CornerRadius;
            }
            set
            {
                this.ReportPropertyChanging("CornerRadius");
                this._CornerRadius = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CornerRadius");
                this.ReportPropertyChanged("CornerRadius");
            }
        }
        private global::System.Nullable<double> _CornerRadius;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolBoring_0_0", "TlToolBoring")]
        public global::ToolManager.Database.ToolDatabase.TlToolBoring TlToolBoring
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolBoring>("ToolDatabaseModel.FK_TlToolBoring_0_0", "TlToolBoring").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolBoring>("ToolDatabaseModel.FK_TlToolBoring_0_0", "TlToolBoring").Value = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ToolManager.Database.ToolDatabase.TlToolBoring> TlToolBoringReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolBoring>("ToolDatabaseModel.FK_TlToolBoring_0_0", "TlToolBoring");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolBoring>("ToolDatabaseModel.FK_TlToolBoring_0_0", "TlToolBoring", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolCenterDrill_0_0", "TlToolCenterDrill")]
        public global::ToolManager.Database.ToolDatabase.TlToolCenterDrill TlToolCenterDrill
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCenterDrill>("ToolDatabaseModel.FK_TlToolCenterDrill_0_0", "TlToolCenterDrill").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCenterDrill>("ToolDatabaseModel.FK_TlToolCenterDrill_0_0", "TlToolCenterDrill").Value = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ToolManager.Database.ToolDatabase.TlToolCenterDrill> TlToolCenterDrillReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCenterDrill>("ToolDatabaseModel.FK_TlToolCenterDrill_0_0", "TlToolCenterDrill");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCenterDrill>("ToolDatabaseModel.FK_TlToolCenterDrill_0_0", "TlToolCenterDrill", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolCounterBore_0_0", "TlToolCounterBore")]
        public global::ToolManager.Database.ToolDatabase.TlToolCounterBore TlToolCounterBore
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCounterBore>("ToolDatabaseModel.FK_TlToolCounterBore_0_0", "TlToolCounterBore").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCounterBore>("ToolDatabaseModel.FK_TlToolCounterBore_0_0", "TlToolCounterBore").Value = value;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ToolManager.Database.ToolDatabase.TlToolCounterBore> TlToolCounterBoreReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCounterBore>("ToolDatabaseModel.FK_TlToolCounterBore_0_0", "TlToolCounterBore");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::ToolManager.Database.ToolDatabase.TlToolCounterBore>("ToolDatabaseModel.FK_TlToolCounterBore_0_0", "TlToolCounterBore", value);
                }
            }
        }
    }
}
