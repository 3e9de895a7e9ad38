/*
 * Runs the wizard page for chamfer mills, with the selected tool viewed as an endmill model. It
 * sets the page title. Edits go through the base validation, and a cutting-length edit then makes
 * sure the shoulder is at least as long as the cutting depth.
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
    public class ChamferMillPageViewModel : ToolWizardPageViewModel
    {
        public ChamferMillPageViewModel(
            IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader, IDefaultDatabaseManager defaultDatabaseManager, TlToolViewModel viewModel)
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingChfrMill_Label);
        }

        /// <summary>
        /// Returns null when the selected entity is not an endmill view model.
        /// </summary>
        public TlToolEndmillViewModel ChamferMillObject => EntitySelected as TlToolEndmillViewModel;

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            switch (fieldName)
            {
                case "CuttingLength":
                    // For example, a cutting depth of 0.5 with a shoulder of 0.4 raises the
                    // shoulder to 0.5, while a shoulder that is already longer is left as it is.
                    if (this.ChamferMillObject.CuttingDepth > this.ChamferMillObject.ShoulderLength)
                        this.ChamferMillObject.ShoulderLength = this.ChamferMillObject.CuttingDepth;
                    break;
                default:
                    break;
            }
        }
    }
}
