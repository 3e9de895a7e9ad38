/*
 * Page view model for the lens-form barrel mill. The constructor sets a fixed page title and wraps
 * the same tool in a non-cutting geometry view model. ValidateEditFieldInput runs the base rules
 * and then acts only on a cut-length edit. It keeps ShoulderLength at least CuttingDepth and sets
 * BarrelLength equal to CuttingDepth; no other field edit changes anything here.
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
    public class LensFormBarrelMillPageViewModel : ToolWizardPageViewModel
    {
        public LensFormBarrelMillPageViewModel(
            IEventAggregator eventAggregator,
            IApplicationOptionsManager optionsManager,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            TlToolViewModel viewModel
            ) 
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingLensFormBarrelMill_Label);
            this.NonCuttingGeometry = new NonCuttingGeomViewModel(viewModel);
        }

        public NonCuttingGeomViewModel NonCuttingGeometry { get; private set; }

        /// <summary>
        /// Returns null when the page's entity is not a TlToolBarrelMillViewModel; the validation
        /// relies on the page being built for such a tool.
        /// </summary>
        protected TlToolBarrelMillViewModel LensFormBarrelMillViewModel
        {
            get { return this.EntitySelected as TlToolBarrelMillViewModel; }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            // Ensure the LengthOfCut is the full length of the cut.
            if (fieldName == "CuttingLength")
            {
                // The shoulder is only raised, never lowered. Example: depth 12 with shoulder 10
                // sets the shoulder to 12, while depth 8 leaves it at 10.
                if (LensFormBarrelMillViewModel.CuttingDepth > LensFormBarrelMillViewModel.ShoulderLength)
                {
                    LensFormBarrelMillViewModel.ShoulderLength = LensFormBarrelMillViewModel.CuttingDepth;
                }

                // Ensure the barrel length is also the full length of the cut.
                LensFormBarrelMillViewModel.BarrelLength = LensFormBarrelMillViewModel.CuttingDepth;
            }
        }
    }
}
