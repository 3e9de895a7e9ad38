/*
 * Exposes the milling operation parameters of a thread-mill tool as editable properties, with
 * localized category, name and description attributes for display. Each property reads from and
 * writes to the milling parameter object obtained by casting the inherited OpParameters, so edits
 * go straight into that shared object. Getters turn unset nullable values into false or zero.
 * Setters act only when the new value differs from the stored one: they raise a property-changed
 * notification and set ToolIsDirty. The four step values also reject negative input, yet still
 * mark the tool dirty.
 */
using System.Xml.Serialization;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Localization;
using Prism.Events;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
    #region Mill Threading

    public class TlToolThreadMillViewModel : TlToolThreadingViewModel
    {
        public TlToolThreadMillViewModel(IApplicationOptionsManager optionsManager,
            IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager,
            TlAssemblyItem ent) : base(optionsManager, eventAggregator,catalogDataEditor, catalogDataManager, ent)
        {
        }

        #region Operational Parameters

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Finish_Tool_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Finish_Desc))]
        public bool IsFinish
        {
            // An unset flag reads as false, so the grid never sees a null.
            get => MillingOpParameters.IsFinish ?? false;
            set
            {
                // The comparison is against the nullable stored value, so while it is null even
                // assigning false counts as a change: it stores false, notifies and marks the tool
                // dirty.
                if (MillingOpParameters.IsFinish != value)
                {
                    MillingOpParameters.IsFinish = value;
                    RaisePropertyChanged();
                    // Dirty is set after the notification and only when the stored flag actually
                    // changed.
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Rough_Tool_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Rough_Desc))]
        public bool IsRough
        {
            get => MillingOpParameters.IsRough ?? false;
            set
            {
                if (MillingOpParameters.IsRough != value)
                {
                    MillingOpParameters.IsRough = value;
                    RaisePropertyChanged();
                    ToolIsDirty = true;
                }
            }
        }


        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Rough_XY_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Rough_XY_Desc))]
        public double StepoverRoughXY
        {
            // Unset step values read as 0.
            get => MillingOpParameters.StepoverRoughXY ?? 0;
            set
            {
                if (MillingOpParameters.StepoverRoughXY != value)
                {
                    // Negative input is discarded: with 0.5 stored, assigning -1 leaves 0.5 in
                    // place and raises no notification.
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverRoughXY = value;
                        RaisePropertyChanged();
                    }

                    // This sits outside the range check, so a rejected negative value still marks
                    // the tool dirty.
                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Rough_Z_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Rough_Z_Desc))]
        public double StepoverRoughZ
        {
            // Shown with the Z step-down labels, this follows the same non-negative rule as the XY
            // value.
            get => MillingOpParameters.StepoverRoughZ ?? 0;
            set
            {
                if (MillingOpParameters.StepoverRoughZ != value)
                {
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverRoughZ = value;
                        RaisePropertyChanged();
                    }

                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Finish_XY_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepover_Finish_XY_Desc))]
        public double StepoverFinishXY
        {
            get => MillingOpParameters.StepoverFinishXY ?? 0;
            set
            {
                // While unset, assigning 0 passes this check because null differs from 0, which
                // makes the 0 explicit in the stored parameters.
                if (MillingOpParameters.StepoverFinishXY != value)
                {
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverFinishXY = value;
                        RaisePropertyChanged();
                    }

                    ToolIsDirty = true;
                }
            }
        }

        [LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Operation_Category))]
        [LocalizedDisplayName(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Finish_Z_Name))]
        [LocalizedDescription(typeof(TlOpParameterStrings), nameof(TlOpParameterStrings.Stepdown_Finish_Z_Desc))]
        public double StepoverFinishZ
        {
            get => MillingOpParameters.StepoverFinishZ ?? 0;
            set
            {
                if (MillingOpParameters.StepoverFinishZ != value)
                {
                    if (value >= 0)
                    {
                        MillingOpParameters.StepoverFinishZ = value;
                        RaisePropertyChanged();
                    }

                    ToolIsDirty = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// The as cast yields null when OpParameters is not milling parameters, and every property
        /// above dereferences the result, so this view model relies on the tool carrying milling
        /// parameters.
        /// </summary>
        protected TlMillingOpParams MillingOpParameters => OpParameters as TlMillingOpParams;
    }

    #endregion
}
