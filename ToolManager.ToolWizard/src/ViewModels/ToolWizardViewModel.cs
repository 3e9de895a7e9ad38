/*
 * Runs the create-or-edit tool wizard with three pages: tool type, geometry and properties. A
 * caller first passes parameters to InitializePageViewModels, which stores the shared offset,
 * coolant, unit and read-only settings. It then branches on the parameters' runtime type to set
 * creation mode, tool number and title. Both branches lead into one builder that wraps the tool
 * model, stamps tool and offset numbers on it and creates all three pages. Leaving the tool-type
 * page can swap in new geometry and properties pages for a different type, and the overridden
 * RaisePropertyChanged keeps the adorner flag in step with the tool and the auto-naming option.
 */
using ActiproSoftware.Windows.Controls.Wizard;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;
using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.Services;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.Resources;
using ToolManager.ToolWizard.ViewModels.ToolPages;
using ToolManager.ToolWizard.Services;
using MastercamExtensions.Infrastructure.Commands;
using System.Runtime.CompilerServices;
using ToolManager.Shared.Services;
using ToolManager.Database.Models;

namespace ToolManager.ToolWizard.ViewModels
{
    public class ToolWizardViewModel : WizardViewModel
    {
        #region Member Variables
        /// <summary>
        /// Builds the geometry page view model that matches a given tool type.
        /// </summary>
        private ToolManager.ToolWizard.Services.IToolWizardPageFactory toolWizardPageFactory;
        private IApplicationOptionsManager optionsManager;

        private IAssemblyItemViewModelFactory assemblyItemViewModelFactory;
        private IDefaultDatabaseManager defaultDatabaseManager;

        private IFeedSpeedCalculator feedSpeedCalculator;
        private IEditCoolantService editCoolantService;

        private ICatalogDataEditor catalogDataEditor;
        private ICatalogDataManager catalogDataManager;

        // Tool assembly creation parameters.
        private CoolantParameters coolantParameters;
        /// <summary>
        /// Unit mode used when fetching default tools; copied from the parameters during
        /// initialization.
        /// </summary>
        private bool isMetric;
        private bool isReadOnly;
        /// <summary>
        /// Stamped on every wrapped tool; offset numbers are derived from it when a tool's offsets
        /// are initialized.
        /// </summary>
        private int toolNumber;
        /// <summary>
        /// Added to the tool number to give the length offset number; see SetUpViewModelWrapper.
        /// </summary>
        private int addToLengthOffset;
        private int addToDiameterOffset;
        /// <summary>
        /// Passed through to each properties page together with the two offset increments.
        /// </summary>
        private bool doesAddToOffsetLOffDOff;

        // Wizard pages stuff.
        private ToolPages.ToolTypePageViewModel toolTypePage;
        private ToolWizardPageViewModel defineToolPage;
        private ToolPropertyPageViewModel propertiesPage;
        private bool hasPropertiesPageAdorner;
        /// <summary>
        /// Watches the tool wrapped at initialization for changes to NameAdornerTriggered; each
        /// initialization replaces it.
        /// </summary>
        private PropertyObserver<Database.ViewModels.TlToolViewModel> toolObserver;
        #endregion

