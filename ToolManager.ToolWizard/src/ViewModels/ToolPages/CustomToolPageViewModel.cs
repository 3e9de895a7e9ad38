/*
 * Runs the wizard page for custom tools and works on the selected entity through the general tool
 * view model. It sets the page title and relies on the base page for validation. Its only addition
 * is that a cutting-length edit raises the shoulder length whenever it would be shorter than the
 * cutting depth.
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

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class CustomToolPageViewModel : ToolWizardPageViewModel
    {
        public CustomToolPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupHolemakingCustom_Label);
        }

        /// <summary>
        /// The cast targets the general tool view model, not a type-specific subclass.
        /// </summary>
        public TlToolViewModel MillToolObject => EntitySelected as TlToolViewModel;

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingLength":
                    // For example, a depth of 2.0 with a shoulder of 1.5 sets the shoulder to 2.0,
                    // while equal or longer shoulders stay as they are.
                    if (this.MillToolObject.CuttingDepth > this.MillToolObject.ShoulderLength)
                        this.MillToolObject.ShoulderLength = this.MillToolObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }
    }
}
