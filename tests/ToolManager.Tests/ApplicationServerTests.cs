/*
 * Checks that starting the application server fills its dependency container with the program's
 * own classes. The test builds the server, calls Start, then resolves each service interface from
 * the container and asserts its exact concrete type. It then checks that two services resolve to
 * the same instance twice, that the catalog holds tool materials and that general options can be
 * found. Finally it checks that two static members point at the expected generator and catalog
 * manager classes.
 */
namespace ToolManager.Tests
{
    using AppFacade.ToolManagerSvc;
    using MastercamExtensions;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using MastercamExtensions.Infrastructure.Services.Help;
    using Prism.Events;
    using Prism.Logging;
    using Stubs.Host;
    using ToolManager.Database.Converters;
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
    using ToolManager.ToolWizard.Services;
    using Unity;
    using Xunit;

    public class ApplicationServerTests
    {
        /// <summary>
        /// Not checked here: the services that need the host's message boxes (IMessageBoxService,
        /// whose members name WPF types, so its class cannot load under Mono): IWizardManager,
        /// IDatabaseManager and the .tooldb importer.
        /// </summary>
        [Fact]
        public void AfterStartEachServiceBuiltWithoutWpfIsItsProgramClass()
        {
            // Asserted first, so a missing shared folder shows up as its own failure rather than
            // as a failing catalog check further down.
            Assert.NotNull(TestDatabases.SharedFolder);
            // The second argument is passed as null, so the test relies on construction and Start
            // working without it.
            var server = new ApplicationServer(ExtensionLicenseType.MastercamDesignMill, null);

            // The container is read only after Start, so each resolve below sees what Start
            // registered.
            server.Start();

            var container = server.Container;
            // IsType demands the exact class and not a derived one, so each line pins one
            // registration, and a changed implementation fails here.
            Assert.IsType<EventAggregator>(container.Resolve<IEventAggregator>());
            Assert.IsType<ConsoleLogger>(container.Resolve<ILoggerFacade>());
            Assert.IsType<ConsoleHelpBrowser>(container.Resolve<IHelpBrowser>());
            Assert.IsType<ProfileBuilder>(container.Resolve<IProfileBuilder>());
            Assert.IsType<ToolProfileLoader>(container.Resolve<IMastercamToolProfileLoader>());
            Assert.IsType<HolderProfileLoader>(container.Resolve<IMastercamHolderProfileLoader>());
            Assert.IsType<LiveCenterProfileLoader>(container.Resolve<IMastercamLiveCenterProfileLoader>());
            Assert.IsType<DatabaseConnectionManager>(container.Resolve<IDatabaseConnectionManager>());
            Assert.IsType<DatabaseLoadHelper>(container.Resolve<IDatabaseLoadHelper>());
            Assert.IsType<ToolTypeFactory>(container.Resolve<IToolTypeFactory>());
            Assert.IsType<AssemblyItemViewModelFactory>(container.Resolve<IAssemblyItemViewModelFactory>());
            Assert.IsType<DefaultDatabaseManager>(container.Resolve<IDefaultDatabaseManager>());
            Assert.IsType<CatalogDatabaseManager>(container.Resolve<ICatalogDatabaseManager>());
            Assert.IsType<UserCatalogDatabaseManager>(container.Resolve<IUserCatalogDatabaseManager>());
            Assert.IsType<ActiveDatabaseCatalogDataManager>(container.Resolve<IActiveDatabaseCatalogDataManager>());
            Assert.IsType<LocalCatalogDataManager>(container.Resolve<ILocalCatalogDataManager>());
            Assert.IsType<CatalogDataManager>(container.Resolve<ICatalogDataManager>());
            Assert.IsType<CatalogDataEditor>(container.Resolve<ICatalogDataEditor>());
            Assert.IsType<ToolManagerWarning>(container.Resolve<IToolManagerWarning>());
            Assert.IsType<EditCoolantService>(container.Resolve<IEditCoolantService>());
            Assert.IsType<ProfileValidator>(container.Resolve<IProfileValidator>());
            Assert.IsType<ProfileModifier>(container.Resolve<IProfileModifier>());
            Assert.IsType<ToolProfileGenerator>(container.Resolve<IToolProfileGenerator>());
            Assert.IsType<HolderProfileGenerator>(container.Resolve<IHolderProfileGenerator>());
            Assert.IsType<LiveCenterProfileGenerator>(container.Resolve<ILiveCenterProfileGenerator>());
            Assert.IsType<HolderSegmentConverter>(container.Resolve<IHolderSegmentConverter>());
            Assert.IsType<ToolWizardPageFactory>(container.Resolve<IToolWizardPageFactory>());

            // One instance of what holds state; the catalog loaded from the shared folder; the
            // options and statics the program reads are there.
            Assert.Same(container.Resolve<IDatabaseConnectionManager>(), container.Resolve<IDatabaseConnectionManager>());
            // Same passes only when the type resolves to one shared instance; a registration that
            // builds a new object per resolve would give two objects and fail.
            Assert.Same(container.Resolve<IToolTypeFactory>(), container.Resolve<IToolTypeFactory>());
            // NotEmpty needs at least one material, so a catalog that loads but holds no materials
            // still fails.
            Assert.NotEmpty(container.Resolve<ICatalogDatabaseManager>().ToolMaterials);
            Assert.NotNull(container.Resolve<IApplicationOptionsManager>().Find<GeneralOptions>());
            // These statics are read after Start, so the test expects Start to have set them, and
            // their exact types are checked like the container's.
            Assert.IsType<ToolProfileGenerator>(ProfileGenerator.ToolProfileGenerator);
            Assert.IsType<CatalogDataManager>(ManufacturerConverter.CatalogDataManager);
        }
    }
}
