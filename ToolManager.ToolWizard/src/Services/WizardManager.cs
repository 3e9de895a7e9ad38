/*
 * Opens the tool and holder wizards as modal windows and turns their outcome into service return
 * objects. Each launch builds a fresh wizard view model from the injected services and initializes
 * its pages from the given parameters. It then shows a WizardView owned by the parameters' parent
 * window handle, and after the window closes it reads the selected entity only if the wizard
 * finished. PreInitializeUI runs the tool path once with a hidden, minimized, initialize-only view
 * and lets no exception escape.
 */
using System;
using System.Windows;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;
using ToolManager.Database;
using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Services;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using ToolManager.Shared.Models;
using ToolManager.Shared.Services;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.HolderPages;
using ToolManager.ToolWizard.Views;
using MastercamExtensions.Infrastructure.Services;


namespace ToolManager.ToolWizard.Services
{
    public class WizardManager : IWizardManager
    {
        #region Services
        /// <summary>
        /// These services are set once in the constructor and passed into each wizard view model
        /// built here.
        /// </summary>
        protected ICatalogDataManager CatalogDataManager { get; private set; }
        protected ICatalogDataEditor CatalogDataEditor { get; private set; }
        protected IApplicationOptionsManager ApplicationOptionsManager { get; private set; }
        protected IHelpBrowser HelpBrowser { get; private set; }
        protected IToolWizardPageFactory ToolWizardPageFactory { get; private set; }
        protected IAssemblyItemViewModelFactory AssemblyItemViewModelFactory { get; private set; }
        protected IHolderProfileGenerator HolderProfileGenerator { get; private set; }
        protected IDefaultDatabaseManager DefaultDatabaseManager { get; private set; }
        /// <summary>
        /// These two setters are protected rather than private. MessageBoxService reaches only the
        /// holder wizard, and EditCoolantService reaches only the tool wizard.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IEditCoolantService EditCoolantService { get; set; }
        #endregion

        public WizardManager(
            IApplicationOptionsManager applicationOptionsManager,
            IHelpBrowser helpBrowser,
            IToolWizardPageFactory toolWizardPageFactory,
            IAssemblyItemViewModelFactory assemblyItemViewModelFactory,
            IHolderProfileGenerator holderProfileGenerator,
            ICatalogDataManager catalogDataManager,
            ICatalogDataEditor catalogDataEditor,
            IDefaultDatabaseManager defaultDatabaseManager,
            IMessageBoxService messageBoxService,
            IEditCoolantService editCoolantService)
        {
            HolderProfileGenerator = holderProfileGenerator;
            AssemblyItemViewModelFactory = assemblyItemViewModelFactory;
            ToolWizardPageFactory = toolWizardPageFactory;
            HelpBrowser = helpBrowser;
            ApplicationOptionsManager = applicationOptionsManager;
            CatalogDataManager = catalogDataManager;
            CatalogDataEditor = catalogDataEditor;
            DefaultDatabaseManager = defaultDatabaseManager;
            MessageBoxService = messageBoxService;
            EditCoolantService = editCoolantService;
        }

        /// <summary>
        /// ShowDialog blocks until the window closes. If the wizard did not finish, the caller gets
        /// the default ToolServiceReturn. Otherwise the selected entity is cast with as, so an
        /// entity that is not a TlToolMill is passed on as null.
        /// </summary>
        private static ToolServiceReturn ShowToolWizardDialog(IntPtr parent, ToolWizardViewModel context)
        {
            var result = new ToolServiceReturn();
            var view = new WizardView(parent) { DataContext = context };
            view.ShowDialog();
            
            if (context.DialogFinished)
            {
                result = new ToolServiceReturn(context.DefineGeometryPage.EntitySelected.Entity as TlToolMill);
            }
            return result;
        }
        
        /// <summary>
        /// Works like the tool version: a default HolderServiceReturn unless the wizard finished,
        /// and the selected entity is cast to TlHolder with as, giving null on a mismatch.
        /// </summary>
        private static HolderServiceReturn ShowHolderWizardDialog(IntPtr parent, HolderWizardViewModel context)
        {
            var result = new HolderServiceReturn();
            var view = new WizardView(parent) { DataContext = context };
            view.ShowDialog();
            
            if(context.DialogFinished)
                result = new HolderServiceReturn(context.DefineGeometryPage.HolderSelected.Entity as TlHolder);
            return result;
        }

        /// <summary>
        /// Builds a throwaway tool wizard with creation defaults and shows it invisibly with
        /// InitializeOnly set, with no result read afterwards. The catch drops any exception from
        /// construction, page setup or display, so the caller cannot tell whether the warm-up ran.
        /// </summary>
        public void PreInitializeUI()
        {
            try
            {
                // Null stands in for the feed-speed calculator here, whereas LaunchToolWizard
                // passes the caller's one.
                var warmUpContext = new ToolWizardViewModel(ApplicationOptionsManager, HelpBrowser, ToolWizardPageFactory, AssemblyItemViewModelFactory, CatalogDataManager, CatalogDataEditor, DefaultDatabaseManager, null, EditCoolantService);
                warmUpContext.InitializePageViewModels(new Models.CreateToolWizardParameters());
                // A zero parent handle, hidden visibility and the minimized state keep this window
                // off screen.
                var warmUpView = new WizardView(IntPtr.Zero){DataContext = warmUpContext, InitializeOnly = true, ResizeMode=ResizeMode.CanMinimize, 
                    WindowState = WindowState.Minimized, Visibility = Visibility.Hidden};
                warmUpView.ShowDialog();

            }
            catch (Exception e)
            {
            }

        }

        /// <summary>
        /// Page view models must be initialized from the parameters before the dialog opens; the
        /// parameters also supply the owning window handle.
        /// </summary>
        public ToolServiceReturn LaunchToolWizard(IFeedSpeedCalculator feedSpeedCalculator, ToolManager.ToolWizard.Models.ToolWizardParameters parameters)
        {
            var context = new ToolWizardViewModel(
                ApplicationOptionsManager,
                HelpBrowser,
                ToolWizardPageFactory,
                AssemblyItemViewModelFactory,
                CatalogDataManager,
                CatalogDataEditor,
                DefaultDatabaseManager,
                feedSpeedCalculator,
                EditCoolantService);
            context.InitializePageViewModels(parameters);
            return ShowToolWizardDialog(parameters.ParentWindowPtr, context);
        }

        /// <summary>
        /// HolderWizardViewModel takes its services in a different order from the tool wizard, with
        /// HelpBrowser first, and it also takes MessageBoxService, so arguments are matched by
        /// position to that constructor.
        /// </summary>
        public HolderServiceReturn LaunchHolderWizard(Models.HolderWizardParameters parameters)
        {
            var context = new HolderWizardViewModel(HelpBrowser, ApplicationOptionsManager, CatalogDataManager, CatalogDataEditor, DefaultDatabaseManager, ToolWizardPageFactory, MessageBoxService, AssemblyItemViewModelFactory);
            context.InitializePageViewModels(parameters);
            return ShowHolderWizardDialog(parameters.ParentWindowPtr, context);
        }
    }
}
