/*
 * Defines the high-feed mill tool entity, a TlToolMill subtype mapped to the ToolDatabaseModel
 * entity TlToolFeedMill, which adds a tip diameter, lower and upper corner radii, and lower, upper
 * and relief taper angles. Each value is a nullable double whose setter reports changes to Entity
 * Framework. The constructors give a default shape with the HighFeedMill type code, a metric or
 * imperial preset with a hex shank and its own milling operation parameters, or a copy of another
 * feed mill. DeepCopy and CopyFrom use the same copy rules, and GetProfileParams puts all six
 * values into the base profile.
 */
#region Using Directions

using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;

#endregion

namespace ToolManager.Database.ToolDatabase
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlToolFeedMill")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class TlToolFeedMill : TlToolMill
    {
        #region Factory Method

        /// <summary>
        /// Create a new TlToolFeedMill object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlToolFeedMill CreateTlToolFeedMill(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            // Calls the parameterless constructor, so the HighFeedMill type code and the default
            // angles are set before the five required keys are written.
            TlToolFeedMill tlToolFeedMill = new TlToolFeedMill();
            tlToolFeedMill.ID = id;
            tlToolFeedMill.MachineSideConnectionID = machineSideConnectionID;
            tlToolFeedMill.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolFeedMill.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolFeedMill.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolFeedMill;
        }
        #endregion
        #region Properties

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
            // This uses the shared setter order: hook, ReportPropertyChanging, SetValidValue,
            // ReportPropertyChanged, hook. There is no check for an unchanged value, so every
            // assignment is reported.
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> LowerRadius
        {
            get
            {
                return _LowerRadius;
            }
            set
            {
                OnLowerRadiusChanging(value);
                ReportPropertyChanging("LowerRadius");
                _LowerRadius = StructuralObject.SetValidValue(value, "LowerRadius");
                ReportPropertyChanged("LowerRadius");
                OnLowerRadiusChanged();
            }
        }
        private Nullable<double> _LowerRadius;
        partial void OnLowerRadiusChanging(Nullable<double> value);
        partial void OnLowerRadiusChanged();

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
        public Nullable<double> LowerTaperAngle
        {
            get
            {
                return _LowerTaperAngle;
            }
            set
            {
                OnLowerTaperAngleChanging(value);
                ReportPropertyChanging("LowerTaperAngle");
                _LowerTaperAngle = StructuralObject.SetValidValue(value, "LowerTaperAngle");
                ReportPropertyChanged("LowerTaperAngle");
                OnLowerTaperAngleChanged();
            }
        }
        private Nullable<double> _LowerTaperAngle;
        partial void OnLowerTaperAngleChanging(Nullable<double> value);
        partial void OnLowerTaperAngleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> UpperTaperAngle
        {
            get
            {
                return _UpperTaperAngle;
            }
            set
            {
                OnUpperTaperAngleChanging(value);
                ReportPropertyChanging("UpperTaperAngle");
                _UpperTaperAngle = StructuralObject.SetValidValue(value, "UpperTaperAngle");
                ReportPropertyChanged("UpperTaperAngle");
                OnUpperTaperAngleChanged();
            }
        }
        private Nullable<double> _UpperTaperAngle;
        partial void OnUpperTaperAngleChanging(Nullable<double> value);
        partial void OnUpperTaperAngleChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> ReliefTaperAngle
        {
            get
            {
                return _ReliefTaperAngle;
            }
            set
            {
                OnReliefTaperAngleChanging(value);
                ReportPropertyChanging("ReliefTaperAngle");
                _ReliefTaperAngle = StructuralObject.SetValidValue(value, "ReliefTaperAngle");
                ReportPropertyChanged("ReliefTaperAngle");
                OnReliefTaperAngleChanged();
            }
        }
        private Nullable<double> _ReliefTaperAngle;
        partial void OnReliefTaperAngleChanging(Nullable<double> value);
        partial void OnReliefTaperAngleChanged();
        #endregion
        /// <summary>
        /// After the base mill defaults, this sets the tool type code to HighFeedMill and gives
        /// every feed-mill value a non-null start.
        /// </summary>
        public TlToolFeedMill() : base()
        {
            MCToolType = (int)ToolTypeList.HighFeedMill;
            LowerRadius = 0.0;
            UpperRadius = 0.0;
            // The default angles are 90 for the lower taper and 65 for the upper taper. The metric
            // preset constructor uses 76 for the upper taper instead.
            LowerTaperAngle = 90.0;
            UpperTaperAngle = 65.0;
            TipDiameter = 0.5;
           
            ReliefTaperAngle = 0.0;

        }
        /// <summary>
        /// The base preset runs first, and then most of the geometry is overwritten by a value
        /// chosen with the metric flag. For example, OverallDiameter is 25 when metric is true and
        /// 1.0 when it is false, and CuttingDepth is 2.0 or 0.08.
        /// </summary>
        public TlToolFeedMill(ToolTypeList type, bool metric) : base (type, metric)
        {
            OverallLength = metric ? 100 : 4.0;
            ShoulderLength = metric ? 30 : 1.2;
            CuttingDepth = metric ? 2.0 : 0.08;
            OverallDiameter = metric ? 25 : 1.0;
            ArborDiameter = metric ? 20 : 0.75;
            ShoulderDiameter = metric ? 20 : 0.75;
            TaperLength = 0.0;
            FluteCount = 4;
            NeckDiameter = metric ? 20 : 0.75;
            LowerRadius = metric ? 1.0 : 0.031;
            UpperRadius = metric ? 1.0 : 0.031;
            LowerTaperAngle = 90.0;
            UpperTaperAngle = 76.0;
            TipDiameter = metric ? 12 : 0.5;
            ReliefTaperAngle = 7;
            // Unlike the barrel mill preset, which uses a straight shank, the shank type here is
            // set to Hex.
            TlShankType = (int)ShankTypeList.Hex;
            // A new milling operation parameter object is created for the same type and unit
            // choice. TlOpParamsID then takes its ID so that the key field agrees with the
            // attached object.
            TlOpParams = new TlMillingOpParams(type, metric);
            TlOpParamsID = TlOpParams.ID;
        }
        /// <summary>
        /// The base copy constructor handles the shared mill fields, and this constructor copies
        /// the six feed-mill values.
        /// </summary>
        public TlToolFeedMill(TlToolFeedMill other) : base(other)
        {
            LowerRadius = other.LowerRadius;
            UpperRadius = other.UpperRadius;
            LowerTaperAngle = other.LowerTaperAngle;
            UpperTaperAngle = other.UpperTaperAngle;
            TipDiameter = other.TipDiameter;
            ReliefTaperAngle = other.ReliefTaperAngle;
        }

        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolFeedMill(this);
        }
        /// <summary>
        /// base.CopyFrom always runs. The feed-mill values are copied only when item is actually a
        /// TlToolFeedMill.
        /// </summary>
        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            TlToolFeedMill p = item as TlToolFeedMill;
            if (p != null)
            {
                LowerRadius = p.LowerRadius;
                UpperRadius = p.UpperRadius;
                LowerTaperAngle = p.LowerTaperAngle;
                UpperTaperAngle = p.UpperTaperAngle;
                TipDiameter = p.TipDiameter;
                ReliefTaperAngle = p.ReliefTaperAngle;
            }
        }

        /// <summary>
        /// Each feed-mill value goes into a generic profile slot, with nulls turned into 0.0. The
        /// three angles are stored in order in Angle1, Angle2 and Angle3, and the two radii in
        /// CornerRadius1 and CornerRadius2.
        /// </summary>
        public override ToolProfileParams GetProfileParams()
        {
            ToolProfileParams p = base.GetProfileParams();
            // TipDiameter is stored in SecondaryDiameter, the same slot the barrel mill uses for
            // its tip diameter.
            p.SecondaryDiameter = this.TipDiameter ?? 0.0;
            p.Angle1 = this.LowerTaperAngle ?? 0.0;
            p.Angle2 = this.UpperTaperAngle ?? 0.0;
            p.Angle3 = this.ReliefTaperAngle ?? 0.0;
            p.CornerRadius1 = this.LowerRadius ?? 0.0;
            p.CornerRadius2 = this.UpperRadius ?? 0.0;
            return p;
        }
    }
    #endregion
}
