/*
 * Sets up the holder wizard from its parameters. The runtime type of the parameters picks a create
 * or an edit path. Each path sets WizardTitle, wrapped in the read-only format when IsReadOnly is
 * true, and sets IsCreating; both paths then meet in one builder that creates the geometry and
 * properties pages around a single TlHolderViewModel generated from the holder entity. The page
 * properties stay null until InitializePageViewModels has run, and on the create path they stay
 * null when no usable default holder is found.
 */
namespace ToolManager.ToolWizard.ViewModels
{
    #region Uses

    using System;

    using ToolManager.Database.Services.CatalogDataEditor;
    using ToolManager.Database.Services.CatalogDataManager;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Database.ViewModels;
    using ToolManager.Database.Services;
    using ToolManager.Database.Resources;
    using ToolManager.ToolWizard.Models;
    using ToolManager.ToolWizard.Views;
    using ToolManager.ToolWizard.Services;
    using ToolManager.ToolWizard.ViewModels.HolderPages;

    using MastercamExtensions.Infrastructure;
    using MastercamExtensions.Infrastructure.Services;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using MastercamExtensions.Infrastructure.Services.Help;
    #endregion

    /// <summary>
    /// Holder wizard shell. It works out the title and whether a holder is being created or edited,
    /// then builds the geometry and properties pages.
    /// </summary>
    public class HolderWizardViewModel : WizardViewModel
    {
        #region Fields

        /// <summary>
        /// This field and the two catalog services below are used only to construct
        /// HolderPropertyPageViewModel.
        /// </summary>
        private readonly IApplicationOptionsManager applicationOptions;
        private readonly ICatalogDataManager catalogDataManager;
        private readonly ICatalogDataEditor catalogDataEditor;
        /// <summary>
        /// Used only on the create path, to fetch the default holder for the parameters' unit mode.
        /// </summary>
        private readonly IDefaultDatabaseManager defaultDatabaseManager;
        private readonly IToolWizardPageFactory toolWizardPageFactory;
        /// <summary>
        /// Turns the TlHolder entity into the view model shared by both pages.
        /// </summary>
        private readonly IAssemblyItemViewModelFactory viewModelFactory;

        #endregion

        #region Constructors and Destructors

        public HolderWizardViewModel(
            IHelpBrowser helpBrowser,
            IApplicationOptionsManager applicationOptions,
            ICatalogDataManager catalogDataManager,
            ICatalogDataEditor catalogDataEditor,
            IDefaultDatabaseManager defaultDatabaseManager,
            IToolWizardPageFactory toolWizardPageFactory,
            IMessageBoxService messageBoxService,
            IAssemblyItemViewModelFactory viewModelFactory)
            : base(helpBrowser)
        {
            // Fixed for every holder wizard, whichever path InitializePageViewModels later takes.
            this.HelpTopicId = ToolManagerHelpTopicIds.HolderWizard;
            this.applicationOptions = applicationOptions;
            this.catalogDataManager = catalogDataManager;
            this.catalogDataEditor = catalogDataEditor;
            this.defaultDatabaseManager = defaultDatabaseManager;
            this.MessageBoxService = messageBoxService;
            this.toolWizardPageFactory = toolWizardPageFactory;
            this.viewModelFactory = viewModelFactory;
        }
        #endregion

        #region Properties
        private HolderDefinePageViewModel defineGeometryPage;
        /// <summary>
        /// The setter raises DefineGeometryPage with no equality check, so assigning the same page
        /// again still notifies bindings.
        /// </summary>
        public HolderDefinePageViewModel DefineGeometryPage
        {
            get
            {
                return this.defineGeometryPage;
            }
            set
            {
                this.defineGeometryPage = value;
                this.RaisePropertyChanged("DefineGeometryPage");
            }
        }

        private HolderPropertyPageViewModel propertiesPage;
        public HolderPropertyPageViewModel PropertiesPage
        {
            get
            {
                return this.propertiesPage;
            }
            set
            {
                this.propertiesPage = value;
                this.RaisePropertyChanged("PropertiesPage");
            }
        }

        /// <summary>
        /// Protected with a protected setter, so derived wizards can read or replace the service;
        /// nothing else in this class reads it.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Edit parameters take the edit path; any other parameters start a new holder from the
        /// database default.
        /// </summary>
        public void InitializePageViewModels(HolderWizardParameters parameters)
        {
            if (parameters is EditHolderWizardParameters editParameters)
            {
                // The pattern variable has the static type EditHolderWizardParameters, so this
                // call binds to the edit overload at compile time.
                DoInitializePageViewModels(editParameters);
            }
            else
            {
                // The static type here is HolderWizardParameters, which binds to the
                // WizardParameters overload, the create path.
                DoInitializePageViewModels(parameters);
            }
        }

        private void DoInitializePageViewModels(WizardParameters parameters)
        {
            if (parameters.IsReadOnly)
            {
                // The holder title text is inserted into the shared read-only format string, so
                // one title string serves both modes.
                this.WizardTitle = string.Format(WizardStrings.WizardTitle_ReadOnlyFormat_Text, WizardStrings.HolderWizardTitle_Text);
            }
            else
            {
                this.WizardTitle = WizardStrings.HolderWizardTitle_Text;
            }
            // Default holder for the current unit mode. If it is null or not a TlHolder, neither
            // page is created and IsCreating is not set.
            TlHolder defaultHolder = this.defaultDatabaseManager.GetDefaultHolder(parameters.MetricMode) as TlHolder;
            if (defaultHolder != null)
            {
                // Set before the pages are built, because both pages receive IsCreating.
                this.IsCreating = true;
                this.DoInitializePageViewModels(defaultHolder, parameters.IsReadOnly);
            }
        }

        private void DoInitializePageViewModels(EditHolderWizardParameters parameters)
        {
            if (parameters.IsReadOnly)
            {
                this.WizardTitle = string.Format(WizardStrings.WizardTitle_ReadOnlyFormat_Text, WizardStrings.EditHolderWizardTitle_Text);
            }
            else
            {
                this.WizardTitle = WizardStrings.EditHolderWizardTitle_Text;
            }
            // Cleared before the pages are built, since the builder hands IsCreating to both
            // pages.
            this.IsCreating = false;
            this.DoInitializePageViewModels(parameters.HolderToEdit, parameters.IsReadOnly);
        }

        /// <summary>
        /// Builds both pages around the same holder view model, so edits on one page are seen by
        /// the other.
        /// </summary>
        private void DoInitializePageViewModels(TlHolder holderModel, bool readOnly)
        {
            var holder = this.viewModelFactory.GenerateViewModel(holderModel) as TlHolderViewModel;
            if (holder.Name != String.Empty)
            {
                holder.Name = holder.Name;
            }
            // The geometry page comes from the factory, but the properties page is created
            // directly.
            this.DefineGeometryPage = this.toolWizardPageFactory.GenerateHolderWizardPageViewModel(holder);
            // IsCreating and IsReadOnly are set on the factory's page after it is created, whereas
            // the properties page gets IsCreating through its constructor and IsReadOnly
            // afterwards.
            this.DefineGeometryPage.IsCreating = this.IsCreating;
            this.DefineGeometryPage.IsReadOnly = readOnly;
            // Receives the same holder instance as the geometry page.
            this.PropertiesPage = new HolderPropertyPageViewModel(this.applicationOptions, this.HelpBrowser, this.catalogDataManager, this.catalogDataEditor, holder, this.IsCreating);
            this.PropertiesPage.IsReadOnly = readOnly;
        }
        #endregion
    }
}
