/*
 * Imports a tool database from a file path or from a stream and returns it as a loaded
 * Services.ToolDatabase. The path overload asks the connection manager to open the file. If the
 * returned code is nonzero, it shows a message box and returns null. Otherwise it builds the
 * database from the injected services and loads it before returning. The stream overload writes
 * the bytes to a temporary file and hands that path to the path overload, so both follow one
 * route.
 */
using System;
using System.Collections.Generic;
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
using ToolManager.Database.Services.DatabaseConnectionManagement;
using ToolManager.Errors;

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
		private readonly IDatabaseConnectionManager connectionManager;

		public ToolDatabaseFileImporter(ILoggerFacade logger, IEventAggregator events, IApplicationOptionsManager options,
			IMessageBoxService messageBoxService, IAssemblyItemViewModelFactory viewModelFactory, IToolTypeFactory toolTypeFactory,
			IDefaultDatabaseManager defaultDatabaseManager, ICatalogDataManager catalogDataManager, IProfileBuilder profileBuilder,
			IDatabaseConnectionManager connectionManager)
		{
			this.logger = logger;
			this.events = events;
			this.options = options;
			this.messageBoxService = messageBoxService;
			// FileFormat is set only here; its private setter keeps it fixed for the importer's
			// lifetime.
			FileFormat=new ToolDatabaseFileFormat();
			this.viewModelFactory = viewModelFactory;
			this.toolTypeFactory = toolTypeFactory;
			this.defaultDatabaseManager = defaultDatabaseManager;
			this.catalogDataManager = catalogDataManager;
			this.profileBuilder = profileBuilder;
			this.connectionManager = connectionManager;
		}

		/// <summary>
		/// Callers can use ImportType to know that a non-null result of Import can be cast to
		/// Services.ToolDatabase.
		/// </summary>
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

			// Opened as DatabaseManager.OpenDatabase does; a nonzero code is shown and nothing is returned.
			int connectionError = connectionManager.OpenToolDatabaseConnection(filePath);
			// Zero means the connection opened. Any other code is wrapped in an EDO DatabaseError
			// and shown to the user, and the method returns null without throwing, so callers must
			// test for null.
			if (connectionError != 0)
			{
				messageBoxService.Show(new DatabaseError(DatabaseErrorCategory.EDO, connectionError, "").ToString(), ApplicationStrings.Caption);
				return null;
			}

			// The connection type is always ToolDatabase.
			var database = new Services.ToolDatabase(filePath, logger, events, options, 
				connectionManager, DatabaseConnectionTypes.ToolDatabase, (List<string>)null, messageBoxService, viewModelFactory, toolTypeFactory, 
				defaultDatabaseManager, catalogDataManager, profileBuilder);
			// Loading happens before the return so callers get a populated database; anything
			// LoadDatabase throws is not caught here.
			database.LoadDatabase();
			return database;
        }

        /// <summary>
        /// Both arguments are required; the stream is copied to a temporary .tooldb file, which is imported.
        /// </summary>
        public object Import(Stream inputStream, IImportExportOptionProvider optionProvider)
        {
			if (inputStream == null) throw new ArgumentNullException("inputStream");
			if (optionProvider == null) throw new ArgumentNullException("optionProvider");

			// A fresh Guid gives each import its own file name, so repeated imports do not
			// overwrite one another in the temp folder.
			string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tooldb");
			// The using block closes the file before the path overload opens a connection to it.
			using (var file = File.Create(filePath))
				inputStream.CopyTo(file);

			// Delegating keeps the connection check, error message and loading in one place; a
			// failed connection makes this overload return null too.
			return Import(filePath, optionProvider);
        }
    }
}
