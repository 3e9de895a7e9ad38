using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database.ToolDatabase
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlHolder")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlHolder : TlAssemblyItem
    {
        #region Constructors

        public TlHolder()
        {
            this.ID = Guid.NewGuid();
            this.LibraryName = string.Empty;
            this.HolderType = 0;
            this.UpperConnectionSize = "0";
            this.UpperConnectionType = 0;
            this.LowerConnectionSize = "0";
            this.LowerConnectionType = 0;
            this.CustomDisplayType = 3;
        }

        public TlHolder(bool isMetric) : base(isMetric)
        {
            this.ID = Guid.NewGuid();
            this.LibraryName = string.Empty;
            this.HolderType = 0;
            this.UpperConnectionSize = "0";
            this.UpperConnectionType = 0;
            this.LowerConnectionSize = "0";
            this.LowerConnectionType = 0;
            this.CustomDisplayType = 3;
            this.TlProfileDatas.Add(new TlProfileData(isMetric) {ItemID = this.ID});
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="hold">Object to copy</param>
        public TlHolder(TlHolder hold) : base(hold)
        {
            this.LibraryName = hold.LibraryName;
            this.HolderType = hold.HolderType;
            this.UpperConnectionSize = hold.UpperConnectionSize;
            this.UpperConnectionType = hold.UpperConnectionType;
            this.LowerConnectionSize = hold.LowerConnectionSize;
            this.LowerConnectionType = hold.LowerConnectionType;
            this.IsCatalogItem = hold.IsCatalogItem;
            this.CustomDisplayType = hold.CustomDisplayType;
            this.TlProfileDatas.Clear();
            foreach (var pd in hold.TlProfileDatas.Select(seg => new TlProfileData(seg)))
            {
                pd.ItemID = ID;
                this.TlProfileDatas.Add(pd);
            }

            TlAccessoryCollection.Clear();
            var accessoryCollectionId = Guid.NewGuid();
            TlAccessoryCollectionID = accessoryCollectionId;
            if (hold.TlAccessoryCollection.Count > 0)
            {
                foreach (var tlAccessoryCollection in hold.TlAccessoryCollection)
                {
                    var accessoryCopy = new TlAccessoryCollection
                    {
                        ID = accessoryCollectionId,
                        TlAccessory = new TlAccessory(tlAccessoryCollection.TlAccessory)
                    };
                    accessoryCopy.TlAccessoryID = accessoryCopy.TlAccessory.ID;
                    TlAccessoryCollection.Add(accessoryCopy);
                }
            }
        }   
        
        public override TlAssemblyItem DeepCopy()
        {
            return new TlHolder(this);
        }

        public override void CopyFrom(TlAssemblyItem holder)
        {
            base.CopyFrom(holder);
            var hold = holder as TlHolder;
            if (hold == null) 
                return;
                
            LibraryName = hold.LibraryName;
            HolderType = hold.HolderType;
            UpperConnectionSize = hold.UpperConnectionSize;
            UpperConnectionType = hold.UpperConnectionType;
            LowerConnectionSize = hold.LowerConnectionSize;
            LowerConnectionType = hold.LowerConnectionType;
            IsCatalogItem = hold.IsCatalogItem;
            CustomDisplayType = hold.CustomDisplayType;

            TlAccessoryCollection.Clear();
            if (hold.TlAccessoryCollection.Count > 0)
            {
                if (TlAccessoryCollectionID == Guid.Empty)
                    TlAccessoryCollectionID = Guid.NewGuid();

                foreach (var accessoryEntry in hold.TlAccessoryCollection)
                {
                    var accessoryCopy = new TlAccessoryCollection
                    {
                        ID = TlAccessoryCollectionID,
                        TlAccessory = new TlAccessory(accessoryEntry.TlAccessory)
                    }; 
                    accessoryCopy.TlAccessoryID = accessoryCopy.TlAccessory.ID; 
                    TlAccessoryCollection.Add(accessoryCopy);
                }
            }
        } 

        /// <summary>
        /// Create a new TlHolder object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlHolder CreateTlHolder(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            TlHolder tlHolder = new TlHolder();
            tlHolder.ID = id;
            tlHolder.MachineSideConnectionID = machineSideConnectionID;
            tlHolder.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlHolder.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlHolder.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlHolder;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LibraryName
        {
            get
            {
                return _LibraryName;
            }
            set
            {
                OnLibraryNameChanging(value);
                ReportPropertyChanging("LibraryName");
                _LibraryName = StructuralObject.SetValidValue(value, true, "LibraryName");
                ReportPropertyChanged("LibraryName");
                OnLibraryNameChanged();
            }
        }
        private global::System.String _LibraryName;
        partial void OnLibraryNameChanging(global::System.String value);
        partial void OnLibraryNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> HolderType
        {
            get
            {
                return _HolderType;
            }
            set
            {
                OnHolderTypeChanging(value);
                ReportPropertyChanging("HolderType");
                _HolderType = StructuralObject.SetValidValue(value, "HolderType");
                ReportPropertyChanged("HolderType");
                OnHolderTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _HolderType;
        partial void OnHolderTypeChanging(Nullable<global::System.Int32> value);
        partial void OnHolderTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UpperConnectionType
        {
            get
            {
                return _UpperConnectionType;
            }
            set
            {
                OnUpperConnectionTypeChanging(value);
                ReportPropertyChanging("UpperConnectionType");
                _UpperConnectionType = StructuralObject.SetValidValue(value, "UpperConnectionType");
                ReportPropertyChanged("UpperConnectionType");
                OnUpperConnectionTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _UpperConnectionType;
        partial void OnUpperConnectionTypeChanging(Nullable<global::System.Int32> value);
        partial void OnUpperConnectionTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UpperConnectionSize
        {
            get
            {
                return _UpperConnectionSize;
            }
            set
            {
                OnUpperConnectionSizeChanging(value);
                ReportPropertyChanging("UpperConnectionSize");
                _UpperConnectionSize = StructuralObject.SetValidValue(value, true, "UpperConnectionSize");
                ReportPropertyChanged("UpperConnectionSize");
                OnUpperConnectionSizeChanged();
            }
        }
        private global::System.String _UpperConnectionSize;
        partial void OnUpperConnectionSizeChanging(global::System.String value);
        partial void OnUpperConnectionSizeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LowerConnectionType
        {
            get
            {
                return _LowerConnectionType;
            }
            set
            {
                OnLowerConnectionTypeChanging(value);
                ReportPropertyChanging("LowerConnectionType");
                _LowerConnectionType = StructuralObject.SetValidValue(value, "LowerConnectionType");
                ReportPropertyChanged("LowerConnectionType");
                OnLowerConnectionTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _LowerConnectionType;
        partial void OnLowerConnectionTypeChanging(Nullable<global::System.Int32> value);
        partial void OnLowerConnectionTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LowerConnectionSize
        {
            get
            {
                return _LowerConnectionSize;
            }
            set
            {
                OnLowerConnectionSizeChanging(value);
                ReportPropertyChanging("LowerConnectionSize");
                _LowerConnectionSize = StructuralObject.SetValidValue(value, true, "LowerConnectionSize");
                ReportPropertyChanged("LowerConnectionSize");
                OnLowerConnectionSizeChanged();
            }
        }
        private global::System.String _LowerConnectionSize;
        partial void OnLowerConnectionSizeChanging(global::System.String value);
        partial void OnLowerConnectionSizeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CustomDisplayType
        {
            get
            {
                return _CustomDisplayType;
            }
            set
            {
                OnCustomDisplayTypeChanging(value);
                ReportPropertyChanging("CustomDisplayType");
                _CustomDisplayType = StructuralObject.SetValidValue(value, "CustomDisplayType");
                ReportPropertyChanged("CustomDisplayType");
                OnCustomDisplayTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _CustomDisplayType;
        partial void OnCustomDisplayTypeChanging(Nullable<global::System.Int32> value);
        partial void OnCustomDisplayTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TlAccessoryCollectionID
        {
            get
            {
                return _TlAccessoryCollectionID;
            }
            set
            {
                OnTlAccessoryCollectionIDChanging(value);
                ReportPropertyChanging("TlAccessoryCollectionID");
                _TlAccessoryCollectionID = StructuralObject.SetValidValue(value, "TlAccessoryCollectionID");
                ReportPropertyChanged("TlAccessoryCollectionID");
                OnTlAccessoryCollectionIDChanged();
            }
        }
        private global::System.Guid _TlAccessoryCollectionID;
        partial void OnTlAccessoryCollectionIDChanging(global::System.Guid value);
        partial void OnTlAccessoryCollectionIDChanged();

        #endregion

    
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAssembly_1_0", "TlAssembly")]
        public EntityCollection<TlAssembly> TlAssemblies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlAssembly>("ToolDatabaseModel.FK_TlAssembly_1_0", "TlAssembly");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlAssembly>("ToolDatabaseModel.FK_TlAssembly_1_0", "TlAssembly", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlAccessoryCollection_2_0", "TlAccessoryCollection")]
        public EntityCollection<TlAccessoryCollection> TlAccessoryCollection
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_2_0", "TlAccessoryCollection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlAccessoryCollection>("ToolDatabaseModel.FK_TlAccessoryCollection_2_0", "TlAccessoryCollection", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlMaterial")]
    [KnownTypeAttribute(typeof(TlToolMaterial))]
    [KnownTypeAttribute(typeof(TlWorkMaterial))]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlMaterial : EntityObject
    {
        #region Constructors

        public TlMaterial()
        {
            this.ID = Guid.NewGuid();
            this.Name = string.Empty;
            this.Description = string.Empty;
        } 
        
        public TlMaterial(TlMaterial mat, bool newId)
        {
            this.ID = newId ? Guid.NewGuid() : mat.ID;
            this.Description = mat.Description;
            this.Name = mat.Name;
        }

        public virtual TlMaterial DeepCopy()
        {
            return new TlMaterial(this, true);
        }
        #endregion

        /// <summary>
        /// Create a new TlMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlMaterial CreateTlMaterial(global::System.Guid id)
        {
            TlMaterial tlMaterial = new TlMaterial();
            tlMaterial.ID = id;
            return tlMaterial;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion

    
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolMaterial_0_0", "TlToolMaterial")]
        public TlToolMaterial TlToolMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlToolMaterial_0_0", "TlToolMaterial").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlToolMaterial_0_0", "TlToolMaterial").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolMaterial> TlToolMaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlToolMaterial_0_0", "TlToolMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolMaterial>("ToolDatabaseModel.FK_TlToolMaterial_0_0", "TlToolMaterial", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlWorkMaterial_0_0", "TlWorkMaterial")]
        public TlWorkMaterial TlWorkMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlWorkMaterial>("ToolDatabaseModel.FK_TlWorkMaterial_0_0", "TlWorkMaterial").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlWorkMaterial>("ToolDatabaseModel.FK_TlWorkMaterial_0_0", "TlWorkMaterial").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlWorkMaterial> TlWorkMaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlWorkMaterial>("ToolDatabaseModel.FK_TlWorkMaterial_0_0", "TlWorkMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlWorkMaterial>("ToolDatabaseModel.FK_TlWorkMaterial_0_0", "TlWorkMaterial", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlToolSlotMill")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlToolSlotMill : TlToolEndmill
    {
        #region Constructors

        public TlToolSlotMill()
        {
            this.SecondaryCornerRadius = 0;
            this.SecondaryRadiusType = 0;
            this.SecondaryChamferDistance = 0;
            this.SecondaryChamferAngle = 0;
        } 
        
        public TlToolSlotMill(TlToolSlotMill tool) : base(tool)
        {
            SecondaryCornerRadius = tool.SecondaryCornerRadius;
            SecondaryRadiusType = tool.SecondaryRadiusType;
            SecondaryChamferDistance = tool.SecondaryChamferDistance;
            SecondaryChamferAngle = tool.SecondaryChamferAngle;
        }

        public TlToolSlotMill(Resources.ToolTypeList type, bool metric) : base(type, metric)
        {
            this.MCToolType = (int)type;
            this.OverallLength = metric ? 50 : 2;
            this.ShoulderLength = metric ? 6 : .25;
            this.CuttingDepth = metric ? 6 : .25;
            this.OverallDiameter = metric ? 50 : 2;
            this.ArborDiameter = metric ? 12 : .5;
            this.NeckDiameter = metric ? 12 : .5;
            this.FluteCount = 4;
            this.ShoulderDiameter = metric ? 50 : 2;
            this.CornerRadius = 0;
            this.TlRadiusType = 0;
            this.SecondaryCornerRadius = 0;
            this.SecondaryRadiusType = 0;
            this.SecondaryChamferDistance = 0;
            this.SecondaryChamferAngle = 0;
        }
        
        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolSlotMill(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            var tool = item as TlToolSlotMill;
            if (tool != null)
            {
                SecondaryCornerRadius = tool.SecondaryCornerRadius;
                SecondaryRadiusType = tool.SecondaryRadiusType;
                SecondaryChamferDistance = tool.SecondaryChamferDistance;
                SecondaryChamferAngle = tool.SecondaryChamferAngle;
            }
        }

        public override ProfileUtilities.ToolProfileParams GetProfileParams()
        {
            var bp = base.GetProfileParams();
            bp.CornerRadius1 = CornerRadius ?? 0.0;
            bp.CornerRadius2 = SecondaryCornerRadius ?? 0.0;
            bp.Angle1 = TaperAngle ?? 0.0;
            bp.SecondaryDiameter = TipDiameter ?? 0.0;
            bp.CornerType = (Resources.CornerTypeList)(TlRadiusType ?? 0);
            bp.ChamferLength1 = ChamferLength ?? 0.0;
            bp.ChamferLength2 = SecondaryChamferDistance ?? 0.0;
            return bp;
        }

        /// <summary>
        /// Create a new TlToolSlotMill object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlToolSlotMill CreateTlToolSlotMill(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            TlToolSlotMill tlToolSlotMill = new TlToolSlotMill();
            tlToolSlotMill.ID = id;
            tlToolSlotMill.MachineSideConnectionID = machineSideConnectionID;
            tlToolSlotMill.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolSlotMill.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolSlotMill.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolSlotMill;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SecondaryRadiusType
        {
            get
            {
                return _SecondaryRadiusType;
            }
            set
            {
                OnSecondaryRadiusTypeChanging(value);
                ReportPropertyChanging("SecondaryRadiusType");
                _SecondaryRadiusType = StructuralObject.SetValidValue(value, "SecondaryRadiusType");
                ReportPropertyChanged("SecondaryRadiusType");
                OnSecondaryRadiusTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _SecondaryRadiusType;
        partial void OnSecondaryRadiusTypeChanging(Nullable<global::System.Int32> value);
        partial void OnSecondaryRadiusTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> SecondaryCornerRadius
        {
            get
            {
                return _SecondaryCornerRadius;
            }
            set
            {
                OnSecondaryCornerRadiusChanging(value);
                ReportPropertyChanging("SecondaryCornerRadius");
                _SecondaryCornerRadius = StructuralObject.SetValidValue(value, "SecondaryCornerRadius");
                ReportPropertyChanged("SecondaryCornerRadius");
                OnSecondaryCornerRadiusChanged();
            }
        }
        private Nullable<global::System.Double> _SecondaryCornerRadius;
        partial void OnSecondaryCornerRadiusChanging(Nullable<global::System.Double> value);
        partial void OnSecondaryCornerRadiusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> SecondaryChamferDistance
        {
            get
            {
                return _SecondaryChamferDistance;
            }
            set
            {
                OnSecondaryChamferDistanceChanging(value);
                ReportPropertyChanging("SecondaryChamferDistance");
                _SecondaryChamferDistance = StructuralObject.SetValidValue(value, "SecondaryChamferDistance");
                ReportPropertyChanged("SecondaryChamferDistance");
                OnSecondaryChamferDistanceChanged();
            }
        }
        private Nullable<global::System.Double> _SecondaryChamferDistance;
        partial void OnSecondaryChamferDistanceChanging(Nullable<global::System.Double> value);
        partial void OnSecondaryChamferDistanceChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> SecondaryChamferAngle
        {
            get
            {
                return _SecondaryChamferAngle;
            }
            set
            {
                OnSecondaryChamferAngleChanging(value);
                ReportPropertyChanging("SecondaryChamferAngle");
                _SecondaryChamferAngle = StructuralObject.SetValidValue(value, "SecondaryChamferAngle");
                ReportPropertyChanged("SecondaryChamferAngle");
                OnSecondaryChamferAngleChanged();
            }
        }
        private Nullable<global::System.Double> _SecondaryChamferAngle;
        partial void OnSecondaryChamferAngleChanging(Nullable<global::System.Double> value);
        partial void OnSecondaryChamferAngleChanged();
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlWorkMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TlWorkMaterial : TlMaterial
    {
        #region Constructors

        public TlWorkMaterial()
        {
            this.HardnessUnit = 0;
            this.HardnessValue = 0;
            this.ISOGroup = 0;
            this.Density = 0;
        }
        
        public TlWorkMaterial(TlWorkMaterial mat) : base(mat, false)
        {
            ID = Guid.NewGuid();
            HardnessUnit = mat.HardnessUnit;
            HardnessValue = mat.HardnessValue;
            ISOGroup = mat.ISOGroup;
            Density = mat.Density;
        }
        
        public override TlMaterial DeepCopy()
        {
            return new TlWorkMaterial(this);
        }

        /// <summary>
        /// Create a new TlWorkMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlWorkMaterial CreateTlWorkMaterial(global::System.Guid id)
        {
            TlWorkMaterial tlWorkMaterial = new TlWorkMaterial();
            tlWorkMaterial.ID = id;
            return tlWorkMaterial;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ISOGroup
        {
            get
            {
                return _ISOGroup;
            }
            set
            {
                OnISOGroupChanging(value);
                ReportPropertyChanging("ISOGroup");
                _ISOGroup = StructuralObject.SetValidValue(value, "ISOGroup");
                ReportPropertyChanged("ISOGroup");
                OnISOGroupChanged();
            }
        }
        private Nullable<global::System.Int32> _ISOGroup;
        partial void OnISOGroupChanging(Nullable<global::System.Int32> value);
        partial void OnISOGroupChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Density
        {
            get
            {
                return _Density;
            }
            set
            {
                OnDensityChanging(value);
                ReportPropertyChanging("Density");
                _Density = StructuralObject.SetValidValue(value, "Density");
                ReportPropertyChanged("Density");
                OnDensityChanged();
            }
        }
        private Nullable<global::System.Double> _Density;
        partial void OnDensityChanging(Nullable<global::System.Double> value);
        partial void OnDensityChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> HardnessUnit
        {
            get
            {
                return _HardnessUnit;
            }
            set
            {
                OnHardnessUnitChanging(value);
                ReportPropertyChanging("HardnessUnit");
                _HardnessUnit = StructuralObject.SetValidValue(value, "HardnessUnit");
                ReportPropertyChanged("HardnessUnit");
                OnHardnessUnitChanged();
            }
        }
        private Nullable<global::System.Int32> _HardnessUnit;
        partial void OnHardnessUnitChanging(Nullable<global::System.Int32> value);
        partial void OnHardnessUnitChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> HardnessValue
        {
            get
            {
                return _HardnessValue;
            }
            set
            {
                OnHardnessValueChanging(value);
                ReportPropertyChanging("HardnessValue");
                _HardnessValue = StructuralObject.SetValidValue(value, "HardnessValue");
                ReportPropertyChanged("HardnessValue");
                OnHardnessValueChanged();
            }
        }
        private Nullable<global::System.Double> _HardnessValue;
        partial void OnHardnessValueChanging(Nullable<global::System.Double> value);
        partial void OnHardnessValueChanged();
        #endregion

    
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlCutParam_0_0", "TlCutParam")]
        public EntityCollection<TlCutParam> TlCutParams
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_0_0", "TlCutParam");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlCutParam>("ToolDatabaseModel.FK_TlCutParam_0_0", "TlCutParam", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
