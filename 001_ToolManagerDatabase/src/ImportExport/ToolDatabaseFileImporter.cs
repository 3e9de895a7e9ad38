using System;
using System.IO;
using System.Windows;

using Prism.Events;
using Prism.Logging;

using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

using ToolManager.Database.Resources;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.Services;

using ToolManager.Database.ProfileUtilities;

namespace ToolManager.Database.ImportExport
{
    /// <summary>
    /// Opens a tool database file as a Services.ToolDatabase; all services are passed on to it
    /// unchanged.
    /// </summary>
    public class ToolDatabaseFileImporter:IFileImporter
    {
        private readonly ILoggerFacade logger;
        private readonly IEventAggregator events;
        private readonly IApplicationOptionsManager options;
        private readonly IMessageBoxService messageBoxService;
        private readonly IAssemblyItemViewModelFactory viewModelFactory;
        private readonly IToolTypeFactory toolTypeFactory;
        private readonly IDefaultDatabaseManager defaultDatabaseManager;
        private readonly ICatalogDataManager catalogDataManager;
		private readonly IProfileBuilder profileBuilder;

		public ToolDatabaseFileImporter(ILoggerFacade logger, IEventAggregator events, IApplicationOptionsManager options,
			IMessageBoxService messageBoxService, IAssemblyItemViewModelFactory viewModelFactory, IToolTypeFactory toolTypeFactory,
			IDefaultDatabaseManager defaultDatabaseManager, ICatalogDataManager catalogDataManager, IProfileBuilder profileBuilder)
		{
			this.logger = logger;
			this.events = events;
			this.options = options;
			this.messageBoxService = messageBoxService;
			FileFormat=new ToolDatabaseFileFormat();
			this.viewModelFactory = viewModelFactory;
			this.toolTypeFactory = toolTypeFactory;
			this.defaultDatabaseManager = defaultDatabaseManager;
			this.catalogDataManager = catalogDataManager;
			this.profileBuilder = profileBuilder;
		}

		public Type ImportType => typeof(Services.ToolDatabase);

		public IFileFormat FileFormat { get; private set; }

		/// <summary>
		/// Both arguments are required, even though optionProvider is only checked here and not
		/// passed on.
		/// </summary>
		public object Import(string filePath, IImportExportOptionProvider optionProvider)
        {
			if (filePath == null) throw new ArgumentNullException("filePath");
			if (optionProvider == null) throw new ArgumentNullException("optionProvider");

			// The fifth argument is null, and the connection type is always ToolDatabase.
			return new Services.ToolDatabase(filePath, logger, events, options, 
				null, DatabaseConnectionTypes.ToolDatabase, messageBoxService, viewModelFactory, toolTypeFactory, 
				defaultDatabaseManager, catalogDataManager, profileBuilder);
        }

        /// <summary>
        /// Both arguments are required; the stream itself is not passed to the ToolDatabase.
        /// </summary>
        public object Import(Stream inputStream, IImportExportOptionProvider optionProvider)
        {
			if (inputStream == null) throw new ArgumentNullException("inputStream");
			if (optionProvider == null) throw new ArgumentNullException("optionProvider");

			return new Services.ToolDatabase("Not gonna work", logger, events, options,
		        null, DatabaseConnectionTypes.ToolDatabase, null, messageBoxService, viewModelFactory, toolTypeFactory,
				defaultDatabaseManager, catalogDataManager, profileBuilder);
        }
    }
}