        /// <summary>
        /// Initialize an instance of ToolWizardViewModel.
        /// </summary>
        public ToolWizardViewModel(
            IApplicationOptionsManager optionsManager, 
            IHelpBrowser helpBrowser,
            ToolManager.ToolWizard.Services.IToolWizardPageFactory toolWizardPageFactory, 
            IAssemblyItemViewModelFactory assemblyItemViewModelFactory,  
            ICatalogDataManager catalogDataManager,
            ICatalogDataEditor catalogDataEditor,
            IDefaultDatabaseManager defaultDatabaseManager, 
            IFeedSpeedCalculator feedSpeedCalculator,
            IEditCoolantService editCoolantService
            )
            : base(helpBrowser)
        {
            HelpTopicId = ToolManagerHelpTopicIds.ToolWizard;

            this.optionsManager = optionsManager;
            this.toolWizardPageFactory = toolWizardPageFactory;

            this.assemblyItemViewModelFactory = assemblyItemViewModelFactory;
            this.catalogDataManager = catalogDataManager;
            this.catalogDataEditor = catalogDataEditor;
            this.defaultDatabaseManager = defaultDatabaseManager;

            this.feedSpeedCalculator = feedSpeedCalculator;
            this.editCoolantService = editCoolantService;

            // Initialize the tool assembly creation parameters.
            isMetric = false;
            // These defaults stay in force only until InitializePageViewModels copies the caller's
            // values over them.
            isReadOnly = false;
            toolNumber = 0;
            addToDiameterOffset = 0;
            addToLengthOffset = 0;
            doesAddToOffsetLOffDOff = true;
            coolantParameters = new CoolantParameters();
        }

        #region Properties

        /// <summary>
        /// Manage which ToolWizard page should by default.
        /// This should only ever be set during initialization.
        /// </summary>
        public ToolWizardPages StartPage { get; set; }

        
        /// <summary>
        /// PreviewSelectedPageChanging reads SelectedType from this page, so initialization must
        /// have set it before the user leaves the tool-type page.
        /// </summary>
        public ToolPages.ToolTypePageViewModel ToolTypePage
        {
            get { return this.toolTypePage; }
            set
            {
                this.toolTypePage = value;
                RaisePropertyChanged(nameof(ToolTypePage));
            }
        }

        /// <summary>
        /// Gets or sets the tool view model.
        /// </summary>
        public ToolWizardPageViewModel DefineGeometryPage
        {
            get { return defineToolPage; }
            set
            {
                defineToolPage = value;
                RaisePropertyChanged(nameof(DefineGeometryPage));
            }
        }

        /// <summary>
        /// Gets or sets the tool properties view model.
        /// </summary>
        public ToolPropertyPageViewModel PropertiesPage
        {
            get { return propertiesPage; }
            set
            {
                propertiesPage = value;
                RaisePropertyChanged(nameof(PropertiesPage));
            }
        }

        /// <summary>
        /// Boolean value determines if the wizard has the tool name suggestion adorner.
        /// </summary>
        public bool HasPropertiesPageAdorner
        {
            get { return hasPropertiesPageAdorner; }
            set
            {
                hasPropertiesPageAdorner = value;
                // This property raises no change event itself; it mirrors the value into the base
                // WizardHasPropertiesPageAdorner, which notifies only when the value actually
                // changes.
                WizardHasPropertiesPageAdorner = value;
            }
        }
        #endregion
     
        #region Initialization Methods
        #region Initializer
        public void PreviewSelectedPageChanging(WizardSelectedPageChangeEventArgs e)
        {
            // Load the properties page only if current page is the tooltypepageview.
            if (e.OldSelectedPage.DataContext is ToolPages.ToolTypePageViewModel)
            {
                ToolTypeList selectedToolType = ToolTypePage.SelectedType;
                // A fresh default tool of the chosen type is fetched in the current unit mode and
                // wrapped with offsets initialized; the wrapper throws if the factory yields no
                // tool view model.
                var toolActual = SetUpViewModelWrapper(defaultDatabaseManager.GetDefaultTool(selectedToolType, this.isMetric), true);
                var dataContext = toolWizardPageFactory.GenerateToolWizardPageViewModel(selectedToolType, toolActual);

                dataContext.IsCreating = IsCreating;
                dataContext.IsReadOnly = this.isReadOnly;

                // The new pages replace the old ones when none exist yet, when the new page class
                // differs, or when the existing page's tool type differs from the selection.
                // Picking the same type again keeps the existing pages and their edits, and the
                // view model just built is dropped.
                if (DefineGeometryPage == null || (toolActual != null && (DefineGeometryPage.GetType() != dataContext.GetType() || DefineGeometryPage.ToolSelected.MCToolType != selectedToolType)))
                {
                    DefineGeometryPage = dataContext;
                    // The properties page is rebuilt over the same new tool as the geometry page,
                    // so both pages edit one tool view model.
                    PropertiesPage = new ToolPropertyPageViewModel(
                        optionsManager, 
                        HelpBrowser, 
                        catalogDataManager, 
                        catalogDataEditor, 
                        toolActual, 
                        addToLengthOffset, 
                        addToDiameterOffset, 
                        this.doesAddToOffsetLOffDOff, 
                        feedSpeedCalculator, 
                        editCoolantService, 
                        this.coolantParameters,
                        IsCreating
                        );
                    PropertiesPage.IsReadOnly = this.isReadOnly;
                }
            }
        }

