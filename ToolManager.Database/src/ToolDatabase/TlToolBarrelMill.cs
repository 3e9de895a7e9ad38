/*
 * Defines the barrel-mill tool entity, a TlToolMill subtype mapped to the ToolDatabaseModel entity
 * TlToolBarrelMill, with six nullable double dimensions for barrel length, primary corner radius,
 * profile radius, upper radius, taper angle and tip diameter. Each dimension setter runs the
 * Entity Framework change-tracking sequence so an attached context sees edits. Three constructors
 * cover a fixed default shape, a metric or imperial preset built on the base preset, and a copy of
 * another barrel mill. DeepCopy and CopyFrom reuse the copy logic, and GetProfileParams adds these
 * dimensions to the base profile with nulls replaced by 0.0.
 */
#region Using Directions

using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;
using ToolManager.Database.Resources;
using ToolManager.Database.ProfileUtilities;

#endregion

namespace ToolManager.Database.ToolDatabase
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlToolBarrelMill")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class TlToolBarrelMill : TlToolMill
    {
        #region Factory Method

        /// <summary>
        /// Create a new TlToolBarrelMill object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlToolBarrelMill CreateTlToolBarrelMill(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            // The parameterless constructor runs first, so its default geometry is set, and then
            // the five required keys passed in overwrite whatever that constructor left in them.
            TlToolBarrelMill tlToolBarrelMill = new TlToolBarrelMill();
            tlToolBarrelMill.ID = id;
            tlToolBarrelMill.MachineSideConnectionID = machineSideConnectionID;
            tlToolBarrelMill.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolBarrelMill.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolBarrelMill.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolBarrelMill;
        }
        #endregion
        #region Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> BarrelLength
        {
            get
            {
                return _BarrelLength;
            }
            // The order matters: the Changing hook and ReportPropertyChanging run before the field
            // is written and ReportPropertyChanged runs after, so change tracking can capture the
            // old and new values. There is no equality check, so assigning the current value still
            // reports a change.
            set
            {
                OnBarrelLengthChanging(value);
                ReportPropertyChanging("BarrelLength");
                // SetValidValue checks the value against the property named here and returns the
                // value that is stored. A null is kept, because the property is mapped as
                // nullable.
                _BarrelLength = StructuralObject.SetValidValue(value, "BarrelLength");
                ReportPropertyChanged("BarrelLength");
                OnBarrelLengthChanged();
            }
        }
        private Nullable<double> _BarrelLength;
        /// <summary>
        /// The Changing and Changed partial methods are hooks that another part of this partial
        /// class may implement; if no part implements them, the calls in the setter do nothing.
        /// </summary>
        partial void OnBarrelLengthChanging(Nullable<double> value);
        partial void OnBarrelLengthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> PrimaryCornerRadius
        {
            get
            {
                return _PrimaryCornerRadius;
            }
            set
            {
                OnPrimaryCornerRadiusChanging(value);
                ReportPropertyChanging("PrimaryCornerRadius");
                _PrimaryCornerRadius = StructuralObject.SetValidValue(value, "PrimaryCornerRadius");
                ReportPropertyChanged("PrimaryCornerRadius");
                OnPrimaryCornerRadiusChanged();
            }
        }
        private Nullable<double> _PrimaryCornerRadius;
        partial void OnPrimaryCornerRadiusChanging(Nullable<double> value);
        partial void OnPrimaryCornerRadiusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> ProfileRadius
        {
            get
            {
                return _ProfileRadius;
            }
            set
            {
                OnProfileRadiusChanging(value);
                ReportPropertyChanging("ProfileRadius");
                _ProfileRadius = StructuralObject.SetValidValue(value, "ProfileRadius");
                ReportPropertyChanged("ProfileRadius");
                OnProfileRadiusChanged();
            }
        }
        private Nullable<double> _ProfileRadius;
        partial void OnProfileRadiusChanging(Nullable<double> value);
        partial void OnProfileRadiusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> UpperRadius
        {
            get
            {
                return _UpperRadius;
            }
            set
            {
                OnUpperRadiusChanging(value);
                ReportPropertyChanging("UpperRadius");
                _UpperRadius = StructuralObject.SetValidValue(value, "UpperRadius");
                ReportPropertyChanged("UpperRadius");
                OnUpperRadiusChanged();
            }
        }
        private Nullable<double> _UpperRadius;
        partial void OnUpperRadiusChanging(Nullable<double> value);
        partial void OnUpperRadiusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> TaperAngle
        {
            get
            {
                return _TaperAngle;
            }
            set
            {
                OnTaperAngleChanging(value);
                ReportPropertyChanging("TaperAngle");
                _TaperAngle = StructuralObject.SetValidValue(value, "TaperAngle");
                ReportPropertyChanged("TaperAngle");
                OnTaperAngleChanged();
            }
        }
        private Nullable<double> _TaperAngle;
        partial void OnTaperAngleChanging(Nullable<double> value);
        partial void OnTaperAngleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> TipDiameter
        {
            get
            {
                return _TipDiameter;
            }
            set
            {
                OnTipDiameterChanging(value);
                ReportPropertyChanging("TipDiameter");
                _TipDiameter = StructuralObject.SetValidValue(value, "TipDiameter");
                ReportPropertyChanged("TipDiameter");
                OnTipDiameterChanged();
            }
        }
        private Nullable<double> _TipDiameter;
        partial void OnTipDiameterChanging(Nullable<double> value);
        partial void OnTipDiameterChanged();
        #endregion
        /// <summary>
        /// Gives a fixed default shape and sets the tool type code to BarrelMill. Every value goes
        /// through a property setter, so change reporting also runs while the object is being
        /// built.
        /// </summary>
        public TlToolBarrelMill()
        {
            MCToolType = (int)ToolTypeList.BarrelMill;
            OverallDiameter = 1.0;
            CuttingDepth = 1.25;
            ShoulderLength = 1.25;
            PrimaryCornerRadius = 0.0;
            ShoulderDiameter = 0.5;
            ProfileRadius = 1.0;
            BarrelLength = 1.25;
            UpperRadius = 0.0;
            TaperAngle = 0.0;
            TipDiameter = 0.0;

        }
        /// <summary>
        /// The base constructor fills the shared mill fields first, and then this constructor
        /// overwrites them with barrel-mill values. The metric flag picks one of two sets; for
        /// example, OverallLength becomes 75.0 when metric is true and 3.0 when it is false.
        /// </summary>
        public TlToolBarrelMill(ToolTypeList type, bool metric) : base(type, metric)
        {
            OverallLength = metric ? 75.0 : 3.0 ;
            ShoulderLength = metric ? 40.0 : 1.5;
            CuttingDepth = metric ? 22.0 : 0.875;
            OverallDiameter = metric ? 12 : 0.5;
            ArborDiameter = metric ? 10 : 0.375;
            ShoulderDiameter = metric ? 6.0 : 0.250;
            TlShankType = (int)ShankTypeList.Straight;
            TaperLength = metric ? 11.3425636392354 : 0.354455113726107;
            NeckDiameter = metric ? 6 : 0.25;
            FluteCount = 4;
            BarrelLength = metric ? 22.0 : 0.875;
            PrimaryCornerRadius = metric ? 1.0 : 0.05;
            ProfileRadius = metric ? 19 : 0.75;
            // A new milling operation parameter set is created for the same type and unit system.
            // Its ID is then copied into TlOpParamsID so that the key field matches the attached
            // object.
            TlOpParams = new TlMillingOpParams(type, metric);
            TlOpParamsID = TlOpParams.ID;
            UpperRadius = 0.0;
            TaperAngle = 0.0;
            TipDiameter = 0.0;
        }
        /// <summary>
        /// The base copy constructor copies the shared mill fields, and this constructor copies the
        /// six barrel-mill dimensions. Each of them is a nullable value type, so the copy has its
        /// own values.
        /// </summary>
        public TlToolBarrelMill(TlToolBarrelMill other) : base(other)
        {
            BarrelLength = other.BarrelLength;
            PrimaryCornerRadius = other.PrimaryCornerRadius;
            ProfileRadius = other.ProfileRadius;
            TaperAngle = other.TaperAngle;
            UpperRadius = other.UpperRadius;
            TipDiameter = other.TipDiameter;
        }

        /// <summary>
        /// The return type is TlAssemblyItem, so callers that only know the base type still get a
        /// full TlToolBarrelMill through the copy constructor.
        /// </summary>
        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolBarrelMill(this);
        }
        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            // If item is some other assembly item type, the cast gives null and only the fields
            // that base.CopyFrom handles are copied.
            TlToolBarrelMill p = item as TlToolBarrelMill;
            if (p != null)
            {
                BarrelLength = p.BarrelLength;
                PrimaryCornerRadius = p.PrimaryCornerRadius;
                ProfileRadius = p.ProfileRadius;
                TaperAngle = p.TaperAngle;
                UpperRadius = p.UpperRadius;
                TipDiameter = p.TipDiameter;
            }
        }
        /// <summary>
        /// Starts from the profile filled by the base class and adds the barrel-mill dimensions,
        /// using 0.0 for any that are null.
        /// </summary>
        public override ToolProfileParams GetProfileParams()
        {
            ToolProfileParams p = base.GetProfileParams();
            p.CornerRadius1 = this.PrimaryCornerRadius ?? 0.0;
            p.CornerRadius2 = this.ProfileRadius ?? 0.0;
            // ToolProfileParams has no barrel-specific fields, so UpperRadius is carried in
            // PilotLength and BarrelLength in PilotDiameter. Whatever reads these params has to
            // use the same mapping.
            p.PilotLength = this.UpperRadius ?? 0.0;
            p.PilotDiameter = this.BarrelLength ?? 0.0;
            p.Angle1 = this.TaperAngle ?? 0.0;
            p.SecondaryDiameter = this.TipDiameter ?? 0.0;
            return p;
        }
    }
    #endregion
}
