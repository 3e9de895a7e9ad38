/*
 * Defines a reamer tool entity that extends the mill tool with two nullable fields, tip angle and
 * chamfer length. The parameterless constructor zeroes them and is what CreateTlToolReamer builds
 * on. The type-and-unit constructor fills metric or inch defaults and attaches holemaking
 * operation parameters. The copy constructor, DeepCopy and CopyFrom let the base class copy its
 * own fields, then add the two reamer fields. GetProfileParams passes only the chamfer length on
 * to the profile, on top of what the base produces.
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
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlToolReamer")]
    [DataContract(IsReference = true)]
    public class TlToolReamer : TlToolMill
    {
        /// <summary>
        /// Both reamer fields start at 0 rather than null, so any object built this way, including
        /// the factory result, has numeric values until they are overwritten.
        /// </summary>
        public TlToolReamer() : base()
        {
            TipAngle = 0;
            ChamferLength = 0;
        }

        public TlToolReamer(ToolTypeList type, bool metric) : base(type, metric)
        {
            // Assign defaults, some being metric
            TipAngle = 45;
            // Each ternary picks the metric or the inch default. For example, a metric reamer gets
            // a 6.0 body with a 5.4 arbor and neck, and an inch one gets 0.25 with 0.225.
            ChamferLength = metric ? 0.75 : 0.03125;
            OverallLength = metric ? 150.0 : 6.00;
            ShoulderLength = metric ? 25.0 : 1.00;
            CuttingDepth = metric ? 25.0 : 1.00;
            OverallDiameter = metric ? 6.0 : 0.25;
            ArborDiameter = metric ? 5.4 : 0.225;
            NeckDiameter = metric ? 5.4 : 0.225;
            FluteCount = 6;
            ShoulderDiameter = metric ? 6.0 : 0.25;

            // The operation parameters are created first so that TlOpParamsID can be read from the
            // new object's ID; reversing these two lines would store an ID that does not belong to
            // the attached parameters.
            TlOpParams = new TlHolemakingOpParams(type, metric);
            TlOpParamsID = TlOpParams.ID;
        }

        /// <summary>
        /// Deep copy constructor
        /// </summary>
        /// <param name="tool"></param>
        public TlToolReamer(TlToolReamer tool) : base(tool)
        {
            // The base copy constructor handles all inherited fields, so only the two
            // reamer-specific values are copied here.
            TipAngle = tool.TipAngle;
            ChamferLength = tool.ChamferLength;
        }

        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolReamer(this);
        }

        public override void CopyFrom(TlAssemblyItem item)
        {
            // The base copy runs for any item. The reamer fields are overwritten only when the
            // source is also a reamer; otherwise they keep their current values.
            base.CopyFrom(item);

            //Copy the specific values
            if (item is TlToolReamer)
            {
                var reamer = (TlToolReamer)item;
                
                TipAngle = reamer.TipAngle;
                ChamferLength = reamer.ChamferLength;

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

            // A null chamfer length is sent to the profile as 0. TipAngle is not passed to the
            // profile by this override.
            toolParams.ChamferLength1 = ChamferLength != null ? (double)ChamferLength : 0;

            return toolParams;
        }

        /// <summary>
        /// Create a new TlToolReamer object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlToolReamer CreateTlToolReamer(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            // Building on the parameterless constructor means TipAngle and ChamferLength start at
            // 0 before the initializer sets the five ID values.
            return new TlToolReamer()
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
        /// Every setter follows the same pattern: it reports the change before and after storing
        /// the value that SetValidValue returns. IsNullable = true allows null for both fields.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> TipAngle
        {
            get
            {
                return _TipAngle;
            }
            set
            {
                this.ReportPropertyChanging("TipAngle");
                _TipAngle = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TipAngle");
                this.ReportPropertyChanged("TipAngle");
            }
        }
        private global::System.Nullable<double> _TipAngle;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<double> ChamferLength
        {
            get
            {
                return _ChamferLength;
            }
            set
            {
                this.ReportPropertyChanging("ChamferLength");
                _ChamferLength = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ChamferLength");
                this.ReportPropertyChanged("ChamferLength");
            }
        }
        private global::System.Nullable<double> _ChamferLength;

        #endregion
    }
}