        /// <summary>
        /// Handles the shared parameters between edit and create.
        /// </summary>
        /// <param name="parameters"></param>
        public void InitializePageViewModels(Models.ToolWizardParameters parameters)
        {
            // Shared settings are stored before the branch below because both overloads and the
            // page builder read them.
            this.coolantParameters = parameters.CoolantEditorParameters;
            this.addToDiameterOffset = parameters.AddToDiamterOffsetValue;
            this.doesAddToOffsetLOffDOff = parameters.DoesAddToOffsetLOffDOff;
            this.addToLengthOffset = parameters.AddToLengthOffsetValue;
            this.isMetric = parameters.MetricMode;
            this.isReadOnly = parameters.IsReadOnly;

            this.StartPage = parameters.InitialPage;

            // Dispatch on the runtime type; parameters of any other subtype only update the shared
            // settings and build no pages.
            if (parameters is Models.CreateToolWizardParameters)
            {
                InitializePageViewModels(parameters as Models.CreateToolWizardParameters);
            }
            else if (parameters is Models.EditToolWizardParameters)
            {
                InitializePageViewModels(parameters as Models.EditToolWizardParameters);
            }
        }

        private void InitializePageViewModels(Models.CreateToolWizardParameters parameters)
        {
            // IsCreating must be set before the pages are built, since the builder copies it into
            // the geometry and properties pages.
            this.IsCreating = true;
            this.toolNumber = parameters.ToolNumberDefault;

            if (this.isReadOnly)
            {
                WizardTitle = string.Format(Views.WizardStrings.WizardTitle_ReadOnlyFormat_Text, Views.WizardStrings.ToolWizardTitle_Generic_Text);
            }
            else
            {
                WizardTitle = Views.WizardStrings.ToolWizardTitle_Generic_Text;
            }

            // When the database returns no default tool for the requested type, no pages are built
            // and the three page properties keep their previous values.
            var tool = defaultDatabaseManager.GetDefaultTool(parameters.DefaultToolType, parameters.MetricMode);

            if (tool != null)
            {
                InitializePageViewModels(tool, true);
            }
        }

        private void InitializePageViewModels(Models.EditToolWizardParameters parameters)
        {
            this.IsCreating = false;
            // A tool without a number is treated as tool 0.
            this.toolNumber = parameters.ToolToEdit.ToolNumber.GetValueOrDefault(0);

            if (this.isReadOnly)
            {
                WizardTitle = string.Format(Views.WizardStrings.WizardTitle_ReadOnlyFormat_Text, Views.WizardStrings.EditToolWizardTitle_Text);
            }
            else
            {
                WizardTitle = Views.WizardStrings.EditToolWizardTitle_Text;
            }

            // Offsets are not initialized on edit, so the tool's stored length and diameter offset
            // numbers are kept; only ToolNumber is overwritten.
            InitializePageViewModels(parameters.ToolToEdit);
        }

