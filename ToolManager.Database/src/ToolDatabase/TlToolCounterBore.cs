/*
 * Defines the counterbore tool entity, a TlToolDrill subtype mapped to the ToolDatabaseModel
 * entity TlToolCounterBore, which adds a nullable pilot length and pilot diameter. Both setters
 * report changes to Entity Framework change tracking. The constructors give zeroed pilot values, a
 * metric or imperial preset that overwrites the drill base preset, or a copy of another
 * counterbore. DeepCopy, CopyFrom and GetProfileParams extend the matching base behavior with
 * these two values.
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
    [EdmEntityTypeAttribute(NamespaceName = "ToolDatabaseModel", Name = "TlToolCounterBore")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class TlToolCounterBore : TlToolDrill
    {
        #region Factory Method

        /// <summary>
        /// Create a new TlToolCounterBore object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="machineSideConnectionID">Initial value of the MachineSideConnectionID property.</param>
        /// <param name="workpieceSideConnectionMapID">Initial value of the WorkpieceSideConnectionMapID property.</param>
        /// <param name="tlGraphicsFileCollectionID">Initial value of the TlGraphicsFileCollectionID property.</param>
        /// <param name="tlAccessoryCollectionID">Initial value of the TlAccessoryCollectionID property.</param>
        public static TlToolCounterBore CreateTlToolCounterBore(global::System.Guid id, global::System.Guid machineSideConnectionID, global::System.Guid workpieceSideConnectionMapID, global::System.Guid tlGraphicsFileCollectionID, global::System.Guid tlAccessoryCollectionID)
        {
            // The parameterless constructor runs first, which sets both pilot values to 0.0, and
            // then the required keys are assigned from the arguments.
            TlToolCounterBore tlToolCounterBore = new TlToolCounterBore();
            tlToolCounterBore.ID = id;
            tlToolCounterBore.MachineSideConnectionID = machineSideConnectionID;
            tlToolCounterBore.WorkpieceSideConnectionMapID = workpieceSideConnectionMapID;
            tlToolCounterBore.TlGraphicsFileCollectionID = tlGraphicsFileCollectionID;
            tlToolCounterBore.TlAccessoryCollectionID = tlAccessoryCollectionID;
            return tlToolCounterBore;
        }
        #endregion

        #region Properties 

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> PilotLength
        {
            get
            {
                return _PilotLength;
            }
            // The Changing hook and ReportPropertyChanging run before the stored value changes,
            // and ReportPropertyChanged and the Changed hook run after it. The change is reported
            // even when the new value equals the old one.
            set
            {
                OnPilotLengthChanging(value);
                ReportPropertyChanging("PilotLength");
                _PilotLength = StructuralObject.SetValidValue(value, "PilotLength");
                ReportPropertyChanged("PilotLength");
                OnPilotLengthChanged();
            }
        }
        private Nullable<double> _PilotLength;
        partial void OnPilotLengthChanging(Nullable<double> value);
        partial void OnPilotLengthChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> PilotDiameter
        {
            get
            {
                return _PilotDiameter;
            }
            set
            {
                OnPilotDiameterChanging(value);
                ReportPropertyChanging("PilotDiameter");
                _PilotDiameter = StructuralObject.SetValidValue(value, "PilotDiameter");
                ReportPropertyChanged("PilotDiameter");
                OnPilotDiameterChanged();
            }
        }
        private Nullable<double> _PilotDiameter;
        partial void OnPilotDiameterChanging(Nullable<double> value);
        partial void OnPilotDiameterChanged();
        #endregion
        /// <summary>
        /// The base drill constructor runs first, and then both pilot values are set to 0.0 so they
        /// do not stay null.
        /// </summary>
        public TlToolCounterBore() : base()
        {
            PilotDiameter = 0.0;
            PilotLength = 0.0;
        }
        public TlToolCounterBore(TlToolCounterBore tool) : base(tool)
        {
            PilotDiameter = tool.PilotDiameter;
            PilotLength = tool.PilotLength;
        }
        /// <summary>
        /// Replaces the drill base preset with counterbore values chosen by the metric flag. For
        /// example, OverallDiameter and ShoulderDiameter are both 25.0 when metric is true and
        /// 0.781 when it is false.
        /// </summary>
        public TlToolCounterBore(ToolTypeList type, bool metric) : base(type, metric)
        { 
            OverallLength = metric ? 100.0 : 5.0;
            ShoulderLength = metric ? 24.0 : 1.5;
            CuttingDepth = metric ? 18.0 : 1.0;
            OverallDiameter = metric ? 25.0 : 0.781;
            ArborDiameter = metric ? 12.0 : 0.5;
            FluteCount = 4;
            ShoulderDiameter = metric ? 25.0 : 0.781;
            // Both ShoulderAngle and TipAngle are set to 180.
            ShoulderAngle = 180;
            TipAngle = 180;
            PilotDiameter = metric ? 6.0 : 0.25;
            PilotLength = metric ? 6.0 : 0.25;
            NeckDiameter = metric ? 12.0 : 0.5;
        }
        /// <summary>
        /// Builds a new instance through the copy constructor, so the base fields are copied as
        /// well as the pilot values.
        /// </summary>
        public override TlAssemblyItem DeepCopy()
        {
            return new TlToolCounterBore(this);

        }
        /// <summary>
        /// Only a source that is itself a TlToolCounterBore gives up its pilot values; any other
        /// item type has only its base fields copied.
        /// </summary>
        public override void CopyFrom(TlAssemblyItem item)
        {
            base.CopyFrom(item);
            TlToolCounterBore p = item as TlToolCounterBore;
            if (p != null)
            {
                PilotDiameter = p.PilotDiameter;
                PilotLength = p.PilotLength;
            }
        }

        /// <summary>
        /// These values fill the profile's own pilot fields directly, with nulls turned into 0.0.
        /// All other fields come from the base profile.
        /// </summary>
        public override ToolProfileParams GetProfileParams()
        {
            ToolProfileParams p = base.GetProfileParams();
            p.PilotDiameter = this.PilotDiameter ?? 0.0;
            p.PilotLength = this.PilotLength ?? 0.0;
            return p;
        }

        }
        #endregion
}
