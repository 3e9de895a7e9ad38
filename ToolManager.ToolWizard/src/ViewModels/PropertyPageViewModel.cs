/*
 * Backs a tool wizard page that edits properties of a tool assembly item. The constructor passes
 * the item to the base page and builds a manufacturer-data manager over that same item from the
 * catalog manager and editor. It keeps the help browser, options manager and catalog manager for
 * derived pages.
 */
namespace ToolManager.ToolWizard.ViewModels
{
    #region Uses

    using ToolManager.Database.Options;
    using ToolManager.Database.Services.CatalogDataEditor;
    using ToolManager.Database.Services.CatalogDataManager;
    using ToolManager.Database.ViewModels;

    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    #endregion

    public class PropertyPageViewModel : WizardPageViewModel
    {
        #region Constructors and Destructors

        public PropertyPageViewModel(
            IApplicationOptionsManager optionsManager,
            MastercamExtensions.Infrastructure.Services.Help.IHelpBrowser helpBrowser,
            ICatalogDataManager catalogDataManager,
            ICatalogDataEditor catalogDataEditor,
            TlAssemblyItemViewModel mill)
            : base(mill)
        {
            this.HelpBrowser = helpBrowser;
            this.OptionsManager = optionsManager;
            this.CatalogDataManager = catalogDataManager;
            // Each page creates its own manufacturer manager, working on the item given to the
            // base constructor.
            this.ManufacturerManager = new ItemManufacturerDataManagerViewModel(catalogDataManager, catalogDataEditor, mill);
        }
        #endregion

        #region Properties
        public ItemManufacturerDataManagerViewModel ManufacturerManager { get; private set; }

        public string PropertyTopText { get; set; }

        /// <summary>
        /// The options manager is queried on every read, so no unit setting is cached in this
        /// class.
        /// </summary>
        public bool IsMetricMode => this.OptionsManager.Find<GeneralOptions>().IsMetric;

        protected MastercamExtensions.Infrastructure.Services.Help.IHelpBrowser HelpBrowser { get; private set; }

        protected IApplicationOptionsManager OptionsManager { get; private set; }

        protected ICatalogDataManager CatalogDataManager { get; private set; }
        #endregion
    }
}
