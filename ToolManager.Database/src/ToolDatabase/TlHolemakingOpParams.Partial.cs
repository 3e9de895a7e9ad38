/*
 * Defines the persisted hole-making operation parameters, extending TlOpParams with canned cycle
 * type, two peck values, peck clearance, dwell and chip break. The tool-aware constructor passes
 * the tool type and units to the base, zeroes the six local fields, and switches the cycle to Tap
 * for right- and left-handed taps. The copy constructor, DeepCopy and CopyFrom copy the local
 * fields after the base fields. Each setter wraps its store in Entity Framework change
 * notifications.
 */
using ToolManager.Database.Resources;

namespace ToolManager.Database.ToolDatabase
{
    [global::System.Serializable]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlHolemakingOpParams")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class TlHolemakingOpParams : TlOpParams
    {
        #region Constructors

        /// <summary>
        /// Zeroes the six local fields and leaves CannedCycleType at 0 whatever the tool. Only the
        /// tool-aware constructor can choose the Tap cycle.
        /// </summary>
        public TlHolemakingOpParams()
        {
            this.CannedCycleType = 0;
            this.Peck1 = 0.0;
            this.Peck2 = 0.0;
            this.PeckClear = 0.0;
            this.Dwell = 0.0;
            this.ChipBreak = 0.0;
        }

        /// <summary>
        /// The metric flag goes only to the base, because every local default here is zero in
        /// either unit system. Every tool type other than the two taps keeps CannedCycleType at 0.
        /// </summary>
        public TlHolemakingOpParams(ToolTypeList toolType, bool metric)
            : base(toolType, metric)
        {
            this.CannedCycleType = 0;
            this.Peck1 = 0.0;
            this.Peck2 = 0.0;
            this.PeckClear = 0.0;
            this.Dwell = 0.0;
            this.ChipBreak = 0.0;

            // For example, ToolTypeList.LeftHandedTap gives CannedCycleType the value
            // (int)CannedCycleTypeList.Tap, while any other tool type keeps 0. A tool type that
            // should also start on the Tap cycle must be added to this test.
            if (toolType == ToolTypeList.RightHandedTap || toolType == ToolTypeList.LeftHandedTap)
            {
                this.CannedCycleType = (int)CannedCycleTypeList.Tap;
            }
        }

        /// <summary>
        /// A new local field must be copied both here and in CopyFrom, or copies made either way
        /// will drop it.
        /// </summary>
        public TlHolemakingOpParams(TlHolemakingOpParams other)
            : base(other)
        {
            this.CannedCycleType = other.CannedCycleType;
            this.Peck1 = other.Peck1;
            this.Peck2 = other.Peck2;
            this.PeckClear = other.PeckClear;
            this.Dwell = other.Dwell;
            this.ChipBreak = other.ChipBreak;
        }
        #endregion


        #region Methods

        /// <summary>
        /// Returns the copy typed as TlOpParams, so callers that need the hole-making fields must
        /// cast it back.
        /// </summary>
        public override TlOpParams DeepCopy()
        {
            return new TlHolemakingOpParams(this);
        }

        /// <summary>
        /// Base fields are copied from any TlOpParams. The six hole-making fields are copied only
        /// when other is a TlHolemakingOpParams; otherwise they keep their current values. A null
        /// argument fails the is-test here.
        /// </summary>
        public override void CopyFrom(TlOpParams other)
        {
            base.CopyFrom(other);

            if (other is TlHolemakingOpParams otherHolemakingParams)
            {
                this.CannedCycleType = otherHolemakingParams.CannedCycleType;
                this.Peck1 = otherHolemakingParams.Peck1;
                this.Peck2 = otherHolemakingParams.Peck2;
                this.PeckClear = otherHolemakingParams.PeckClear;
                this.Dwell = otherHolemakingParams.Dwell;
                this.ChipBreak = otherHolemakingParams.ChipBreak;
            }
        }

        /// <summary>
        /// Sets only the key on an object built by the parameterless constructor. CannedCycleType
        /// is therefore 0 even for a tap tool, and the base fields get the base parameterless
        /// defaults.
        /// </summary>
        public static TlHolemakingOpParams CreateTlHolemakingOpParams(global::System.Guid id)
        {
            TlHolemakingOpParams tlHolemakingOpParams = new TlHolemakingOpParams();
            tlHolemakingOpParams.ID = id;
            return tlHolemakingOpParams;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Holds a CannedCycleTypeList value as an int with no range check. The setter does not
        /// compare old and new values, so reassigning the same value still raises both
        /// notifications.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CannedCycleType
        {
            get
            {
                return _CannedCycleType;
            }
            set
            {
                this.ReportPropertyChanging("CannedCycleType");
                this._CannedCycleType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CannedCycleType");
                this.ReportPropertyChanged("CannedCycleType");
            }
        }
        private global::System.Nullable<global::System.Int32> _CannedCycleType;

        /// <summary>
        /// Like the other peck and timing fields, this is nullable. Both constructors set 0.0, so
        /// null comes only from a later assignment.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Peck1
        {
            get
            {
                return _Peck1;
            }
            set
            {
                this.ReportPropertyChanging("Peck1");
                this._Peck1 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Peck1");
                this.ReportPropertyChanged("Peck1");
            }
        }
        private global::System.Nullable<global::System.Double> _Peck1;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Peck2
        {
            get
            {
                return _Peck2;
            }
            set
            {
                this.ReportPropertyChanging("Peck2");
                this._Peck2 = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Peck2");
                this.ReportPropertyChanged("Peck2");
            }
        }
        private global::System.Nullable<global::System.Double> _Peck2;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> PeckClear
        {
            get
            {
                return _PeckClear;
            }
            set
            {
                this.ReportPropertyChanging("PeckClear");
                this._PeckClear = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PeckClear");
                this.ReportPropertyChanged("PeckClear");
            }
        }
        private global::System.Nullable<global::System.Double> _PeckClear;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> ChipBreak
        {
            get
            {
                return _ChipBreak;
            }
            set
            {
                this.ReportPropertyChanging("ChipBreak");
                this._ChipBreak = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ChipBreak");
                this.ReportPropertyChanged("ChipBreak");
            }
        }
        private global::System.Nullable<global::System.Double> _ChipBreak;

        /// <summary>
        /// Declared after ChipBreak but assigned before it in the constructors and copies. The
        /// fields are independent, so the order of those assignments has no effect.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Dwell
        {
            get
            {
                return _Dwell;
            }
            set
            {
                this.ReportPropertyChanging("Dwell");
                this._Dwell = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Dwell");
                this.ReportPropertyChanged("Dwell");
            }
        }
        private global::System.Nullable<global::System.Double> _Dwell;

        #endregion

    }
}
