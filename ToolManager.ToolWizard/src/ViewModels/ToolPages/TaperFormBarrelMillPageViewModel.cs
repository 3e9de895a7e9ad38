/*
 * Page view model for the taper-form barrel mill. The constructor sets a fixed page title and
 * builds a non-cutting geometry view model over the same tool. After the base validation, a
 * cut-length edit makes sure the shoulder is at least as long as the cut. It then copies
 * CuttingDepth into BarrelLength. Other field edits get only the base rules.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Prism.Events;
using ToolManager.Database.Services;
using ToolManager.Database.ViewModels;
using ToolManager.Database.ProfileUtilities;
using ToolManager.ToolWizard.Views.ToolPages;
using ToolManager.ToolWizard.Views;
using ToolManager.ToolWizard.Helpers;

namespace ToolManager.ToolWizard.ViewModels.ToolPages
{
    public class TaperFormBarrelMillPageViewModel : ToolWizardPageViewModel
    {
        public TaperFormBarrelMillPageViewModel(
            IEventAggregator eventAggregator,
            IApplicationOptionsManager optionsManager,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            TlToolViewModel viewModel
            )
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingTaperFormBarrelMill_Label);
            this.NonCuttingGeometry = new NonCuttingGeomViewModel(viewModel);
        }

        public NonCuttingGeomViewModel NonCuttingGeometry { get; private set; }

        /// <summary>
        /// Null when the page's entity is not a TlToolBarrelMillViewModel; the validation reads it
        /// directly and so needs the page to be built for a barrel-mill tool.
        /// </summary>
        protected TlToolBarrelMillViewModel TaperFormBarrelMillViewModel
        {
            get { return this.EntitySelected as TlToolBarrelMillViewModel; }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            // Ensure the LengthOfCut is the full length of the cut.
            if (fieldName == "CuttingLength")
            {
                // A deeper cut raises the shoulder, but a shallower cut never lowers it. Example:
                // depth 15 over shoulder 12 gives shoulder 15; depth 9 keeps 12.
                if (TaperFormBarrelMillViewModel.CuttingDepth > TaperFormBarrelMillViewModel.ShoulderLength)
                {
                    TaperFormBarrelMillViewModel.ShoulderLength = TaperFormBarrelMillViewModel.CuttingDepth;
                }

                // Ensure the barrel length is also the full length of the cut.
                TaperFormBarrelMillViewModel.BarrelLength = TaperFormBarrelMillViewModel.CuttingDepth;
            }
        }
    }
}
