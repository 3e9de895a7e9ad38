namespace ToolManager.Tests
{
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using Prism.Events;
    using Prism.Logging;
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
    using Unity;

    /// <summary>
    /// The program's database services joined as the program's start joins them, with the host's
    /// services from the stand-ins, over the test run's shared folder (TestDatabases.SharedFolder).
    /// </summary>
    internal sealed class ProgramServices
    {
        private readonly UnityContainer container = new UnityContainer();

        public ProgramServices()
        {
            _ = TestDatabases.SharedFolder;
            this.Options.Register(new GeneralOptions());
            this.Connections = new DatabaseConnectionManager(this.Logger);
            this.ToolTypes = new ToolTypeFactory(this.container);
        }

        public ConsoleLogger Logger { get; } = new ConsoleLogger();

        public EventAggregator Events { get; } = new EventAggregator();

        public ApplicationOptionsManager Options { get; } = new ApplicationOptionsManager();

        public DatabaseConnectionManager Connections { get; }

        public ToolTypeFactory ToolTypes { get; }

        public DatabaseLoadHelper LoadHelper { get; } = new DatabaseLoadHelper();

        /// <summary>Gets the catalog data of the shipped catalog, the user catalog and the open library.</summary>
        public CatalogDataManager CatalogData()
        {
            return new CatalogDataManager(
                new CatalogDatabaseManager(this.Connections, this.LoadHelper),
                this.UserCatalog(),
                new ActiveDatabaseCatalogDataManager(this.Connections),
                new LocalCatalogDataManager(),
                new ToolManagerWarning());
        }

        /// <summary>Gets the user's catalog, loaded from its file.</summary>
        public UserCatalogDatabaseManager UserCatalog()
        {
            return new UserCatalogDatabaseManager(this.Connections, this.LoadHelper);
        }

        /// <summary>Gets the factory of the items' view models, with the services they are built with.</summary>
        public AssemblyItemViewModelFactory ViewModels()
        {
            this.container.RegisterInstance<IApplicationOptionsManager>(this.Options);
            this.container.RegisterInstance<IEventAggregator>(this.Events);
            this.container.RegisterInstance<ICatalogDataEditor>(new CatalogDataEditor());
            this.container.RegisterInstance<ICatalogDataManager>(this.CatalogData());
            this.container.RegisterInstance<IHolderProfileGenerator>(new HolderProfileGenerator());
            return new AssemblyItemViewModelFactory(this.container);
        }
    }
}
