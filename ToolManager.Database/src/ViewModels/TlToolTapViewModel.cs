/*
 * Adapts the threading view model to taps. Feed calculations treat the tap as a single flute that
 * advances one thread pitch per revolution, and the holemaking cycle values are exposed for
 * editing. The operation properties read and write the operation parameters cast as
 * TlHolemakingOpParams. They raise a notification and mark the tool dirty only when the value
 * changes. Canned cycle type, peck clear and chip break are updated only when a value is already
 * stored, while the pecks and the dwell accept any value and also mark the model dirty.
 */
using Prism.Events;

using ToolManager.Database.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using ToolManager.Database.Converters;
using MastercamExtensions.Localization;

namespace ToolManager.Database.ViewModels
{
    public class TlToolTapViewModel : TlToolThreadingViewModel
    {
        /// <summary>
        /// Forwards all dependencies to the threading base constructor.
        /// </summary>
        public TlToolTapViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent) : base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent)
        {
        }

        /// <summary>
        /// A single flute pairs with CalculateFpt returning the thread pitch, so the per-tooth and
        /// per-revolution advance are the same value.
        /// </summary>
        protected override int GetCalculationNumFlutes()
        {
            return 1;
        }

        /// <summary>
        /// The feed is spindle speed times thread pitch, taken as a magnitude. A metric pitch is
        /// converted to inches and the result scaled back by 25.4, so 500 rpm with a pitch of 1.5
        /// gives 500 × 0.05906 × 25.4 ≈ 750.
        /// </summary>
        protected override double CalculateFeedRate(double spindleSpeed, double fpt)
        {
            var threadPitch = IsMetric ? ThreadPitch / 25.4 : ThreadPitch;
            var feedRate = spindleSpeed * threadPitch;
            // A negative speed or pitch would give a negative feed, so the sign is dropped.
            if (feedRate < 0)
                feedRate *= -1;
            if (IsMetric)
                feedRate *= 25.4;
            return feedRate;
        }
        /// <summary>
        /// Returns the pitch without unit conversion, in the tool's own units.
        /// </summary>
        protected override double CalculateFpt()
        {
            return ThreadPitch;
        }
        #region Properties  -------------------------------------------

        #region View Properties --------------------------------------

        /// <summary>
        /// Gets or sets the type of the Tap's canned cycle.
        /// </summary>
        /// <value>The type of the canned cycle.</value>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Canned_Cycle_Type_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Canned_Cycle_Type_Desc))]
        [System.ComponentModel.TypeConverter(typeof(TMEnumToDescriptionConverter))]
        public CannedCycleTypeList CannedCycleType
        {
            // A null stored cycle type reads as the enum value 0.
            get => (CannedCycleTypeList)(HolemakingOpParams.CannedCycleType ?? 0);
            set
            {
                var curCannedCycleTypeNum = HolemakingOpParams.CannedCycleType;
                // Returns early when no type is stored, so this property can change an existing
                // cycle type but cannot set the first one.
                if (curCannedCycleTypeNum == null || curCannedCycleTypeNum == (int)value)
                    return;
                HolemakingOpParams.CannedCycleType = (int)value;
                RaisePropertyChanged(nameof(CannedCycleType));
                ToolIsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the peck clear.
        /// </summary>
        /// <value>The peck clear.</value>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck_Clear_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck_Clear_Desc))]
        public double PeckClear
        {
            get => HolemakingOpParams.PeckClear ?? 0;
            set
            {
                // As with CannedCycleType, an unset peck clear stays unset; only an existing value
                // is replaced.
                if (HolemakingOpParams.PeckClear != null && HolemakingOpParams.PeckClear != value)
                {
                    HolemakingOpParams.PeckClear = value;
                    RaisePropertyChanged(nameof(PeckClear));
                    ToolIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the chip break.
        /// </summary>
        /// <value>The chip break.</value>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Chip_Break_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Chip_Break_Desc))]
        public double ChipBreak
        {
            get => HolemakingOpParams.ChipBreak ?? 0;
            set
            {
                // Same rule as PeckClear: a null chip break is never written here.
                if (HolemakingOpParams.ChipBreak != null && HolemakingOpParams.ChipBreak != value)
                {
                    HolemakingOpParams.ChipBreak = value;
                    RaisePropertyChanged(nameof(ChipBreak));
                    ToolIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the peck1.
        /// </summary>
        /// <value>The peck1.</value>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck1_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck1_Desc))]
        public double Peck1
        {
            get => HolemakingOpParams.Peck1 ?? 0;
            set
            {
                // There is no null guard here, so an unset Peck1 is stored on its first
                // assignment, including 0.
                if (HolemakingOpParams.Peck1 != value)
                {
                    HolemakingOpParams.Peck1 = value;
                    RaisePropertyChanged(nameof(Peck1));
                    ToolIsDirty = true;
                    // Peck1, Peck2 and Dwell mark both the tool and the model dirty, unlike the
                    // other operation values in this class.
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the peck2.
        /// </summary>
        /// <value>The peck2.</value>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck2_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck2_Desc))]
        public double Peck2
        {
            get => HolemakingOpParams.Peck2 ?? 0;
            set
            {
                if (HolemakingOpParams.Peck2 != value)
                {
                    HolemakingOpParams.Peck2 = value;
                    RaisePropertyChanged(nameof(Peck2));
                    ToolIsDirty = true;
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the dwell.
        /// </summary>
        /// <value>The dwell.</value>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Dwell_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Dwell_Desc))]
        public double Dwell
        {
            get => HolemakingOpParams.Dwell ?? 0;
            set
            {
                if (HolemakingOpParams.Dwell != value)
                {
                    HolemakingOpParams.Dwell = value;
                    RaisePropertyChanged(nameof(Dwell));
                    ToolIsDirty = true;
                    ModelIsDirty = true;
                }
            }
        }
        #endregion // view properties

        #region Protected Properties

        /// <summary>
        /// The as-cast gives null when the operation parameters are not holemaking parameters, and
        /// every property above dereferences it, so a tap view model needs holemaking parameters.
        /// </summary>
        protected TlHolemakingOpParams HolemakingOpParams { get => OpParameters as TlHolemakingOpParams; }

        #endregion // protected properties
        #endregion // Properties and Fields
    }
}
