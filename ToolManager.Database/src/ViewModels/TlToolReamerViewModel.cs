/*
 * Exposes a reamer tool and its holemaking operation parameters as localized properties for a
 * property grid, built on the shared tool view model. Each getter reads a nullable value from the
 * reamer model or the holemaking parameter object and reports 0 when it is null. Each setter
 * writes only on a change, raises a property-changed notification and marks the tool, the model or
 * both as dirty. The two update overrides let the base class apply new dimensions first, then set
 * the chamfer length through the ChamferLength setter, so it goes through the same change check,
 * notification and dirty flags.
 */
namespace ToolManager.Database.ViewModels
{
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using Prism.Events;
    using Services.CatalogDataEditor;
    using Services.CatalogDataManager;
    using ToolDatabase;
    using MastercamExtensions.Localization;
    using ProfileUtilities;
    using Resources;
    using System;
    using System.ComponentModel;
    using Converters;

    /// <summary>
    /// Reamer tool specialized view model.
    /// </summary>
    public class TlToolReamerViewModel : TlToolViewModel
    {
        #region  Constructors

        /// <summary>
        /// Adds no state of its own; the services and the assembly item all go straight to the
        /// base. The casts in ToolReamerModelObject and HolemakingOpParams rely on the base holding
        /// a TlToolReamer and a TlHolemakingOpParams for this item.
        /// </summary>
        public TlToolReamerViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent)
            : base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent) { }

        #endregion
        
        #region  "Geometry Category" Properties

        /// <summary>
        /// Browsable(false) keeps TipAngle out of a standard property grid, while
        /// EditorBrowsable(Always) leaves it visible to code editors; ChamferLength is marked the
        /// same way.
        /// </summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
        [LocalizedDisplayName(typeof(TlToolReamerViewModelStrings), nameof(TlToolReamerViewModelStrings.Tip_Angle_Name))]
        [LocalizedDescription(typeof(TlToolReamerViewModelStrings), nameof(TlToolReamerViewModelStrings.Tip_Angle_Reamer_Desc))]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public double TipAngle
        {
            get => ToolReamerModelObject.TipAngle ?? 0;
            set
            {
                // Only a tip angle that is already stored can be replaced: when the stored value
                // is null the write is dropped and the getter keeps returning 0. A change marks
                // only the model dirty, not the tool.
                if (ToolReamerModelObject.TipAngle.HasValue && ToolReamerModelObject.TipAngle != value)
                {
                    ToolReamerModelObject.TipAngle = value;
                    RaisePropertyChanged(nameof(TipAngle));
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>
        /// The display name and description come from the endmill string table, not the reamer one.
        /// </summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
        [LocalizedDisplayName(typeof(TlToolEndmillViewModelStrings), nameof(TlToolEndmillViewModelStrings.Chamfer_Length_Name))]
        [LocalizedDescription(typeof(TlToolEndmillViewModelStrings), nameof(TlToolEndmillViewModelStrings.Chamfer_Length_Desc))]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public double ChamferLength
        {
            get => ToolReamerModelObject.ChamferLength ?? 0.0;
            set
            {
                // A null stored chamfer never equals a double, so the first write is always
                // stored. For example, stored null with a value of 0 still writes 0 and sets both
                // dirty flags, even though the getter already showed 0.
                if (ToolReamerModelObject.ChamferLength != value)
                {
                    ToolReamerModelObject.ChamferLength = value;
                    RaisePropertyChanged(nameof(ChamferLength));
                    ToolIsDirty = true;
                    ModelIsDirty = true;
                }
            }
        }
        #endregion

        #region "Operation Category" Properties

        /// <summary>Canned Cycle Type</summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Canned_Cycle_Type_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Canned_Cycle_Type_Desc))]
        [TypeConverter(typeof(TMEnumToDescriptionConverter))]
        public CannedCycleTypeList CannedCycleType
        {
            // A null stored cycle type reads as the enum member with value 0; a stored int that
            // matches no member is cast through unchanged.
            get => (CannedCycleTypeList)(HolemakingOpParams.CannedCycleType ?? 0);
            set
            {
                int enumVal = (int)value;
                // The comparison is done on the int form, and a null stored type takes the first
                // write. A change marks only the tool dirty, not the model.
                if (HolemakingOpParams.CannedCycleType != enumVal)
                {
                    HolemakingOpParams.CannedCycleType = enumVal;
                    RaisePropertyChanged(nameof(CannedCycleType));
                    ToolIsDirty = true;
                }
            }
        }

        /// <summary>Peck Clear Height</summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck_Clear_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck_Clear_Desc))]
        public double PeckClear
        {
            get => HolemakingOpParams.PeckClear ?? 0.0;
            set
            {
                // A stored null never equals a double, so a null peck clear takes the first write.
                if (HolemakingOpParams.PeckClear != value)
                {
                    HolemakingOpParams.PeckClear = value;
                    RaisePropertyChanged(nameof(PeckClear));
                    ToolIsDirty = true;
                }
            }
        }

        /// <summary>Chip Break Height</summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Chip_Break_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Chip_Break_Desc))]
        public double ChipBreak
        {
            get => HolemakingOpParams.ChipBreak ?? 0.0;
            set
            {
                // A null chip break height takes the first write, the same way as PeckClear.
                if (HolemakingOpParams.ChipBreak != value)
                {
                    HolemakingOpParams.ChipBreak = value;
                    RaisePropertyChanged(nameof(ChipBreak));
                    ToolIsDirty = true;
                }
            }
        }

        /// <summary>First peck height</summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck1_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck1_Desc))]
        public double Peck1
        {
            get => HolemakingOpParams.Peck1 ?? 0.0;
            set
            {
                // As with PeckClear and ChipBreak, a null Peck1 still takes the write; here both
                // dirty flags are set.
                if (HolemakingOpParams.Peck1 != value)
                {
                    HolemakingOpParams.Peck1 = value;
                    RaisePropertyChanged(nameof(Peck1));
                    ToolIsDirty = true;
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>Second peck height</summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck2_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Peck2_Desc))]
        public double Peck2
        {
            get => HolemakingOpParams.Peck2 ?? 0.0;
            set
            {
                // Peck2 follows the Peck1 pattern: a null stored value takes the first write, and
                // a change sets both dirty flags.
                if (HolemakingOpParams.Peck2 != value)
                {
                    HolemakingOpParams.Peck2 = value;
                    RaisePropertyChanged(nameof(Peck2));
                    ToolIsDirty = true;
                    ModelIsDirty = true;
                }
            }
        }

        /// <summary>Dwell at Hole Depth</summary>
        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Dwell_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Dwell_Desc))]
        public double Dwell
        {
            get => HolemakingOpParams.Dwell ?? 0.0;
            set
            {
                // Dwell behaves the same as Peck2, including setting both dirty flags.
                if (HolemakingOpParams.Dwell != value)
                {
                    HolemakingOpParams.Dwell = value;
                    RaisePropertyChanged(nameof(Dwell));
                    ToolIsDirty = true;
                    ModelIsDirty = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// The as-cast yields null when ModelObject is not a TlToolReamer, and every reamer
        /// property that reads through it then throws NullReferenceException.
        /// </summary>
        protected TlToolReamer ToolReamerModelObject => ModelObject as TlToolReamer;

        /// <summary>
        /// The same applies here: if OpParameters is not a TlHolemakingOpParams, every operation
        /// property getter and setter throws NullReferenceException.
        /// </summary>
        protected TlHolemakingOpParams HolemakingOpParams => OpParameters as TlHolemakingOpParams;

        protected override void DoUpdateValuesFromBoundingBox(double diameter, double length, double cutDiameter, double cutLength)
        {
            // The incoming diameter is discarded: cutDiameter is passed in both diameter
            // positions, so the base receives the cut diameter wherever it would take the overall
            // one.
            base.DoUpdateValuesFromBoundingBox(cutDiameter, length, cutDiameter, cutLength);
            // This runs after the base call and reads OverallDiameter as it stands then. For
            // example, an OverallDiameter of 10 gives 1.25 before rounding. Assigning through the
            // property raises the notification and sets both dirty flags whenever the rounded
            // result differs from the stored value.
            ChamferLength = GetRoundedValue(OverallDiameter / 8.0, false);
        }

        protected override void DoUpdateValuesFromProfileParams(ToolProfileParams profileParams)
        {
            base.DoUpdateValuesFromProfileParams(profileParams);
            // Takes the profile's first chamfer length after the base update. GetRoundedValue is
            // called with true here and with false in the bounding-box path.
            ChamferLength = GetRoundedValue(profileParams.ChamferLength1, true);
        }
    }
}
