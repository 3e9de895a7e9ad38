namespace AppFacade.ToolManagerSvc
{
    using System;
    using System.Windows;
    using MastercamExtensions;
    using MastercamExtensions.ImportExport;
    using MastercamExtensions.Infrastructure.Services;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using MastercamExtensions.Infrastructure.Services.Help;
    using Prism.Events;
    using Prism.Logging;
    using Stubs.Host;
    using ToolManager.Database.Controls;
    using ToolManager.Database.Converters;
    using ToolManager.Database.ImportExport;
    using ToolManager.Database.Options;
    using ToolManager.Database.ProfileUtilities;
    using ToolManager.Database.Services;
    using ToolManager.Database.Services.ActiveDatabaseCatalogDataManager;
    using ToolManager.Database.Services.CatalogDataEditor;
    using ToolManager.Database.Services.CatalogDataManager;
    using ToolManager.Database.Services.DatabaseConnectionManagement;
    using ToolManager.Database.Services.DatabaseLoadHelper;
    using ToolManager.Database.Services.LocalCatalogDataManager;
    using ToolManager.Database.Services.ToolManagerWarning;
    using ToolManager.Database.Services.UserCatalogDatabaseManager;
    using ToolManager.Database.Utilities;
    using ToolManager.Shared.Models;
    using ToolManager.Shared.Services;
    using ToolManager.ToolWizard.Models;
    using ToolManager.ToolWizard.Services;
    using Unity;
    using Unity.Lifetime;

    /// <summary>
    /// The program's start: creates the program's classes, connects them, and serves the host's jobs.
    /// </summary>
    public class ApplicationServer
    {
        private readonly Action stateChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationServer"/> class.
        /// </summary>
        /// <param name="licenseType">The licence level the host opened the add-in with.</param>
        /// <param name="stateChanged">Called once the server is up.</param>
        public ApplicationServer(ExtensionLicenseType licenseType, Action stateChanged)
        {
            this.LicenseType = licenseType;
            this.stateChanged = stateChanged;
        }

        /// <summary>Gets the licence level the host opened the add-in with, handed on as it is.</summary>
        public ExtensionLicenseType LicenseType { get; }

        /// <summary>Gets the container the program's services are built from; null until <see cref="Start"/>.</summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>Gets the library services: opening, editing and closing tool databases.</summary>
        public IDatabaseManager DatabaseManager => this.Container.Resolve<IDatabaseManager>();

        /// <summary>Gets the importer of <c>.tooldb</c> files.</summary>
        public IFileImporter ToolDatabaseImporter => this.Container.Resolve<IFileImporter>();

        /// <summary>
        /// Creates and connects the program's classes, reports that the server is up, then loads
        /// the shared databases and warms up the wizards. A step that fails is reported to the host
        /// and the others still run.
        /// </summary>
        public void Start()
        {
            SQLiteProviderConfiguration.Register();
            this.Container = CreateContainer();
            this.stateChanged?.Invoke();

            Run(nameof(this.LoadDatabases), this.LoadDatabases);
            Run(nameof(this.ConnectStatics), this.ConnectStatics);
            Run(nameof(this.ConnectCoolantEditor), this.ConnectCoolantEditor);
            Run(nameof(this.WarmUpUserInterface), this.WarmUpUserInterface);
        }

        /// <summary>
        /// Runs the tool wizard for the host. A wizard that cannot be shown is reported to the host
        /// and answered like a cancelled one.
        /// </summary>
        public ToolServiceReturn LaunchToolWizard(IFeedSpeedCalculator feedSpeedCalculator, ToolWizardParameters parameters)
        {
            return Serve(nameof(this.LaunchToolWizard), () => this.Container.Resolve<IWizardManager>().LaunchToolWizard(feedSpeedCalculator, parameters)) ?? new ToolServiceReturn();
        }

        /// <summary>
        /// Runs the holder wizard for the host. A wizard that cannot be shown is reported to the
        /// host and answered like a cancelled one.
        /// </summary>
        public HolderServiceReturn LaunchHolderWizard(HolderWizardParameters parameters)
        {
            return Serve(nameof(this.LaunchHolderWizard), () => this.Container.Resolve<IWizardManager>().LaunchHolderWizard(parameters)) ?? new HolderServiceReturn();
        }

        /// <summary>
        /// Maps every service the program's classes ask for to its class: the program's own, and
        /// the host's from their stand-ins. Services that hold state get one instance.
        /// </summary>
        private static IUnityContainer CreateContainer()
        {
            var container = new UnityContainer();

            var events = new EventAggregator();
            var options = new ApplicationOptionsManager();
            options.Register(new GeneralOptions());
            // The wizard publishes the general options it changed; the options manager keeps them.
            events.GetEvent<ApplicationOptionsUpdatedEvent>().Subscribe(options.Register);

            // The host's services.
            container.RegisterInstance<IEventAggregator>(events);
            container.RegisterInstance<IApplicationOptionsManager>(options);
            container.RegisterType<ILoggerFacade, ConsoleLogger>(new ContainerControlledLifetimeManager());
            container.RegisterType<IHelpBrowser, ConsoleHelpBrowser>(new ContainerControlledLifetimeManager());
            container.RegisterType<IMessageBoxService, ConsoleMessageBoxService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IProfileBuilder, ProfileBuilder>();
            container.RegisterType<IMastercamToolProfileLoader, ToolProfileLoader>();
            container.RegisterType<IMastercamHolderProfileLoader, HolderProfileLoader>();
            container.RegisterType<IMastercamLiveCenterProfileLoader, LiveCenterProfileLoader>();

            // The database layer: connections, the shared databases, the catalog data.
            container.RegisterType<IDatabaseConnectionManager, DatabaseConnectionManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDatabaseLoadHelper, DatabaseLoadHelper>();
            container.RegisterType<IToolTypeFactory, ToolTypeFactory>(new ContainerControlledLifetimeManager());
            container.RegisterType<IAssemblyItemViewModelFactory, AssemblyItemViewModelFactory>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDefaultDatabaseManager, DefaultDatabaseManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<ICatalogDatabaseManager, CatalogDatabaseManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUserCatalogDatabaseManager, UserCatalogDatabaseManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IActiveDatabaseCatalogDataManager, ActiveDatabaseCatalogDataManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILocalCatalogDataManager, LocalCatalogDataManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<ICatalogDataManager, CatalogDataManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<ICatalogDataEditor, CatalogDataEditor>();
            container.RegisterType<IToolManagerWarning, ToolManagerWarning>();
            container.RegisterType<IEditCoolantService, EditCoolantService>();
            container.RegisterType<IDatabaseManager, DatabaseManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IFileImporter, ToolDatabaseFileImporter>();

            // Profiles.
            container.RegisterType<IProfileValidator, ProfileValidator>();
            container.RegisterType<IProfileModifier, ProfileModifier>();
            container.RegisterType<IToolProfileGenerator, ToolProfileGenerator>();
            container.RegisterType<IHolderProfileGenerator, HolderProfileGenerator>();
            container.RegisterType<ILiveCenterProfileGenerator, LiveCenterProfileGenerator>();
            container.RegisterType<IHolderSegmentConverter, HolderSegmentConverter>();

            // The wizards.
            container.RegisterType<IToolWizardPageFactory, ToolWizardPageFactory>(new ContainerControlledLifetimeManager());
            container.RegisterType<IWizardManager, WizardManager>(new ContainerControlledLifetimeManager());

            return container;
        }

        /// <summary>Runs a step of the start; a failure is reported to the host.</summary>
        private static void Run(string step, Action action)
        {
            Serve<object>(step, () =>
            {
                action();
                return null;
            });
        }

        /// <summary>Runs a job; a failure is reported to the host and gives null.</summary>
        private static T Serve<T>(string job, Func<T> action) where T : class
        {
            try
            {
                return action();
            }
            catch (Exception exception)
            {
                ExceptionHandler.ReportException(nameof(ApplicationServer) + "." + job, exception);
                return null;
            }
        }

        /// <summary>
        /// Builds the managers that load the defaults and the two catalogs from the shared folder;
        /// missing files are recreated there.
        /// </summary>
        private void LoadDatabases()
        {
            this.Container.Resolve<IDefaultDatabaseManager>();
            this.Container.Resolve<ICatalogDatabaseManager>();
            this.Container.Resolve<IUserCatalogDatabaseManager>();
        }

        /// <summary>Sets the statics through which the profiles and the property grids' converters reach the services.</summary>
        private void ConnectStatics()
        {
            ProfileGenerator.ToolProfileGenerator = this.Container.Resolve<IToolProfileGenerator>();

            var catalogDataManager = this.Container.Resolve<ICatalogDataManager>();
            ManufacturerConverter.CatalogDataManager = catalogDataManager;
            ToolGradeConverter.CatalogDataManager = catalogDataManager;
            OpGroupConverter.CatalogDataManager = catalogDataManager;
            OpTypeConverter.CatalogDataManager = catalogDataManager;
            WorkMaterialConverter.CatalogDataManager = catalogDataManager;
            ToolMaterialConverter.CatalogDataManager = catalogDataManager;
        }

        /// <summary>Gives the property grids' coolant editor (a WPF editor) its service.</summary>
        private void ConnectCoolantEditor()
        {
            CoolantEditor.EditCoolantService = this.Container.Resolve<IEditCoolantService>();
        }

        /// <summary>Creates the WPF application when the host has none, and builds a hidden wizard once.</summary>
        private void WarmUpUserInterface()
        {
            if (Application.Current == null)
            {
                new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            }

            this.Container.Resolve<IWizardManager>().PreInitializeUI();
        }
    }
}