        private void InitializePageViewModels(Database.ToolDatabase.TlAssemblyItem toolModel, bool initializeOffsets = false)
        {
            var toolActual = SetUpViewModelWrapper(toolModel, initializeOffsets);

            if (toolActual != null)
            {
                // The handler raises a change for HasPropertiesPageAdorner, which the
                // RaisePropertyChanged override below turns into a recomputed flag.
                toolObserver = new PropertyObserver<Database.ViewModels.TlToolViewModel>(toolActual);
                toolObserver.RegisterHandler(
                    p => p.NameAdornerTriggered,
                    p => 
                    { 
                        RaisePropertyChanged(nameof(HasPropertiesPageAdorner)); 
                        return;
                    }
                );

                // The tool-type page starts on the tool's own type, so leaving it unchanged keeps
                // the pages built here.
                ToolTypePage = new ToolPages.ToolTypePageViewModel() { SelectedType = toolActual.MCToolType, IsReadOnly = isReadOnly };
                DefineGeometryPage = toolWizardPageFactory.GenerateToolWizardPageViewModel(toolActual.MCToolType, toolActual);

                DefineGeometryPage.IsCreating = IsCreating;
                DefineGeometryPage.IsReadOnly = this.isReadOnly;

                PropertiesPage = new ToolPropertyPageViewModel(
                    optionsManager,
                    HelpBrowser,
                    catalogDataManager,
                    catalogDataEditor,
                    toolActual,
                    addToLengthOffset,
                    addToDiameterOffset,
                    this.doesAddToOffsetLOffDOff,
                    feedSpeedCalculator,
                    editCoolantService,
                    this.coolantParameters,
                    IsCreating
                );

                PropertiesPage.IsReadOnly = this.isReadOnly;
            }
        }

        /// <summary>
        /// Wraps a database tool model in a TlToolViewModel through the factory and throws
        /// InvalidOperationException when the result is not one. ToolNumber is set on every call.
        /// With initializeOffsets set, offset numbers are derived too: tool 5 with increments 100
        /// and 200 gets length offset 105 and diameter offset 205.
        /// </summary>
        private Database.ViewModels.TlToolViewModel SetUpViewModelWrapper(Database.ToolDatabase.TlAssemblyItem tool, bool initializeOffsets)
        {
            // Do view-model related set up of the tool.
            var toolActual = this.assemblyItemViewModelFactory.GenerateViewModel(tool) as Database.ViewModels.TlToolViewModel;

            if (toolActual == null)
            {
                throw new InvalidOperationException("AssemblyItemViewModelFactory failed.");
            }

            toolActual.ToolNumber = toolNumber;

            if (initializeOffsets)
            {
                toolActual.LengthOffsetNum = toolNumber + addToLengthOffset;
                toolActual.DiameterOffsetNum = toolNumber + addToDiameterOffset;
            }

            if (toolActual.Name != String.Empty)
            {
                toolActual.Name = toolActual.Name;
            }

            return toolActual;
        }
        #endregion
        #region Misc.
        /// <summary>
        /// This function has been overridden to capture the PropertyChanged from the PropertyObserver. 
        /// Allows us to not have to have a public setter of HasPropertiesPageAdorner in the Wizard.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Runs for every property name; the adorner branch needs a properties page whose
            // entity is a TlToolViewModel.
            if (this.PropertiesPage != null && this.PropertiesPage.EntitySelected != null) 
            {
                var tlTool = this.PropertiesPage.EntitySelected as Database.ViewModels.TlToolViewModel;

                if (propertyName == nameof(HasPropertiesPageAdorner) && tlTool != null)
                {
                    // The flag is true only when the tool has triggered the name adorner, the
                    // wizard is editing rather than creating, and the AutoNaming general option is
                    // on. Assigning it sets WizardHasPropertiesPageAdorner, which comes back
                    // through this override under a different name, so this branch does not
                    // recurse.
                    HasPropertiesPageAdorner = tlTool.NameAdornerTriggered && !IsCreating && optionsManager.Find<ToolManager.Database.Options.GeneralOptions>().AutoNaming;
                }
            }

            // The base notification is raised for every name, including HasPropertiesPageAdorner
            // itself, after the flag has been updated.
            base.RaisePropertyChanged(propertyName);
        }
        #endregion
        #endregion
    }
}
