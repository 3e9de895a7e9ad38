using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ToolManager.Database.ToolDatabase
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ToolDatabaseModel", Name="TlToolMill")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(TlToolBarrelMill))]
    [KnownTypeAttribute(typeof(TlToolDrill))]
    [KnownTypeAttribute(typeof(TlToolEndmill))]
    [KnownTypeAttribute(typeof(TlToolFeedMill))]
    [KnownTypeAttribute(typeof(TlToolReamer))]
    [KnownTypeAttribute(typeof(TlToolThreading))]
    public partial class TlToolMill : TlTool
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TlToolMill object.
        /// </summary>
        public static TlToolMill CreateTlToolMill(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            TlToolMill tlToolMill = new TlToolMill();
            tlToolMill.ID = id;
            tlToolMill.MachineSideConnectionID = machineSideConnectionID;
            tlToolMill.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolMill.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolMill.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolMill;
        }
        #endregion

        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MCToolType
        {
            get
            {
                return _MCToolType;
            }
            set
            {
                OnMCToolTypeChanging(value);
                ReportPropertyChanging("MCToolType");
                _MCToolType = StructuralObject.SetValidValue(value, "MCToolType");
                ReportPropertyChanged("MCToolType");
                OnMCToolTypeChanged();
            }
        }
        private Nullable<int> _MCToolType;
        partial void OnMCToolTypeChanging(Nullable<int> value);
        partial void OnMCToolTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DiameterOffsetNum
        {
            get
            {
                return _DiameterOffsetNum;
            }
            set
            {
                OnDiameterOffsetNumChanging(value);
                ReportPropertyChanging("DiameterOffsetNum");
                _DiameterOffsetNum = StructuralObject.SetValidValue(value, "DiameterOffsetNum");
                ReportPropertyChanged("DiameterOffsetNum");
                OnDiameterOffsetNumChanged();
            }
        }
        private Nullable<int> _DiameterOffsetNum;
        partial void OnDiameterOffsetNumChanging(Nullable<int> value);
        partial void OnDiameterOffsetNumChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LengthOffsetNum
        {
            get
            {
                return _LengthOffsetNum;
            }
            set
            {
                OnLengthOffsetNumChanging(value);
                ReportPropertyChanging("LengthOffsetNum");
                _LengthOffsetNum = StructuralObject.SetValidValue(value, "LengthOffsetNum");
                ReportPropertyChanged("LengthOffsetNum");
                OnLengthOffsetNumChanged();
            }
        }
        private Nullable<int> _LengthOffsetNum;
        partial void OnLengthOffsetNumChanging(Nullable<int> value);
        partial void OnLengthOffsetNumChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> OverallLength
        {
            get
            {
                return _OverallLength;
            }
            set
            {
                OnOverallLengthChanging(value);
                ReportPropertyChanging("OverallLength");
                _OverallLength = StructuralObject.SetValidValue(value, "OverallLength");
                ReportPropertyChanged("OverallLength");
                OnOverallLengthChanged();
            }
        }
        private Nullable<double> _OverallLength;
        partial void OnOverallLengthChanging(Nullable<double> value);
        partial void OnOverallLengthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ShoulderLength
        {
            get
            {
                return _ShoulderLength;
            }
            set
            {
                OnShoulderLengthChanging(value);
                ReportPropertyChanging("ShoulderLength");
                _ShoulderLength = StructuralObject.SetValidValue(value, "ShoulderLength");
                ReportPropertyChanged("ShoulderLength");
                OnShoulderLengthChanged();
            }
        }
        private Nullable<double> _ShoulderLength;
        partial void OnShoulderLengthChanging(Nullable<double> value);
        partial void OnShoulderLengthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> CuttingDepth
        {
            get
            {
                return _CuttingDepth;
            }
            set
            {
                OnCuttingDepthChanging(value);
                ReportPropertyChanging("CuttingDepth");
                _CuttingDepth = StructuralObject.SetValidValue(value, "CuttingDepth");
                ReportPropertyChanged("CuttingDepth");
                OnCuttingDepthChanged();
            }
        }
        private Nullable<double> _CuttingDepth;
        partial void OnCuttingDepthChanging(Nullable<double> value);
        partial void OnCuttingDepthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> OverallDiameter
        {
            get
            {
                return _OverallDiameter;
            }
            set
            {
                OnOverallDiameterChanging(value);
                ReportPropertyChanging("OverallDiameter");
                _OverallDiameter = StructuralObject.SetValidValue(value, "OverallDiameter");
                ReportPropertyChanged("OverallDiameter");
                OnOverallDiameterChanged();
            }
        }
        private Nullable<double> _OverallDiameter;
        partial void OnOverallDiameterChanging(Nullable<double> value);
        partial void OnOverallDiameterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ArborDiameter
        {
            get
            {
                return _ArborDiameter;
            }
            set
            {
                OnArborDiameterChanging(value);
                ReportPropertyChanging("ArborDiameter");
                _ArborDiameter = StructuralObject.SetValidValue(value, "ArborDiameter");
                ReportPropertyChanged("ArborDiameter");
                OnArborDiameterChanged();
            }
        }
        private Nullable<double> _ArborDiameter;
        partial void OnArborDiameterChanging(Nullable<double> value);
        partial void OnArborDiameterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ShoulderDiameter
        {
            get
            {
                return _ShoulderDiameter;
            }
            set
            {
                OnShoulderDiameterChanging(value);
                ReportPropertyChanging("ShoulderDiameter");
                _ShoulderDiameter = StructuralObject.SetValidValue(value, "ShoulderDiameter");
                ReportPropertyChanged("ShoulderDiameter");
                OnShoulderDiameterChanged();
            }
        }
        private Nullable<double> _ShoulderDiameter;
        partial void OnShoulderDiameterChanging(Nullable<double> value);
        partial void OnShoulderDiameterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> TlShankType
        {
            get
            {
                return _TlShankType;
            }
            set
            {
                OnTlShankTypeChanging(value);
                ReportPropertyChanging("TlShankType");
                _TlShankType = StructuralObject.SetValidValue(value, "TlShankType");
                ReportPropertyChanged("TlShankType");
                OnTlShankTypeChanged();
            }
        }
        private Nullable<int> _TlShankType;
        partial void OnTlShankTypeChanging(Nullable<int> value);
        partial void OnTlShankTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> TaperLength
        {
            get
            {
                return _TaperLength;
            }
            set
            {
                OnTaperLengthChanging(value);
                ReportPropertyChanging("TaperLength");
                _TaperLength = StructuralObject.SetValidValue(value, "TaperLength");
                ReportPropertyChanged("TaperLength");
                OnTaperLengthChanged();
            }
        }
        private Nullable<double> _TaperLength;
        partial void OnTaperLengthChanging(Nullable<double> value);
        partial void OnTaperLengthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> NeckDiameter
        {
            get
            {
                return _NeckDiameter;
            }
            set
            {
                OnNeckDiameterChanging(value);
                ReportPropertyChanging("NeckDiameter");
                _NeckDiameter = StructuralObject.SetValidValue(value, "NeckDiameter");
                ReportPropertyChanged("NeckDiameter");
                OnNeckDiameterChanged();
            }
        }
        private Nullable<double> _NeckDiameter;
        partial void OnNeckDiameterChanging(Nullable<double> value);
        partial void OnNeckDiameterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> FluteCount
        {
            get
            {
                return _FluteCount;
            }
            set
            {
                OnFluteCountChanging(value);
                ReportPropertyChanging("FluteCount");
                _FluteCount = StructuralObject.SetValidValue(value, "FluteCount");
                ReportPropertyChanged("FluteCount");
                OnFluteCountChanged();
            }
        }
        private Nullable<int> _FluteCount;
        partial void OnFluteCountChanging(Nullable<int> value);
        partial void OnFluteCountChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> TlSpindleDir
        {
            get
            {
                return _TlSpindleDir;
            }
            set
            {
                OnTlSpindleDirChanging(value);
                ReportPropertyChanging("TlSpindleDir");
                _TlSpindleDir = StructuralObject.SetValidValue(value, "TlSpindleDir");
                ReportPropertyChanged("TlSpindleDir");
                OnTlSpindleDirChanged();
            }
        }
        private Nullable<int> _TlSpindleDir;
        partial void OnTlSpindleDirChanging(Nullable<int> value);
        partial void OnTlSpindleDirChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> TlHelixType
        {
            get
            {
                return _TlHelixType;
            }
            set
            {
                OnTlHelixTypeChanging(value);
                ReportPropertyChanging("TlHelixType");
                _TlHelixType = StructuralObject.SetValidValue(value, "TlHelixType");
                ReportPropertyChanged("TlHelixType");
                OnTlHelixTypeChanged();
            }
        }
        private Nullable<int> _TlHelixType;
        partial void OnTlHelixTypeChanging(Nullable<int> value);
        partial void OnTlHelixTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> HelixAngle
        {
            get
            {
                return _HelixAngle;
            }
            set
            {
                OnHelixAngleChanging(value);
                ReportPropertyChanging("HelixAngle");
                _HelixAngle = StructuralObject.SetValidValue(value, "HelixAngle");
                ReportPropertyChanged("HelixAngle");
                OnHelixAngleChanged();
            }
        }
        private Nullable<double> _HelixAngle;
        partial void OnHelixAngleChanging(Nullable<double> value);
        partial void OnHelixAngleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> RequiredPilotDiameter
        {
            get
            {
                return _RequiredPilotDiameter;
            }
            set
            {
                OnRequiredPilotDiameterChanging(value);
                ReportPropertyChanging("RequiredPilotDiameter");
                _RequiredPilotDiameter = StructuralObject.SetValidValue(value, "RequiredPilotDiameter");
                ReportPropertyChanged("RequiredPilotDiameter");
                OnRequiredPilotDiameterChanged();
            }
        }
        private Nullable<double> _RequiredPilotDiameter;
        partial void OnRequiredPilotDiameterChanging(Nullable<double> value);
        partial void OnRequiredPilotDiameterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsVariablePitch
        {
            get
            {
                return _IsVariablePitch;
            }
            set
            {
                OnIsVariablePitchChanging(value);
                ReportPropertyChanging("IsVariablePitch");
                _IsVariablePitch = StructuralObject.SetValidValue(value, "IsVariablePitch");
                ReportPropertyChanged("IsVariablePitch");
                OnIsVariablePitchChanged();
            }
        }
        private Nullable<bool> _IsVariablePitch;
        partial void OnIsVariablePitchChanging(Nullable<bool> value);
        partial void OnIsVariablePitchChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsScalable
        {
            get
            {
                return _IsScalable;
            }
            set
            {
                OnIsScalableChanging(value);
                ReportPropertyChanging("IsScalable");
                _IsScalable = StructuralObject.SetValidValue(value, "IsScalable");
                ReportPropertyChanged("IsScalable");
                OnIsScalableChanged();
            }
        }
        private Nullable<bool> _IsScalable;
        partial void OnIsScalableChanging(Nullable<bool> value);
        partial void OnIsScalableChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MfgToolCode
        {
            get
            {
                return _MfgToolCode;
            }
            set
            {
                OnMfgToolCodeChanging(value);
                ReportPropertyChanging("MfgToolCode");
                _MfgToolCode = StructuralObject.SetValidValue(value, true, "MfgToolCode");
                ReportPropertyChanged("MfgToolCode");
                OnMfgToolCodeChanged();
            }
        }
        private string _MfgToolCode;
        partial void OnMfgToolCodeChanging(string value);
        partial void OnMfgToolCodeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Chuck
        {
            get
            {
                return _Chuck;
            }
            set
            {
                OnChuckChanging(value);
                ReportPropertyChanging("Chuck");
                _Chuck = StructuralObject.SetValidValue(value, true, "Chuck");
                ReportPropertyChanged("Chuck");
                OnChuckChanged();
            }
        }
        private string _Chuck;
        partial void OnChuckChanging(string value);
        partial void OnChuckChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ToolFileName
        {
            get
            {
                return _ToolFileName;
            }
            set
            {
                OnToolFileNameChanging(value);
                ReportPropertyChanging("ToolFileName");
                _ToolFileName = StructuralObject.SetValidValue(value, true, "ToolFileName");
                ReportPropertyChanged("ToolFileName");
                OnToolFileNameChanged();
            }
        }
        private string _ToolFileName;
        partial void OnToolFileNameChanging(string value);
        partial void OnToolFileNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> TlGradeID
        {
            get
            {
                return _TlGradeID;
            }
            set
            {
                OnTlGradeIDChanging(value);
                ReportPropertyChanging("TlGradeID");
                _TlGradeID = StructuralObject.SetValidValue(value, "TlGradeID");
                ReportPropertyChanged("TlGradeID");
                OnTlGradeIDChanged();
            }
        }
        private Nullable<global::System.Guid> _TlGradeID;
        partial void OnTlGradeIDChanging(Nullable<global::System.Guid> value);
        partial void OnTlGradeIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> TlOpParamsID
        {
            get
            {
                return _TlOpParamsID;
            }
            set
            {
                OnTlOpParamsIDChanging(value);
                ReportPropertyChanging("TlOpParamsID");
                _TlOpParamsID = StructuralObject.SetValidValue(value, "TlOpParamsID");
                ReportPropertyChanged("TlOpParamsID");
                OnTlOpParamsIDChanged();
            }
        }
        private Nullable<global::System.Guid> _TlOpParamsID;
        partial void OnTlOpParamsIDChanging(Nullable<global::System.Guid> value);
        partial void OnTlOpParamsIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsAcceleratedFinishing
        {
            get
            {
                return _IsAcceleratedFinishing;
            }
            set
            {
                OnIsAcceleratedFinishingChanging(value);
                ReportPropertyChanging("IsAcceleratedFinishing");
                _IsAcceleratedFinishing = StructuralObject.SetValidValue(value, "IsAcceleratedFinishing");
                ReportPropertyChanged("IsAcceleratedFinishing");
                OnIsAcceleratedFinishingChanged();
            }
        }
        private Nullable<bool> _IsAcceleratedFinishing;
        partial void OnIsAcceleratedFinishingChanging(Nullable<bool> value);
        partial void OnIsAcceleratedFinishingChanged();
        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolMill_0_0", "TlOpParams")]
        public TlOpParams TlOpParams
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlOpParams>("ToolDatabaseModel.FK_TlToolMill_0_0", "TlOpParams").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlOpParams>("ToolDatabaseModel.FK_TlToolMill_0_0", "TlOpParams").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlOpParams> TlOpParamsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlOpParams>("ToolDatabaseModel.FK_TlToolMill_0_0", "TlOpParams");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlOpParams>("ToolDatabaseModel.FK_TlToolMill_0_0", "TlOpParams", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolMill_2_0", "TlTool")]
        public TlTool TlTool
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlTool>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlTool").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlTool>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlTool").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlTool> TlToolReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlTool>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlTool");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlTool>("ToolDatabaseModel.FK_TlToolMill_2_0", "TlTool", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolBarrelMill_0_0", "TlToolBarrelMill")]
        public TlToolBarrelMill TlToolBarrelMill
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolBarrelMill>("ToolDatabaseModel.FK_TlToolBarrelMill_0_0", "TlToolBarrelMill").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolBarrelMill>("ToolDatabaseModel.FK_TlToolBarrelMill_0_0", "TlToolBarrelMill").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolBarrelMill> TlToolBarrelMillReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolBarrelMill>("ToolDatabaseModel.FK_TlToolBarrelMill_0_0", "TlToolBarrelMill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolBarrelMill>("ToolDatabaseModel.FK_TlToolBarrelMill_0_0", "TlToolBarrelMill", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolDrill_0_0", "TlToolDrill")]
        public TlToolDrill TlToolDrill
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolDrill>("ToolDatabaseModel.FK_TlToolDrill_0_0", "TlToolDrill").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolDrill>("ToolDatabaseModel.FK_TlToolDrill_0_0", "TlToolDrill").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolDrill> TlToolDrillReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolDrill>("ToolDatabaseModel.FK_TlToolDrill_0_0", "TlToolDrill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolDrill>("ToolDatabaseModel.FK_TlToolDrill_0_0", "TlToolDrill", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolEndmill_0_0", "TlToolEndmill")]
        public TlToolEndmill TlToolEndmill
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolEndmill>("ToolDatabaseModel.FK_TlToolEndmill_0_0", "TlToolEndmill").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolEndmill>("ToolDatabaseModel.FK_TlToolEndmill_0_0", "TlToolEndmill").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolEndmill> TlToolEndmillReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolEndmill>("ToolDatabaseModel.FK_TlToolEndmill_0_0", "TlToolEndmill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolEndmill>("ToolDatabaseModel.FK_TlToolEndmill_0_0", "TlToolEndmill", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolFeedMill_0_0", "TlToolFeedMill")]
        public TlToolFeedMill TlToolFeedMill
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolFeedMill>("ToolDatabaseModel.FK_TlToolFeedMill_0_0", "TlToolFeedMill").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolFeedMill>("ToolDatabaseModel.FK_TlToolFeedMill_0_0", "TlToolFeedMill").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolFeedMill> TlToolFeedMillReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolFeedMill>("ToolDatabaseModel.FK_TlToolFeedMill_0_0", "TlToolFeedMill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolFeedMill>("ToolDatabaseModel.FK_TlToolFeedMill_0_0", "TlToolFeedMill", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolMill_1_0", "TlToolGrade")]
        public TlToolGrade TlToolGrade
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolGrade>("ToolDatabaseModel.FK_TlToolMill_1_0", "TlToolGrade").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolGrade>("ToolDatabaseModel.FK_TlToolMill_1_0", "TlToolGrade").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolGrade> TlToolGradeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolGrade>("ToolDatabaseModel.FK_TlToolMill_1_0", "TlToolGrade");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolGrade>("ToolDatabaseModel.FK_TlToolMill_1_0", "TlToolGrade", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolReamer_0_0", "TlToolReamer")]
        public TlToolReamer TlToolReamer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolReamer>("ToolDatabaseModel.FK_TlToolReamer_0_0", "TlToolReamer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolReamer>("ToolDatabaseModel.FK_TlToolReamer_0_0", "TlToolReamer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolReamer> TlToolReamerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolReamer>("ToolDatabaseModel.FK_TlToolReamer_0_0", "TlToolReamer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolReamer>("ToolDatabaseModel.FK_TlToolReamer_0_0", "TlToolReamer", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ToolDatabaseModel", "FK_TlToolThreading_0_0", "TlToolThreading")]
        public TlToolThreading TlToolThreading
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolThreading>("ToolDatabaseModel.FK_TlToolThreading_0_0", "TlToolThreading").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolThreading>("ToolDatabaseModel.FK_TlToolThreading_0_0", "TlToolThreading").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TlToolThreading> TlToolThreadingReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlToolThreading>("ToolDatabaseModel.FK_TlToolThreading_0_0", "TlToolThreading");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlToolThreading>("ToolDatabaseModel.FK_TlToolThreading_0_0", "TlToolThreading", value);
                }
            }
        }

        #endregion

        #region Constructors

        public TlToolMill()
        {
            this.OverallLength = 4.0;
            this.ShoulderLength = 1.2;
            this.CuttingDepth = 1;
            this.OverallDiameter = 0.5;
            this.ArborDiameter = 0.5;
            this.MCToolType = 0;
            this.RequiredPilotDiameter = 0;
            this.MfgToolCode = string.Empty;
            this.Chuck = string.Empty;
            this.DiameterOffsetNum = 1;
            this.LengthOffsetNum = 1;
            this.FluteCount = 4;
            this.ToolFileName = string.Empty;
            this.TlGradeID = Guid.Empty;
            this.IsVariablePitch = false;
            this.ShoulderDiameter = 1.0;
            this.TaperLength = 1.0;
            this.IsScalable = false;
            this.TlSpindleDir = 0;
            this.TlHelixType = 0;
            this.HelixAngle = 0.0;
            this.NeckDiameter = 0.5;
            this.TlShankType = 0;
            this.IsAcceleratedFinishing = false;
        }

        public TlToolMill(Resources.ToolTypeList type, bool metric) : base(metric)
        {
            RequiredPilotDiameter = 0;
            MfgToolCode = String.Empty;
            ToolFileName = String.Empty;
            TlToolGrade = new TlToolGrade() { ID = new Guid("F9C5C3CC-570B-410D-A827-8DAB6BBF50E1") };
            TlGradeID = TlToolGrade.ID;

            this.MCToolType = (int)type;
            this.DiameterOffsetNum = 0;
            this.LengthOffsetNum = 0;
            this.Chuck = string.Empty;
          

            this.IsScalable = false;
            this.IsVariablePitch = false;
            this.IsCustom = false;
            this.TlSpindleDir = 0;

            OverallLength = metric ? 75.0 : 4.0;
            ShoulderLength = metric ? 25.0 : 1.2;
            CuttingDepth = metric ? 25.0 : 1;
            OverallDiameter = metric ? 10.0 : 0.5;
            ArborDiameter = metric ? 10.0 : 0.5;
            FluteCount = 4;
            ShoulderDiameter = metric ? 10.0 : 0.5;
            TaperLength = 0;
            TlShankType = 0;


            TlHelixType = 0;
            HelixAngle = 0;
            NeckDiameter = metric ? 10.0 : 0.5;
            IsAcceleratedFinishing = false;
            TlOpParams = new TlMillingOpParams(type, metric);
            TlOpParamsID = TlOpParams.ID;
        }
        public TlToolMill(TlToolMill tool) : base(tool)
        {
            this.OverallLength = tool.OverallLength;
            this.ShoulderLength = tool.ShoulderLength;
            this.CuttingDepth = tool.CuttingDepth;
            this.OverallDiameter = tool.OverallDiameter;
            this.ArborDiameter = tool.ArborDiameter;
            this.MCToolType = tool.MCToolType;
            this.RequiredPilotDiameter = tool.RequiredPilotDiameter;
            this.MfgToolCode = tool.MfgToolCode;
            this.Chuck = tool.Chuck;
            this.DiameterOffsetNum = tool.DiameterOffsetNum;
            this.LengthOffsetNum = tool.LengthOffsetNum;
            this.FluteCount = tool.FluteCount;
            this.ToolFileName = tool.ToolFileName;
            this.TlGradeID = tool.TlGradeID;
            this.IsVariablePitch = tool.IsVariablePitch;
            this.ShoulderDiameter = tool.ShoulderDiameter;
            this.TaperLength = tool.TaperLength;
            this.IsScalable = tool.IsScalable;
            this.TlSpindleDir = tool.TlSpindleDir;
            this.TlShankType = tool.TlShankType;
            this.TlHelixType = tool.TlHelixType;
            this.NeckDiameter = tool.NeckDiameter;
            this.HelixAngle = tool.HelixAngle;
            this.IsAcceleratedFinishing = tool.IsAcceleratedFinishing;
            TlOpParams = tool.TlOpParams.DeepCopy();
            TlOpParamsID = TlOpParams.ID;
        }

        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolMill(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            var tool = item as TlToolMill;
            if (tool != null)
            {
                OverallLength = tool.OverallLength;
                ShoulderLength = tool.ShoulderLength;
                CuttingDepth = tool.CuttingDepth;
                OverallDiameter = tool.OverallDiameter;
                ArborDiameter = tool.ArborDiameter;
                MCToolType = tool.MCToolType;
                RequiredPilotDiameter = tool.RequiredPilotDiameter;
                MfgToolCode = tool.MfgToolCode;
                Chuck = tool.Chuck;
                DiameterOffsetNum = tool.DiameterOffsetNum;
                LengthOffsetNum = tool.LengthOffsetNum;
                FluteCount = tool.FluteCount;
                ToolFileName = tool.ToolFileName;
                TlGradeID = tool.TlGradeID;
                IsVariablePitch = tool.IsVariablePitch;
                ShoulderDiameter = tool.ShoulderDiameter;
                TaperLength = tool.TaperLength;
                IsScalable = tool.IsScalable;
                TlSpindleDir = tool.TlSpindleDir;
                TlShankType = tool.TlShankType;
                TlHelixType = tool.TlHelixType;
                NeckDiameter = tool.NeckDiameter;
                HelixAngle = tool.HelixAngle;
                IsAcceleratedFinishing = tool.IsAcceleratedFinishing;
                TlOpParams.CopyFrom(tool.TlOpParams);
            }
        }

        public virtual ProfileUtilities.ToolProfileParams GetProfileParams()
        {
            return new ProfileUtilities.ToolProfileParams()
            {
                IsMetric = IsMetric.GetValueOrDefault(false),
                ToolType = (Resources.ToolTypeList)MCToolType.GetValueOrDefault(0),
                ToolLength = OverallLength.GetValueOrDefault(0),
                FluteLength = CuttingDepth.GetValueOrDefault(0),
                PrimaryDiameter = OverallDiameter.GetValueOrDefault(0),
                ShankType = (Resources.ShankTypeList)TlShankType.GetValueOrDefault(0),
                NeckDiameter = NeckDiameter.GetValueOrDefault(0),
                TaperLength = TaperLength.GetValueOrDefault(0),
                ShoulderDiameter = ShoulderDiameter.GetValueOrDefault(0),
                ShoulderLength = ShoulderLength.GetValueOrDefault(0),
                Angle1 = 180.0,
                ArborDiameter = ArborDiameter.GetValueOrDefault(0)
            };
        }
        #endregion
    }

    #endregion

}
