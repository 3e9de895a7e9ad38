/*
 * Page view model for the lens-barrel hybrid tool. The constructor sets a fixed page title and
 * builds a non-cutting geometry view model over the same tool. After the base validation, a
 * cut-length edit that leaves CuttingDepth deeper than ShoulderLength raises ShoulderLength to
 * match.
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
    public class LensBarrelHybridPageViewModel : ToolWizardPageViewModel
    {
        public LensBarrelHybridPageViewModel(
            IEventAggregator eventAggregator,
            IApplicationOptionsManager optionsManager,
            IToolProfileGenerator toolProfileGenerator,
            IMastercamToolProfileLoader mastercamToolProfileLoader,
            IDefaultDatabaseManager defaultDatabaseManager,
            TlToolViewModel viewModel
            )
            : base(eventAggregator, optionsManager, toolProfileGenerator, mastercamToolProfileLoader, defaultDatabaseManager, viewModel)
        {
            this.WizardPageTitle = string.Format(WizardStrings.ToolWizardTitle_Partial_Text, ToolTypePageViewXaml.WizardPageToolTypeGroupMillingLensBarrelForm_Label);
            this.NonCuttingGeometry = new NonCuttingGeomViewModel(viewModel);
        }

        public NonCuttingGeomViewModel NonCuttingGeometry { get; private set; }

        /// <summary>
        /// Same cast as the other barrel pages; it is null when the selected entity is not a
        /// TlToolBarrelMillViewModel, and the validation reads it without a check.
        /// </summary>
        protected TlToolBarrelMillViewModel LensBarrelHybridViewModel
        {
            get { return this.EntitySelected as TlToolBarrelMillViewModel; }
        }

        public override void ValidateEditFieldInput(string fieldName)
        {
            base.ValidateEditFieldInput(fieldName);

            // Shoulder length only grows. Unlike the lens-form and taper-form pages, this page
            // leaves BarrelLength untouched.
            if (fieldName == "CuttingLength" && LensBarrelHybridViewModel.CuttingDepth > LensBarrelHybridViewModel.ShoulderLength)
            {
                LensBarrelHybridViewModel.ShoulderLength = LensBarrelHybridViewModel.CuttingDepth;
            }
        } 
    }
}
