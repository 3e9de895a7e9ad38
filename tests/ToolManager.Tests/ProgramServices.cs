namespace ToolManager.Tests
{
    using AppFacade.ToolManagerSvc;
    using MastercamExtensions;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using Prism.Events;
    using Prism.Logging;
    using ToolManager.Database.Services;
    using ToolManager.Database.Services.CatalogDataManager;
    using ToolManager.Database.Services.DatabaseConnectionManagement;
    using ToolManager.Database.Services.DatabaseLoadHelper;
    using ToolManager.Database.Services.UserCatalogDatabaseManager;
    using Unity;
    using Unity.Resolution;

    /// <summary>
    /// The program's database services as the program's start joins them, over the test run's
    /// shared folder (TestDatabases.SharedFolder).
    /// </summary>
    internal sealed class ProgramServices
    {
        private readonly IUnityContainer container;

        public ProgramServices()
        {
            _ = TestDatabases.SharedFolder;
            var server = new ApplicationServer(ExtensionLicenseType.MastercamDesignMill, null);
            server.Start();
            this.container = server.Container;
        }

        public ILoggerFacade Logger => this.container.Resolve<ILoggerFacade>();

        public IEventAggregator Events => this.container.Resolve<IEventAggregator>();

        public IApplicationOptionsManager Options => this.container.Resolve<IApplicationOptionsManager>();

        public IDatabaseConnectionManager Connections => this.container.Resolve<IDatabaseConnectionManager>();

        public IToolTypeFactory ToolTypes => this.container.Resolve<IToolTypeFactory>();

        public IDatabaseLoadHelper LoadHelper => this.container.Resolve<IDatabaseLoadHelper>();

        public IAssemblyItemViewModelFactory ViewModels() => this.container.Resolve<IAssemblyItemViewModelFactory>();

        /// <summary>Gets the catalog data of the shipped catalog, the user catalog (read anew) and the open library.</summary>
        public CatalogDataManager CatalogData()
        {
            return this.container.Resolve<CatalogDataManager>(new DependencyOverride<IUserCatalogDatabaseManager>(this.UserCatalog()));
        }

        /// <summary>Gets the user's catalog, loaded anew from its file.</summary>
        public UserCatalogDatabaseManager UserCatalog() => this.container.Resolve<UserCatalogDatabaseManager>();
    }
}
