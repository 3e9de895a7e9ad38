/*
 * Defines a wizard page for counterbores that builds its title from the holemaking counterbore
 * label and, once the base class has validated an edited field, raises the shoulder length when a
 * new cutting depth exceeds it. The tool is read by casting the base class's selected entity to a
 * drill view model; a different entity type makes that cast yield null.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Helpers;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Views.ToolPages;

using ToolManager.Database.Services;

using ToolManagerResx = ToolManager.Database.Resources.Resources;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    /// <summary>
    /// Wizard page for counterbores; the tool is held as a drill view model.
    /// </summary>
    public class CounterborePageViewModel : ToolWizardPageViewModel    
    {
        /// <summary>
        /// Hands every service and the tool view model to the base class, with the event aggregator
        /// and options manager reordered to fit the base signature.
        /// </summary>
        public CounterborePageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCBore_Label);
        }

        /// <summary>
        /// Recomputed on each read, so it follows the entity the base class currently has selected.
        /// </summary>
        public TlToolDrillViewModel DrillObject => EntitySelected as TlToolDrillViewModel;

        public override void ValidateEditFieldInput(string fieldName)
        {
            // Base validation runs first; the switch below only adds this page's adjustment.
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingLength":
                    // Raises the shoulder length only when the cutting depth exceeds it; a shorter
                    // depth leaves the shoulder as it is.
                    if (this.DrillObject.CuttingDepth > this.DrillObject.ShoulderLength)
                        this.DrillObject.ShoulderLength = this.DrillObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }
    }
}
