/*
 * Sets up the live-center wizard's two pages from either create or edit parameters.
 * InitializePageViewModels picks a path by parameter type. The create path starts from the default
 * holder for the chosen unit system and applies the default tool number, offset number and name.
 * The edit path uses the holder passed in. Both paths set the title and IsCreating, then share one
 * method that wraps the holder in a view model and builds the geometry page and the properties
 * page around that same view model.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;
using ToolManager.Database;
using ToolManager.Database.Resources;
using ToolManager.Database.Services;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.Models;
using ToolManager.ToolWizard.Services;
using ToolManager.ToolWizard.ViewModels.LiveCenterPages;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.ViewModels
{
    /// <summary>
    /// View model for the Live Center wizard.
    /// </summary>
    public class LiveCenterWizardViewModel : WizardViewModel
    {
        private readonly IToolWizardPageFactory toolWizardPageFactory;

        private readonly IAssemblyItemViewModelFactory viewModelFactory;

        private readonly IApplicationOptionsManager applicationOptions;

        private readonly ICatalogDataManager catalogDataManager;

        private readonly ICatalogDataEditor catalogDataEditor;

        private readonly IDefaultDatabaseManager defaultDatabaseManager;

        private LiveCenterDefinePageViewModel defineGeometryPage;

        private LiveCenterPropertyPageViewModel propertiesPage;

        public LiveCenterWizardViewModel(IHelpBrowser helpBrowser,
            IApplicationOptionsManager applicationOptions,
            ICatalogDataManager catalogDataManager,
            ICatalogDataEditor catalogDataEditor,
            IDefaultDatabaseManager defaultDatabaseManager,
            IToolWizardPageFactory toolWizardPageFactory,
            IAssemblyItemViewModelFactory viewModelFactory)
            : base(helpBrowser)
        {
            this.HelpTopicId = ToolManagerHelpTopicIds.LatheCenterWizard;
            this.toolWizardPageFactory = toolWizardPageFactory;
            this.viewModelFactory = viewModelFactory;
            this.applicationOptions = applicationOptions;
            this.catalogDataManager = catalogDataManager;
            this.catalogDataEditor = catalogDataEditor;
            this.defaultDatabaseManager = defaultDatabaseManager;
        }

        /// <summary>
        /// The setter raises a change notification so views bound to the page pick up the new
        /// instance.
        /// </summary>
        public LiveCenterDefinePageViewModel DefineGeometryPage
        {
            get { return this.defineGeometryPage; }
            set
            {
                this.defineGeometryPage = value;
                this.RaisePropertyChanged("DefineGeometryPage");
            }
        }

        public LiveCenterPropertyPageViewModel PropertiesPage
        {
            get { return this.propertiesPage; }
            set
            {
                this.propertiesPage = value;
                this.RaisePropertyChanged("PropertiesPage");
            }
        }

        public void InitializePageViewModels(LiveCenterWizardParameters parameters)
        {
            // Edit is tested first; parameters of any other type leave both pages unset.
            if (parameters is EditLiveCenterWizardParameters)
            {
                this.DoInitializePageViewModels((EditLiveCenterWizardParameters)parameters);
            }
            else if (parameters is CreateLiveCenterWizardParameters)
            {
                this.DoInitializePageViewModels((CreateLiveCenterWizardParameters)parameters);
            }
        }

        private void DoInitializePageViewModels(CreateLiveCenterWizardParameters parameters)
        {

            if (parameters.IsReadOnly)
            {
                // In read-only mode the normal title is wrapped in the read-only format string.
                this.WizardTitle = string.Format(WizardStrings.WizardTitle_ReadOnlyFormat_Text, WizardStrings.LiveCenterWizardTitle_Text);
            }
            else
            {
                this.WizardTitle = WizardStrings.LiveCenterWizardTitle_Text;
            }


            // MetricMode chooses the metric or inch default; its tool number, offset number and
            // name are then overwritten with the caller's values.
            TlHolderLatheLiveCenter defaultHolder =
                this.defaultDatabaseManager.GetDefaultHolderLatheLiveCenter(parameters.MetricMode) as TlHolderLatheLiveCenter;

            defaultHolder.ToolNumber = parameters.ToolNumberDefault;
            defaultHolder.ToolOffsetNumber = parameters.ToolOffsetNumberDefault;
            defaultHolder.Name = parameters.Name;
            // Must be set before the shared setup, which passes it on to both pages.
            this.IsCreating = true;

            this.DoInitializePageViewModels(defaultHolder, parameters.IsReadOnly, parameters.AddToLengthOffsetValue);
        }

        private void DoInitializePageViewModels(EditLiveCenterWizardParameters parameters)
        {
            if (parameters.IsReadOnly)
            {
                this.WizardTitle = string.Format(WizardStrings.WizardTitle_ReadOnlyFormat_Text, WizardStrings.EditLiveCenterWizardTitle_Text);
            }
            else
            {
                this.WizardTitle = WizardStrings.EditLiveCenterWizardTitle_Text;
            }

            this.IsCreating = false;

            this.DoInitializePageViewModels(parameters.LiveCenterToEdit, parameters.IsReadOnly, parameters.AddToLengthOffsetValue);
        }

        private void DoInitializePageViewModels(TlHolderLatheLiveCenter holderModel, bool readOnly, int addToOffsetValue)
        {
            // Both pages receive this single view model, so edits on either page apply to the same
            // holder.
            var viewModel = viewModelFactory.GenerateViewModel(holderModel) as TlHolderLatheLiveCenterViewModel;
            
            if (viewModel.Name != string.Empty)
            {
                viewModel.Name = viewModel.Name;
            }

            this.DefineGeometryPage = this.toolWizardPageFactory.GenerateLiveCenterWizardPageViewModel(viewModel);
            this.DefineGeometryPage.IsCreating = IsCreating;
            this.DefineGeometryPage.IsReadOnly = readOnly;

            // IsCreating chooses the create or edit title and whether the name is generated;
            // addToOffsetValue sets the gap between tool number and offset number.
            this.PropertiesPage = new LiveCenterPropertyPageViewModel(
                this.applicationOptions, 
                this.HelpBrowser, 
                this.catalogDataManager, 
                catalogDataEditor, 
                viewModel,
                IsCreating,
                addToOffsetValue);

            this.PropertiesPage.IsReadOnly = readOnly;
        }
    }
}
