/*
 * Base entity for per-operation cutting values: feed, retract and plunge rates, spindle speed, two
 * material adjustments, a metric flag and a linked coolant. TlMillingOpParams derives from it, and
 * the KnownType attributes let the data contract serializer accept TlMillingOpParams and
 * TlHolemakingOpParams where a TlOpParams is declared. Constructors take either fixed defaults or
 * values chosen from tool type and unit system; the copy constructor, DeepCopy and CopyFrom copy
 * coolant values into a separate coolant object instead of sharing the source's. Navigation
 * properties read and write related entities through the Entity Framework relationship manager,
 * keyed by association name and target role.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ToolManager.Database.Resources;

namespace ToolManager.Database.ToolDatabase
{
    [EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlOpParams")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TlMillingOpParams))]
    [KnownType(typeof(TlHolemakingOpParams))]
    [Serializable()]
    public class TlOpParams : EntityObject
    {

        #region Primitive Properties

        private System.Guid _ID;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning an equal key does nothing and raises no change events.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        private System.Nullable<Double> _MaterialSFMAdjust;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> MaterialSFMAdjust
        {
            get
            {
                return _MaterialSFMAdjust;
            }
            set
            {
                this.ReportPropertyChanging("MaterialSFMAdjust");
                _MaterialSFMAdjust = StructuralObject.SetValidValue(value, "MaterialSFMAdjust");
                this.ReportPropertyChanged("MaterialSFMAdjust");
            }
        }

        private System.Nullable<Double> _MaterialFPTAdjust;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> MaterialFPTAdjust
        {
            get
            {
                return _MaterialFPTAdjust;
            }
            set
            {
                this.ReportPropertyChanging("MaterialFPTAdjust");
                _MaterialFPTAdjust = StructuralObject.SetValidValue(value, "MaterialFPTAdjust");
                this.ReportPropertyChanged("MaterialFPTAdjust");
            }
        }

        private System.Nullable<Double> _FeedRate;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> FeedRate
        {
            get
            {
                return _FeedRate;
            }
            set
            {
                this.ReportPropertyChanging("FeedRate");
                _FeedRate = StructuralObject.SetValidValue(value, "FeedRate");
                this.ReportPropertyChanged("FeedRate");
            }
        }

        private System.Nullable<Double> _RetractRate;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> RetractRate
        {
            get
            {
                return _RetractRate;
            }
            set
            {
                this.ReportPropertyChanging("RetractRate");
                _RetractRate = StructuralObject.SetValidValue(value, "RetractRate");
                this.ReportPropertyChanged("RetractRate");
            }
        }

        /// <summary>
        /// SpindleSpeed is an Int32 while the rates are Double; both non-copy constructors set it
        /// to 1000.
        /// </summary>
        private System.Nullable<Int32> _SpindleSpeed;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Int32> SpindleSpeed
        {
            get
            {
                return _SpindleSpeed;
            }
            set
            {
                this.ReportPropertyChanging("SpindleSpeed");
                _SpindleSpeed = StructuralObject.SetValidValue(value, "SpindleSpeed");
                this.ReportPropertyChanged("SpindleSpeed");
            }
        }

        private System.Nullable<Double> _PlungeRate;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> PlungeRate
        {
            get
            {
                return _PlungeRate;
            }
            set
            {
                this.ReportPropertyChanging("PlungeRate");
                _PlungeRate = StructuralObject.SetValidValue(value, "PlungeRate");
                this.ReportPropertyChanged("PlungeRate");
            }
        }

        /// <summary>
        /// Scalar foreign key for the coolant; constructors that create a coolant copy its ID here
        /// so this key and the TlCoolant navigation agree.
        /// </summary>
        private System.Nullable<System.Guid> _TlCoolantID;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<System.Guid> TlCoolantID
        {
            get
            {
                return _TlCoolantID;
            }
            set
            {
                this.ReportPropertyChanging("TlCoolantID");
                _TlCoolantID = StructuralObject.SetValidValue(value, "TlCoolantID");
                this.ReportPropertyChanged("TlCoolantID");
            }
        }

        /// <summary>
        /// The parameterless constructor sets false; the typed constructor stores its metric
        /// argument, the same flag that chose its rate values.
        /// </summary>
        private System.Nullable<Boolean> _IsMetric;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Boolean> IsMetric
        {
            get
            {
                return _IsMetric;
            }
            set
            {
                this.ReportPropertyChanging("IsMetric");
                _IsMetric = StructuralObject.SetValidValue(value, "IsMetric");
                this.ReportPropertyChanged("IsMetric");
            }
        }

        #endregion

        #region Navigation Properties

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlOpParams_0_0", "TlCoolant")]
        public TlCoolant TlCoolant
        {
            get
            {
                // Returns the Value of the reference, which is null when no coolant is present.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlCoolant>("ToolDatabaseModel.FK_TlOpParams_0_0", "TlCoolant").Value;
            }
            // Unlike the TlCoolantReference setter, this accepts null, which clears the related
            // coolant.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlCoolant>("ToolDatabaseModel.FK_TlOpParams_0_0", "TlCoolant").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlCoolant> TlCoolantReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlCoolant>("ToolDatabaseModel.FK_TlOpParams_0_0", "TlCoolant");
            }
            set
            {
                // A null assignment is ignored; a non-null reference initializes the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlCoolant>("ToolDatabaseModel.FK_TlOpParams_0_0", "TlCoolant", value);
                }
            }
        }

        /// <summary>
        /// Navigation to a TlHolemakingOpParams entity over its own association; the getter and
        /// setter behave like those of TlCoolant.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlHolemakingOpParams_0_0", "TlHolemakingOpParams")]
        public TlHolemakingOpParams TlHolemakingOpParam
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlHolemakingOpParams>("ToolDatabaseModel.FK_TlHolemakingOpParams_0_0", "TlHolemakingOpParams").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlHolemakingOpParams>("ToolDatabaseModel.FK_TlHolemakingOpParams_0_0", "TlHolemakingOpParams").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlHolemakingOpParams> TlHolemakingOpParamReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlHolemakingOpParams>("ToolDatabaseModel.FK_TlHolemakingOpParams_0_0", "TlHolemakingOpParams");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlHolemakingOpParams>("ToolDatabaseModel.FK_TlHolemakingOpParams_0_0", "TlHolemakingOpParams", value);
                }
            }
        }

        /// <summary>
        /// Navigation to a TlMillingOpParams entity over association FK_TlMillingOpParams_0_0, with
        /// the same get and set behaviour as TlCoolant.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlMillingOpParams_0_0", "TlMillingOpParams")]
        public TlMillingOpParams TlMillingOpParam
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMillingOpParams>("ToolDatabaseModel.FK_TlMillingOpParams_0_0", "TlMillingOpParams").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMillingOpParams>("ToolDatabaseModel.FK_TlMillingOpParams_0_0", "TlMillingOpParams").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember()]
        public EntityReference<TlMillingOpParams> TlMillingOpParamReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TlMillingOpParams>("ToolDatabaseModel.FK_TlMillingOpParams_0_0", "TlMillingOpParams");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TlMillingOpParams>("ToolDatabaseModel.FK_TlMillingOpParams_0_0", "TlMillingOpParams", value);
                }
            }
        }

        /// <summary>
        /// Collection of related TlToolMill entities; the copy constructor and CopyFrom leave it
        /// untouched, and a null assignment is ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ToolDatabaseModel", "FK_TlToolMill_0_0", "TlToolMill")]
        public EntityCollection<TlToolMill> TlToolMills
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TlToolMill>("ToolDatabaseModel.FK_TlToolMill_0_0", "TlToolMill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TlToolMill>("ToolDatabaseModel.FK_TlToolMill_0_0", "TlToolMill", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Defaults used by the factory and by TlMillingOpParams' parameterless constructor:
        /// FeedRate 125, RetractRate 500, PlungeRate 200, SpindleSpeed 1000, both adjustments 100,
        /// IsMetric false; no ID or coolant is assigned here.
        /// </summary>
        public TlOpParams() 
        {
            FeedRate = 125;
            RetractRate = 500;
            PlungeRate = 200;
            SpindleSpeed = 1000;
            MaterialFPTAdjust = 100;
            MaterialSFMAdjust = 100;
            IsMetric = false;
        }
        
        /// <summary>
        /// Picks starting values from tool type and unit system; ID is left at its default here as
        /// well.
        /// </summary>
        public TlOpParams(ToolTypeList toolType, 
            bool metric)
        {
            MaterialSFMAdjust = 100.0;
            MaterialFPTAdjust = 100.0;
            // TlCoolant has to be assigned before TlCoolantID reads its ID, or the read would hit
            // a null reference.
            TlCoolant = new TlCoolant();
            TlCoolantID = TlCoolant.ID;

            // Taps get a higher feed than other tool types. Example: RightHandedTap with metric
            // false gives FeedRate 50.0, while any non-tap type with metric true gives 120.0.
            if (toolType == ToolTypeList.RightHandedTap 
                || toolType == ToolTypeList.LeftHandedTap)
            {
                FeedRate = metric ? 2500.0 : 50.0;
            }
            else
            {
                FeedRate = metric ? 120.0 : 5.0;
            }

            // Retract and plunge depend only on units: metric gives 1200.0 and 600.0, otherwise
            // 50.0 and 25.0.
            RetractRate = metric ? 1200.0 : 50.0;
            SpindleSpeed = 1000;
            PlungeRate = metric ? 600.0 : 25.0;
            IsMetric = metric;
        }

        /// <summary>
        /// A new GUID makes the copy a distinct entity; TlToolMills and the holemaking and milling
        /// references are not copied.
        /// </summary>
        public TlOpParams(TlOpParams other)
        {
            ID = Guid.NewGuid();
            FeedRate = other.FeedRate;
            RetractRate = other.RetractRate;
            PlungeRate = other.PlungeRate;
            SpindleSpeed = other.SpindleSpeed;
            MaterialFPTAdjust = other.MaterialFPTAdjust;
            MaterialSFMAdjust = other.MaterialSFMAdjust;
            // A fresh coolant is created rather than sharing other's, so editing the copy's
            // coolant leaves the source unchanged; it must exist before TlCoolantID and CopyValues
            // read it.
            TlCoolant = new TlCoolant();
            TlCoolantID = TlCoolant.ID;
            TlCoolant.CopyValues(other.TlCoolant);
            IsMetric = other.IsMetric;
        }

        /// <summary>
        /// Subclasses override this so a call through a TlOpParams reference returns the runtime
        /// type; here it returns a plain TlOpParams with a new ID.
        /// </summary>
        public virtual TlOpParams DeepCopy()
        {
            return new TlOpParams(this);
        }

        /// <summary>
        /// Overwrites this object's values with other's but keeps this object's ID and its own
        /// coolant instance, into which only coolant values are copied.
        /// </summary>
        public virtual void CopyFrom(TlOpParams other)
        {
            FeedRate = other.FeedRate;
            RetractRate = other.RetractRate;
            PlungeRate = other.PlungeRate;
            SpindleSpeed = other.SpindleSpeed;
            MaterialFPTAdjust = other.MaterialFPTAdjust;
            MaterialSFMAdjust = other.MaterialSFMAdjust;
            // The parameterless constructor does not create a coolant, so one is created here
            // when this instance has none.
            if (TlCoolant == null)
            {
                TlCoolant = new TlCoolant();
                TlCoolantID = TlCoolant.ID;
            }
            TlCoolant.CopyValues(other.TlCoolant);
            IsMetric = other.IsMetric;
        }

        #region Factory Method
    
        /// <summary>
        /// Create a new TlOpParams object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlOpParams CreateTlOpParams(global::System.Guid id)
        {
            // The parameterless constructor leaves ID unassigned, so the factory sets the key.
            TlOpParams tlOpParams = new TlOpParams();
            tlOpParams.ID = id;
            return tlOpParams;
        }

        #endregion

    }
}
