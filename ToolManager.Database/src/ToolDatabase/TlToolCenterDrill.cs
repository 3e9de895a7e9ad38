/*
 * Defines the center-drill tool entity, a TlToolDrill subtype mapped to the ToolDatabaseModel
 * entity TlToolCenterDrill, which adds two nullable dimensions, DrillLength and DrillDiameter.
 * Their setters report changes to Entity Framework in the same order the other entity properties
 * use. The constructors provide zeroed defaults, a metric or imperial preset layered on the drill
 * base preset, and a copy. DeepCopy and CopyFrom use the same copy rules, and GetProfileParams
 * passes the drill dimensions and the inherited tip and shoulder angles to the profile.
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
    [EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlToolCenterDrill")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class TlToolCenterDrill : TlToolDrill
    {
        #region Factory Method

        /// <summary>
        /// Create a new TlToolCenterDrill object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlToolCenterDrill CreateTlToolCenterDrill(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            // The parameterless constructor runs first, so DrillLength and DrillDiameter start at
            // 0.0. The five required keys are then set from the arguments.
            TlToolCenterDrill tlToolCenterDrill = new TlToolCenterDrill();
            tlToolCenterDrill.ID = id;
            tlToolCenterDrill.MachineSideConnectionID = machineSideConnectionID;
            tlToolCenterDrill.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolCenterDrill.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolCenterDrill.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolCenterDrill;
        }
        #endregion
        #region Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> DrillLength
        {
            get
            {
                return _DrillLength;
            }
            // This follows the same order as the other mapped properties: the Changing hook, then
            // ReportPropertyChanging, then the store through SetValidValue, then
            // ReportPropertyChanged, then the Changed hook. There is no equality check, so
            // assigning the current value still reports a change.
            set
            {
                OnDrillLengthChanging(value);
                ReportPropertyChanging("DrillLength");
                _DrillLength = StructuralObject.SetValidValue(value, "DrillLength");
                ReportPropertyChanged("DrillLength");
                OnDrillLengthChanged();
            }
        }
        private Nullable<double> _DrillLength;
        partial void OnDrillLengthChanging(Nullable<double> value);
        partial void OnDrillLengthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> DrillDiameter
        {
            get
            {
                return _DrillDiameter;
            }
            set
            {
                OnDrillDiameterChanging(value);
                ReportPropertyChanging("DrillDiameter");
                _DrillDiameter = StructuralObject.SetValidValue(value, "DrillDiameter");
                ReportPropertyChanged("DrillDiameter");
                OnDrillDiameterChanged();
            }
        }
        private Nullable<double> _DrillDiameter;
        partial void OnDrillDiameterChanging(Nullable<double> value);
        partial void OnDrillDiameterChanged();
        #endregion

        /// <summary>
        /// Calls the base drill constructor, then sets both center-drill dimensions to 0.0 instead
        /// of leaving them null.
        /// </summary>
        public TlToolCenterDrill() : base()
        {
            DrillLength = 0.0;
            DrillDiameter = 0.0;
        }

        /// <summary>
        /// ArborDiameter, NeckDiameter and ShoulderDiameter are all taken from OverallDiameter.
        /// OverallDiameter must therefore be assigned before them; for example, 7.94 when metric is
        /// true and 0.25 when it is false.
        /// </summary>
        public TlToolCenterDrill(ToolTypeList type, bool metric) : base(type, metric)
        {

            OverallLength = metric ? 54.0 : 2.0;
            ShoulderLength = metric ? 7.30228 : 0.23116;
            CuttingDepth = metric ? 7.30228 : 0.23116;
            OverallDiameter = metric ? 7.94 : 0.25;
            ArborDiameter = OverallDiameter;
            NeckDiameter = OverallDiameter;
            FluteCount = 2;
            ShoulderDiameter = OverallDiameter;
            ShoulderAngle = 60;
            TipAngle = 118;
            DrillLength = metric ? 3.18 : 0.109375;
            // DrillDiameter starts with the same value that DrillLength was just given, which is
            // 3.18 when metric is true and 0.109375 when it is false.
            DrillDiameter = DrillLength;
        }

        /// <summary>
        /// The base copy constructor handles the shared drill fields, and this constructor copies
        /// only the two center-drill dimensions.
        /// </summary>
        public TlToolCenterDrill(TlToolCenterDrill drill) : base(drill)
        {
            DrillLength = drill.DrillLength;
            DrillDiameter = drill.DrillDiameter;
        }
        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolCenterDrill(this);
        }
        /// <summary>
        /// When item is not a TlToolCenterDrill, the cast gives null and only the base fields are
        /// copied.
        /// </summary>
        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            TlToolCenterDrill p = item as TlToolCenterDrill;
            if (p != null)
            {
                DrillLength = p.DrillLength;
                DrillDiameter = p.DrillDiameter;

            }
        }
        /// <summary>
        /// Nulls become 0.0. The inherited TipAngle goes to Angle1 and ShoulderAngle to Angle3, and
        /// the drill dimensions are carried in the pilot fields.
        /// </summary>
        public override ToolProfileParams GetProfileParams()
        {
            ToolProfileParams p = base.GetProfileParams();
            p.PilotLength = this.DrillLength ?? 0.0;
            p.PilotDiameter = this.DrillDiameter ?? 0.0;
            p.Angle1 = this.TipAngle ?? 0.0;
            p.Angle3 = this.ShoulderAngle ?? 0.0;
            return p;
        }
    }
    #endregion
}
