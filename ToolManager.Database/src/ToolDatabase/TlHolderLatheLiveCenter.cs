/*
 * Defines the persisted live-center lathe holder, which adds point style, compression length,
 * maximum workpiece weight, maximum RPM, taper size and style, and tool and offset numbers to
 * TlHolderLathe. The constructors fill in defaults. The copy constructor and CopyFrom both let the
 * base class copy its fields first and then copy the eight local ones, and DeepCopy is built on
 * the copy constructor. Each property setter wraps its store in ReportPropertyChanging and
 * ReportPropertyChanged so that Entity Framework change tracking sees every assignment.
 */
using System;
using ToolManager.Database.Resources;

namespace ToolManager.Database.ToolDatabase
{
    /// <summary>
    /// Mapped to the TlHolderLatheLiveCenter entity type of the ToolDatabaseModel model.
    /// IsReference = true makes the data contract serializer keep object identity, so an entity
    /// reached twice in a graph is written once and referenced after that.
    /// </summary>
    [Serializable]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlHolderLatheLiveCenter")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class TlHolderLatheLiveCenter : TlHolderLathe
    {
        #region Constructors

        /// <summary>
        /// Runs the base parameterless constructor implicitly, so the inherited fields take its
        /// defaults rather than the unit-based ones of base(metric). ToolNumber and
        /// ToolOffsetNumber are not set here and start at 0.
        /// </summary>
        public TlHolderLatheLiveCenter()
        {
            this.PointStyle = 0;
            this.CompressionLength = 0.0;
            // The parameterless constructor uses 440 for the weight whatever the units, while the
            // metric-aware constructor picks 200 or 440. CreateTlHolderLatheLiveCenter goes
            // through this constructor, so its entities start at 440.
            this.MaxWorkpieceWeight = 440.0;
            // MaxRPM, TaperSize and TaperStyle match the metric-aware constructor, so the weight
            // is the only default in which the two constructors differ.
            this.MaxRPM = 6000;
            this.TaperSize = 2.0;
            // TaperStyle stores the integer value of the enum member, and readers cast it back to
            // LiveCenterTaperStyle. The setter does not check that a value assigned later names a
            // member.
            this.TaperStyle = (int)LiveCenterTaperStyle.Morse;
        }

        /// <summary>
        /// Passing metric on to the base lets the inherited holder fields take unit-based defaults
        /// as well.
        /// </summary>
        public TlHolderLatheLiveCenter(bool metric)
            : base(metric)
        {
            this.PointStyle = 0;
            this.CompressionLength = 0.0;
            // Metric gets 200 and inch gets 440. Any other default that comes to depend on units
            // must also be chosen here.
            this.MaxWorkpieceWeight = metric ? 200.0 : 440.0;
            this.MaxRPM = 6000;
            this.TaperSize = 2.0;
            this.TaperStyle = (int)LiveCenterTaperStyle.Morse;
        }

        /// <summary>
        /// Copy constructor. base(other) copies the inherited holder fields first, then the eight
        /// live-center fields below are copied. A new field must be added both here and in
        /// CopyFrom, or copies will silently drop it.
        /// </summary>
        public TlHolderLatheLiveCenter(TlHolderLatheLiveCenter other)
            : base(other)
        {
            this.PointStyle = other.PointStyle;
            this.CompressionLength = other.CompressionLength;
            this.MaxWorkpieceWeight = other.MaxWorkpieceWeight;
            this.MaxRPM = other.MaxRPM;
            this.TaperSize = other.TaperSize;
            this.TaperStyle = other.TaperStyle;
            // The tool and offset numbers are copied unchanged, so a copy carries the same
            // ToolNumber and ToolOffsetNumber as its source.
            this.ToolNumber = other.ToolNumber;
            this.ToolOffsetNumber = other.ToolOffsetNumber;
        }
        #endregion


        #region Methods

        /// <summary>
        /// Returns the copy typed as TlAssemblyItem, so callers that need the live-center members
        /// must cast it back to TlHolderLatheLiveCenter.
        /// </summary>
        public override TlAssemblyItem DeepCopy()
        {
            return new TlHolderLatheLiveCenter(this);
        }

        /// <summary>
        /// Inherited fields are copied from any TlAssemblyItem. The live-center fields are copied
        /// only when item is a TlHolderLatheLiveCenter. For any other item type they keep their
        /// current values, so copying from a different holder type leaves this point style, weight,
        /// taper and tool numbers as they were.
        /// </summary>
        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);

