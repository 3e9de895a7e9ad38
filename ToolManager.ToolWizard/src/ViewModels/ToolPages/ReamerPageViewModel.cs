/*
 * Reamer wizard page: after the base check of each edited field, a cutting diameter edit copies
 * the reamer's overall diameter into its shoulder and arbor diameters while a tool is being
 * created, until the shank diameter has been edited once. The arborModified flag holds that state
 * for the life of the page, and a cutting length edit hands off to
 * KeepShoulderLengthAtCuttingDepth.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Services;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    /// <summary>
    /// Wizard page for reamers; like the drills, shoulder and arbor diameters follow the cutting
    /// diameter until the shank is edited.
    /// </summary>
    public class ReamerPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// Set by the first shank diameter edit and never cleared here, so later cutting diameter
        /// edits leave the shoulder and arbor alone.
        /// </summary>
        private bool arborModified;

        public ReamerPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingReamer_Label);
            this.arborModified = false;
        }

        /// <summary>
        /// Null when the selected entity is not a reamer view model.
        /// </summary>
        public TlToolReamerViewModel ReamerObject => EntitySelected as TlToolReamerViewModel;

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingDiameter":
                    // Editing an existing tool never rewrites its shoulder or arbor.
                    if (!arborModified && IsCreating)
                    {
                        this.ReamerObject.ShoulderDiameter = this.ReamerObject.OverallDiameter;
                        this.ReamerObject.ArborDiameter = this.ReamerObject.OverallDiameter;
                    }
                    break;
                case "ShankDiameter":
                    arborModified = true;
                    break;
                case "CuttingLength":
                    this.KeepShoulderLengthAtCuttingDepth();
                    break;
                default:
                    break;
            }
        }
    }
}
