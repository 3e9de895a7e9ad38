/*
 * Holds milling-specific options on top of the shared operation parameters in TlOpParams: whether
 * roughing and finishing passes are enabled, and the XY and Z stepovers for each pass. Every
 * constructor first runs a base constructor that fills the shared rates and units, then sets the
 * six milling values here. DeepCopy and CopyFrom override the base versions, so copying through a
 * TlOpParams reference still carries the milling values when the runtime type is
 * TlMillingOpParams. Each setter reports the change to Entity Framework before and after storing
 * the value, so edits on attached objects are tracked.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using ToolManager.Database.Resources;

namespace ToolManager.Database.ToolDatabase
{

    /// <summary>
    /// Maps to the TlMillingOpParams entity type in ToolDatabaseModel; IsReference on the data
    /// contract keeps shared object references intact when a graph is serialized.
    /// </summary>
    [EdmEntityType(NamespaceName = "ToolDatabaseModel", Name = "TlMillingOpParams")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class TlMillingOpParams : TlOpParams
    {

        #region Primitive Properties

        private System.Nullable<Boolean> _IsRough;
        /// <summary>
        /// Nullable, so null (no value) is distinct from false; the non-copy constructors start it
        /// at true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Boolean> IsRough
        {
            get
            {
                return _IsRough;
            }
            set
            {
                // ReportPropertyChanging comes before the assignment and ReportPropertyChanged
                // after it, so the change tracker sees old and new values in order; the setter
                // reports even when the value is unchanged.
                this.ReportPropertyChanging("IsRough");
                _IsRough = StructuralObject.SetValidValue(value, "IsRough");
                this.ReportPropertyChanged("IsRough");
            }
        }

        private System.Nullable<Boolean> _IsFinish;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Boolean> IsFinish
        {
            get
            {
                return _IsFinish;
            }
            set
            {
                this.ReportPropertyChanging("IsFinish");
                _IsFinish = StructuralObject.SetValidValue(value, "IsFinish");
                this.ReportPropertyChanged("IsFinish");
            }
        }

        private System.Nullable<Double> _StepoverRoughXY;
        /// <summary>
        /// Stepovers start at 0 in the non-copy constructors; the setter enforces no range, so
        /// negative or NaN values are stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> StepoverRoughXY
        {
            get
            {
                return _StepoverRoughXY;
            }
            set
            {
                this.ReportPropertyChanging("StepoverRoughXY");
                _StepoverRoughXY = StructuralObject.SetValidValue(value, "StepoverRoughXY");
                this.ReportPropertyChanged("StepoverRoughXY");
            }
        }

        private System.Nullable<Double> _StepoverRoughZ;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> StepoverRoughZ
        {
            get
            {
                return _StepoverRoughZ;
            }
            set
            {
                this.ReportPropertyChanging("StepoverRoughZ");
                _StepoverRoughZ = StructuralObject.SetValidValue(value, "StepoverRoughZ");
                this.ReportPropertyChanged("StepoverRoughZ");
            }
        }

        private System.Nullable<Double> _StepoverFinishXY;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> StepoverFinishXY
        {
            get
            {
                return _StepoverFinishXY;
            }
            set
            {
                this.ReportPropertyChanging("StepoverFinishXY");
                _StepoverFinishXY = StructuralObject.SetValidValue(value, "StepoverFinishXY");
                this.ReportPropertyChanged("StepoverFinishXY");
            }
        }

        private System.Nullable<Double> _StepoverFinishZ;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public System.Nullable<Double> StepoverFinishZ
        {
            get
            {
                return _StepoverFinishZ;
            }
            set
            {
                this.ReportPropertyChanging("StepoverFinishZ");
                _StepoverFinishZ = StructuralObject.SetValidValue(value, "StepoverFinishZ");
                this.ReportPropertyChanged("StepoverFinishZ");
            }
        }

        #endregion

        /// <summary>
        /// The parameterless base constructor runs first, so feed, retract, plunge and spindle take
        /// the base defaults; ID is not assigned here, and CreateTlMillingOpParams sets it
        /// afterwards.
        /// </summary>
        public TlMillingOpParams()
        {
            IsRough = true;
            IsFinish = true;
            StepoverRoughXY = 0;
            StepoverRoughZ = 0;
            StepoverFinishXY = 0;
            StepoverFinishZ = 0;
        }

        /// <summary>
        /// Finishing is turned off only for HighFeedMill; every other tool type starts with both
        /// passes on. Example: (HighFeedMill, true) gives IsRough true and IsFinish false, plus the
        /// metric base rates from TlOpParams.
        /// </summary>
        public TlMillingOpParams(ToolTypeList toolType, bool metric) : base(toolType, metric) {
            IsRough = true;
            IsFinish = toolType != ToolTypeList.HighFeedMill;
            StepoverRoughXY = 0;
            StepoverRoughZ = 0;
            StepoverFinishXY = 0;
            StepoverFinishZ = 0;
        }

        /// <summary>
        /// The base copy constructor gives this object a new ID and its own coolant, so the copy is
        /// a separate entity; only the six milling values are then copied here.
        /// </summary>
        public TlMillingOpParams(TlMillingOpParams other) : base(other)
        {
            IsRough = other.IsRough;
            IsFinish = other.IsFinish;
            StepoverRoughXY = other.StepoverRoughXY;
            StepoverRoughZ = other.StepoverRoughZ;
            StepoverFinishXY = other.StepoverFinishXY;
            StepoverFinishZ = other.StepoverFinishZ;
        }

        /// <summary>
        /// The return type stays TlOpParams so the base method can be overridden; callers needing
        /// the milling values must cast the result.
        /// </summary>
        public override TlOpParams DeepCopy()
        {
            return new TlMillingOpParams(this);
        }

        public override void CopyFrom(TlOpParams other)
        {
            // Base values and coolant values are copied first, whatever the runtime type of other.
            base.CopyFrom(other);
            // When other is not a TlMillingOpParams, the milling values keep their current values
            // instead of being reset; CopyFrom never changes ID.
            if (other is TlMillingOpParams)
            {
                TlMillingOpParams o = other as TlMillingOpParams;
                IsRough = o.IsRough;
                IsFinish = o.IsFinish;
                StepoverRoughXY = o.StepoverRoughXY;
                StepoverRoughZ = o.StepoverRoughZ;
                StepoverFinishXY = o.StepoverFinishXY;
                StepoverFinishZ = o.StepoverFinishZ;
            }
        }

        #region Factory Method

        /// <summary>
        /// Create a new TlMillingOpParams object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static TlMillingOpParams CreateTlMillingOpParams(global::System.Guid id)
        {
            // The constructor leaves ID at its default, so this assignment is what sets the key.
            TlMillingOpParams tlMillingOpParams = new TlMillingOpParams();
            tlMillingOpParams.ID = id;
            return tlMillingOpParams;
        }

        #endregion

    }
}