            // A null item fails the is-test, so this block is skipped for it.
            if (item is TlHolderLatheLiveCenter other)
            {
                this.PointStyle = other.PointStyle;
                this.CompressionLength = other.CompressionLength;
                this.MaxWorkpieceWeight = other.MaxWorkpieceWeight;
                this.MaxRPM = other.MaxRPM;
                this.TaperSize = other.TaperSize;
                this.TaperStyle = other.TaperStyle;
                this.ToolNumber = other.ToolNumber;
                this.ToolOffsetNumber = other.ToolOffsetNumber;
            }
        }

        /// <summary>
        /// Builds the entity from its key and three related IDs. It goes through the parameterless
        /// constructor, so every other field keeps those defaults, including the 440 weight and a
        /// ToolNumber of 0. Each of the four assignments raises change notifications.
        /// </summary>
        public static TlHolderLatheLiveCenter CreateTlHolderLatheLiveCenter(Guid id, Guid machineSideConnectionID, Guid workpieceSideConnectionMapID, Guid tlGraphicsFileCollectionID)
        {
            TlHolderLatheLiveCenter tlHolderLatheLiveCenter = new TlHolderLatheLiveCenter();
            tlHolderLatheLiveCenter.ID = id;
            tlHolderLatheLiveCenter.MachineSideConnectionID = machineSideConnectionID;
            tlHolderLatheLiveCenter.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlHolderLatheLiveCenter.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            return tlHolderLatheLiveCenter;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Like every property in this class, the setter has no equality check, so assigning the
        /// value it already holds still raises ReportPropertyChanging and ReportPropertyChanged.
        /// IsNullable = true lets null be stored, although both constructors start PointStyle at 0.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> PointStyle
        {
            get
            {
                return _PointStyle;
            }
            set
            {
                this.ReportPropertyChanging("PointStyle");
                _PointStyle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "PointStyle");
                this.ReportPropertyChanged("PointStyle");
            }
        }
        private Nullable<int> _PointStyle;

        /// <summary>
        /// Both constructors set 0.0, so null shows up here only when something assigns it
        /// afterwards.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> CompressionLength
        {
            get
            {
                return _CompressionLength;
            }
            set
            {
                this.ReportPropertyChanging("CompressionLength");
                _CompressionLength = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompressionLength");
                this.ReportPropertyChanged("CompressionLength");
            }
        }
        private Nullable<double> _CompressionLength;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> MaxWorkpieceWeight
        {
            get
            {
                return _MaxWorkpieceWeight;
            }
            set
            {
                this.ReportPropertyChanging("MaxWorkpieceWeight");
                _MaxWorkpieceWeight = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "MaxWorkpieceWeight");
                this.ReportPropertyChanged("MaxWorkpieceWeight");
            }
        }
        private Nullable<double> _MaxWorkpieceWeight;

        /// <summary>
        /// Both constructors set 6000 regardless of units, and the setter accepts null or any
        /// integer.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> MaxRPM
        {
            get
            {
                return _MaxRPM;
            }
            set
            {
                this.ReportPropertyChanging("MaxRPM");
                _MaxRPM = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "MaxRPM");
                this.ReportPropertyChanged("MaxRPM");
            }
        }
        private Nullable<int> _MaxRPM;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> TaperStyle
        {
            get
            {
                return _TaperStyle;
            }
            set
            {
                this.ReportPropertyChanging("TaperStyle");
                _TaperStyle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TaperStyle");
                this.ReportPropertyChanged("TaperStyle");
            }
        }
        private Nullable<int> _TaperStyle;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> TaperSize
        {
            get
            {
                return _TaperSize;
            }
            set
            {
                this.ReportPropertyChanging("TaperSize");
                _TaperSize = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TaperSize");
                this.ReportPropertyChanged("TaperSize");
            }
        }
        private Nullable<double> _TaperSize;

        /// <summary>
        /// Unlike the six fields above, this one is a plain int with IsNullable = false, so it can
        /// never hold null. No constructor sets it, which leaves new entities at 0.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ToolNumber
        {
            get
            {
                return _ToolNumber;
            }
            set
            {
                this.ReportPropertyChanging("ToolNumber");
                _ToolNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToolNumber");
                this.ReportPropertyChanged("ToolNumber");
            }
        }
        private int _ToolNumber;

        /// <summary>
        /// Non-nullable like ToolNumber, 0 until assigned, and copied by both the copy constructor
        /// and CopyFrom.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ToolOffsetNumber
        {
            get
            {
                return _ToolOffsetNumber;
            }
            set
            {
                this.ReportPropertyChanging("ToolOffsetNumber");
                _ToolOffsetNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToolOffsetNumber");
                this.ReportPropertyChanged("ToolOffsetNumber");
            }
        }
        private int _ToolOffsetNumber;
        #endregion
    }
}
