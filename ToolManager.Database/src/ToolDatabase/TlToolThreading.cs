/*
 * Defines a threading tool entity for taps and thread mills that extends the mill tool with
 * nullable thread geometry: pitch, tip and root diameters, angles, corner radius type, start count
 * and thread shape. The type-and-unit constructor sets spindle direction and shared defaults, then
 * a switch on the tool type overrides some values and attaches holemaking parameters for taps or
 * milling parameters for thread mills. The copy constructor, DeepCopy and CopyFrom copy all nine
 * thread fields after the base fields. GetProfileParams maps five of them into the drawing
 * profile, turning nulls into 0.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Windows.Media.Media3D;
using ToolManager.Database.Resources;
using ToolManager.Database.ProfileUtilities;

namespace ToolManager.Database.ToolDatabase
{
    [Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlToolThreading")]
    [DataContract(IsReference = true)]
    public class TlToolThreading : TlToolMill
    {
        /// <summary>
        /// Unlike the reamer, the parameterless defaults are not all zero: a 180 tip angle, a 0.05
        /// pitch, no corner radius, one start and the Unified shape. CreateTlToolThreading starts
        /// from these values.
        /// </summary>
        public TlToolThreading() : base()
        {
            TipAngle = 180.0;
            CornerRadius = 0;
            ThreadPitch = 0.05;
            TlRadiusType = (int)CornerTypeList.NoCornerRadius;
            RootDiameter = 0;
            ThreadAngle = 0;
            TipDiameter = 0;
            NStarts = 1;
            TlThreadShape = (int)ThreadShapeList.Unified;
        }

        public TlToolThreading(ToolTypeList type, bool metric) : base(type, metric)
        {
            // Left-handed taps turn counter-clockwise and every other type turns clockwise.
            TlSpindleDir = type == ToolTypeList.LeftHandedTap ? (int)SpindleDirectionList.CounterClockwise : (int)SpindleDirectionList.Clockwise;

            // Assign defaults, some being metric
            OverallLength = metric ? 50 : 2.00;
            // These body dimensions apply to every tool type, but the switch below overwrites
            // several of them. For example, a metric thread mill ends up 60 long with a 40
            // shoulder, not 50 and 37.5.
            ShoulderLength = metric ? 37.5 : 1.50;
            CuttingDepth = metric ? 25 : 1.00;
            OverallDiameter = metric ? 6 : 0.25;
            ArborDiameter = metric ? 6 : 0.25;
            FluteCount = 2;
            ShoulderDiameter = metric ? 6 : 0.25;

            // The thread fields repeat the parameterless defaults, except that the pitch depends
            // on units: 2.5 for metric and 0.05 for inch.
            TipAngle = 180.0;
            CornerRadius = 0;
            ThreadPitch = metric ? 2.5 : 0.05;
            TlRadiusType = (int)CornerTypeList.NoCornerRadius;
            RootDiameter = 0;
            ThreadAngle = 0;
            TipDiameter = 0;
            NStarts = 1;
            // Metric tools get the Metric thread shape and inch tools get Unified. The value is
            // later cast to ThreadShapeList for drawing.
            TlThreadShape = metric ? (int)ThreadShapeList.Metric : (int)ThreadShapeList.Unified;

            // For any type other than the three cases below, the switch does nothing: this
            // constructor assigns no operation parameters, and the shared defaults stay as set.
            switch (type)
            {
                case ToolTypeList.RightHandedTap:
                case ToolTypeList.LeftHandedTap:
                    {
                        // Both tap directions use holemaking operation parameters. The ID is
                        // copied after the object is created so the two stay matched, and the
                        // shoulder diameter grows from the shared 6 / 0.25 to 20 / 1.00.
                        TlOpParams = new TlHolemakingOpParams(type, metric);
                        TlOpParamsID = TlOpParams.ID;
                        ShoulderDiameter = metric ? 20.00 : 1.00;
                        NeckDiameter = metric ? 6.0 : 0.25;
                    }
                    break;

                case ToolTypeList.ThreadMill:
                    {
                        // A thread mill overrides the pitch for metric only (1 instead of 2.5;
                        // inch stays 0.05), doubles the flutes to 4, and is the only case that
                        // sets TaperLength. Its shoulder and neck diameters drop to 5.0 / 0.2.
                        TlShankType = 1;
                        ThreadPitch = metric ? 1 : 0.05;
                        FluteCount = 4;
                        TaperLength = metric ? 0.5 : 0.025;
                        NeckDiameter = metric ? 5.0 : 0.2;
                        OverallLength = metric ? 60 : 2.5;
                        ShoulderLength = metric ? 40 : 1.5;
                        ShoulderDiameter = metric ? 5.0 : 0.2;

                        // Thread mills get milling parameters instead of holemaking ones, with the
                        // same create-then-copy-ID order as the tap case.
                        TlOpParams = new TlMillingOpParams(type, metric);
                        TlOpParamsID = TlOpParams.ID;
                    }
                    break;
            }
        }

        /// <summary>
        /// Deep copy constructor
        /// </summary>
        /// <param name="tool"></param>
        public TlToolThreading(TlToolThreading tool) : base(tool)
        {
            // The base copy constructor has already copied the inherited fields, so these lines
            // add the nine thread-specific values.
            TipAngle = tool.TipAngle;
            CornerRadius = tool.CornerRadius;
            ThreadPitch = tool.ThreadPitch;
            TlRadiusType = tool.TlRadiusType;
            RootDiameter = tool.RootDiameter;
            ThreadAngle = tool.ThreadAngle;
            TipDiameter = tool.TipDiameter;
            NStarts = tool.NStarts;
            TlThreadShape = tool.TlThreadShape;
        }

        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolThreading(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            // The base fields are copied from any item, but the thread fields change only when the
            // source is also a threading tool.
            base.CopyFrom(item);

            //Copy the specific values
            if (item is TlToolThreading)
            {
                var threading = (TlToolThreading)item;

                TipAngle = threading.TipAngle;
                CornerRadius = threading.CornerRadius;
                ThreadPitch = threading.ThreadPitch;
                TlRadiusType = threading.TlRadiusType;
                RootDiameter = threading.RootDiameter;
                ThreadAngle = threading.ThreadAngle; 
                TipDiameter = threading.TipDiameter;
                NStarts = threading.NStarts;
                TlThreadShape = threading.TlThreadShape;
            }
        }

        /// <summary>
        /// Function that returns a tool to render based on the current properties
        /// of the TlTool object.
        /// </summary>
        /// <returns></returns>
        public override ToolProfileParams GetProfileParams()
        {
            var toolParams = base.GetProfileParams();

            // Each nullable value becomes 0 when null. RootDiameter, ThreadAngle, NStarts and
            // TlRadiusType are stored and copied but not passed to the profile here.
            toolParams.CornerRadius1 = CornerRadius != null ? (double)CornerRadius : 0;
            toolParams.Angle1 = TipAngle != null ? (double)TipAngle : 0;
            toolParams.SecondaryDiameter = TipDiameter != null ? (double)TipDiameter : 0;
            toolParams.ThreadPitch = ThreadPitch != null ? (double)ThreadPitch : 0;
            // The stored int is cast straight to ThreadShapeList, with null treated as 0. Because
            // C# enum casts do not check range, an int that matches no member passes through as an
            // unnamed enum value.
            toolParams.ThreadShape = (ThreadShapeList)(TlThreadShape != null ? (int)TlThreadShape : 0);

            return toolParams;
        }

        /// <summary>
        /// Create a new TlToolThreading object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlToolThreading CreateTlToolThreading(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            // The five ID values are set on top of the parameterless thread defaults: a 180 tip
            // angle, a 0.05 pitch and one start.
            return new TlToolThreading()
            {
                ID = id,
                MachineSideConnectionID = machineSideConnectionID,
                WorkpieceSideConnectionMapID = workpieceSideConnectionMapID,
                TlGraphicsFileCollectionID = tlGraphicsFileCollectionID,
                TlAccessoryCollectionID = tlAccessoryCollectionID,
            };
        }
        #region Primitive Properties

        /// <summary>
        /// Every setter here reports the change before and after storing the value that
        /// SetValidValue returns. All fields allow null, which is why the profile mapping and copy
        /// code handle null.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> TipDiameter
        {
            get
            {
                return _TipDiameter;
            }
            set
            {
                this.ReportPropertyChanging("TipDiameter");
                this._TipDiameter = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TipDiameter");
                this.ReportPropertyChanged("TipDiameter");
            }
        }
        private global::System.Nullable<double> _TipDiameter;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> TipAngle
        {
            get
            {
                return _TipAngle;
            }
            set
            {
                this.ReportPropertyChanging("TipAngle");
                this._TipAngle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TipAngle");
                this.ReportPropertyChanged("TipAngle");
            }
        }
        private global::System.Nullable<double> _TipAngle;

        /// <summary>
        /// Holds a CornerTypeList value as an int. Both constructors set it to NoCornerRadius.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TlRadiusType
        {
            get
            {
                return _TlRadiusType;
            }
            set
            {
                this.ReportPropertyChanging("TlRadiusType");
                this._TlRadiusType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TlRadiusType");
                this.ReportPropertyChanged("TlRadiusType");
            }
        }
        private global::System.Nullable<int> _TlRadiusType;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> CornerRadius
        {
            get
            {
                return _CornerRadius;
            }
            set
            {
                this.ReportPropertyChanging("CornerRadius");
                this._CornerRadius = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CornerRadius");
                this.ReportPropertyChanged("CornerRadius");
            }
        }
        private global::System.Nullable<double> _CornerRadius;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> ThreadPitch
        {
            get
            {
                return _ThreadPitch;
            }
            set
            {
                this.ReportPropertyChanging("ThreadPitch");
                this._ThreadPitch = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ThreadPitch");
                this.ReportPropertyChanged("ThreadPitch");
            }
        }
        private global::System.Nullable<double> _ThreadPitch;

        /// <summary>
        /// Holds a ThreadShapeList value as an int. The unit-aware constructor picks Metric or
        /// Unified, and GetProfileParams casts it back for drawing.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TlThreadShape
        {
            get
            {
                return _TlThreadShape;
            }
            set
            {
                this.ReportPropertyChanging("TlThreadShape");
                this._TlThreadShape = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TlThreadShape");
                this.ReportPropertyChanged("TlThreadShape");
            }
        }
        private global::System.Nullable<int> _TlThreadShape;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> RootDiameter
        {
            get
            {
                return _RootDiameter;
            }
            set
            {
                this.ReportPropertyChanging("RootDiameter");
                this._RootDiameter = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RootDiameter");
                this.ReportPropertyChanged("RootDiameter");
            }
        }
        private global::System.Nullable<double> _RootDiameter;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> ThreadAngle
        {
            get
            {
                return _ThreadAngle;
            }
            set
            {
                this.ReportPropertyChanging("ThreadAngle");
                this._ThreadAngle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ThreadAngle");
                this.ReportPropertyChanged("ThreadAngle");
            }
        }
        private global::System.Nullable<double> _ThreadAngle;

        /// <summary>
        /// The number of thread starts defaults to 1 in both constructors and is copied but not
        /// sent to the profile.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> NStarts
        {
            get
            {
                return _NStarts;
            }
            set
            {
                this.ReportPropertyChanging("NStarts");
                this._NStarts = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "NStarts");
                this.ReportPropertyChanged("NStarts");
            }
        }
        private global::System.Nullable<int> _NStarts;

        #endregion

    }
}
