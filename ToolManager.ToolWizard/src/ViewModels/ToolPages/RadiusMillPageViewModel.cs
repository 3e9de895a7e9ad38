/*
 * Builds the wizard page for radius mills: it sets the page title and, after the shared
 * validation, calls an inherited shoulder-length helper whenever the cutting length is edited.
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
    /// Wizard page for radius (corner rounding) mills; the rounding radius is the endmill's corner
    /// radius.
    /// </summary>
    public class RadiusMillPageViewModel : ToolWizardPageViewModel
    {
        /// <summary>
        /// The base constructor receives the event aggregator first and the options manager second,
        /// unlike this parameter list.
        /// </summary>
        public RadiusMillPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            // The radius mill label fills the placeholder of the shared partial title format.
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingRadMill_Label);
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            // The shared checks must finish before the cutting-length step below reads the value.
            base.ValidateEditFieldInput(fieldName);

            if (fieldName == "CuttingLength")
            {
                this.KeepShoulderLengthAtCuttingDepth();
            }
        }
    }
}
