namespace ToolManager.Database.Services
{
    using global::ToolManager.Database.Options;
    using global::ToolManager.Database.Resources;
    using global::ToolManager.Database.Services.DatabaseConnectionManagement;
    using global::ToolManager.Database.Services.CatalogDataManager;
    using global::ToolManager.Database.ProfileUtilities;
    using global::ToolManager.Database.ToolDatabase;
    using global::ToolManager.Database.ViewModels;
    using global::ToolManager.Errors;
    using MastercamExtensions.Infrastructure.Services;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using Unity;
    using Prism.Events;
    using Prism.Logging;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Provides best practices and common routines for performing various functions with Tool Databases.
    /// Only one instance (or more precisely, one class instance for each document type) can be located in 
    /// the application container.
    /// </summary>
    public class DatabaseManager : IDatabaseManager
    {
        #region Constructors

        public DatabaseManager(IUnityContainer unity, IApplicationOptionsManager optionsManager, IMessageBoxService messageBoxService,
                               ILoggerFacade logger, IEventAggregator eventAggregator, IDatabaseConnectionManager connectionManager,
                               IAssemblyItemViewModelFactory viewModelFactory, IToolTypeFactory toolTypeFactory,
                               IDefaultDatabaseManager defaultDatabaseManager, ICatalogDataManager catalogDataManager,
                               IProfileBuilder profileBuilder)
        {
            Unity = unity;
            MessageBox = messageBoxService;
            Logger = logger;
            EventAggregator = eventAggregator;
            OptionsManager = optionsManager;
            ConnectionManager = connectionManager;
            ViewModelFactory = viewModelFactory;
            ToolTypeFactory = toolTypeFactory;
            DefaultDatabaseManager = defaultDatabaseManager;
            CatalogDataManager = catalogDataManager;
            this.ProfileBuilder = profileBuilder;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Provides access to the database information
        /// </summary>
        public IToolDatabase ToolDatabase { get; set; }

        public ISearchDatabase SearchDatabase { get; set; }

        /// <summary>
        /// Flags whether the database is open or not.
        /// </summary>
        public bool IsOpen
        {
            // Reports false while no database has been opened; the setter does nothing in that
            // case.
            get { return ToolDatabase != null && ToolDatabase.IsOpen; }
            set
            {
                if (ToolDatabase != null)
                    ToolDatabase.IsOpen = value;
            }
        }

        /// <summary>
        /// True only once the background load started in OpenDatabase has completed.
        /// </summary>
        public bool IsLoaded
        {
            get { return ToolDatabase != null && ToolDatabase.IsLoaded; }
            set
            {
                if (ToolDatabase != null)
                    ToolDatabase.IsLoaded = value;
            }
        }

        /// <summary>
        /// Flags whether the search database is open or not.
        /// </summary>
        public bool SearchIsOpen
        {
            get { return SearchDatabase != null && SearchDatabase.IsOpen; }
            set
            {
                if (SearchDatabase != null)
                    SearchDatabase.IsOpen = value;
            }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Provides an instance of the DefaultDatabaseHelper used throughout the application.
        /// </summary>
        protected IDefaultDatabaseManager DefaultDatabaseManager { get; set; }

        protected ICatalogDataManager CatalogDataManager { get; set; }

        protected IProfileBuilder ProfileBuilder { get; set; }

        protected IUnityContainer Unity { get; set; }

        protected IMessageBoxService MessageBox { get; set; }

        protected ILoggerFacade Logger { get; set; }

        protected IEventAggregator EventAggregator { get; set; }

        protected IApplicationOptionsManager OptionsManager { get; set; }

        protected IDatabaseConnectionManager ConnectionManager { get; set; }

        protected IAssemblyItemViewModelFactory ViewModelFactory { get; set; }

        protected IToolTypeFactory ToolTypeFactory { get; set; }


        #endregion

        #region Public Methods

        #region database object collection management

        /// <summary>
        /// Creates a new database record of the selected type.
        /// This handles entire collection types.
        /// </summary>
        public ObservableCollection<TlCutParamViewModel> Insert(DatabaseDocumentType documentType, ref TlCutParamViewModel newRow)
        {
            ObservableCollection<TlCutParamViewModel> collection = new ObservableCollection<TlCutParamViewModel>();

            switch (documentType)
            {
                // Tool and holder are not handled by this overload, and neither are other document
                // types; they return an empty collection and leave newRow unchanged.
                case DatabaseDocumentType.Tool:
                case DatabaseDocumentType.Holder:
                    break;
                case DatabaseDocumentType.CutParameter:
                    int originalCount = ToolDatabase.CutparamLibrary.Count;

                    // The default cut parameter follows the current unit setting, so the same
                    // insert yields metric or inch values depending on GeneralOptions.
                    TlCutParam param = DefaultDatabaseManager.GetDefaultCutParameter(OptionsManager.Find<GeneralOptions>().IsMetric);

                    collection = ToolDatabase.AddCutParameter(ref newRow, param);

                    // If the returned collection is smaller than the library was before the add,
                    // the in-memory list is taken as out of step with the file; the cut parameter
                    // document is reloaded and the full library is returned instead. For example,
                    // 10 rows before and 9 returned triggers a reload.
                    if (originalCount > collection.Count)
                    {
                        ToolDatabase.LoadDocument(DatabaseDocumentType.CutParameter);

                        return ToolDatabase.CutparamLibrary;
                    }
                    break;
            }

            return collection;
        }

        public ObservableCollection<TlMaterialViewModel> Insert(DatabaseDocumentType documentType, ref TlMaterialViewModel newRow)
        {
            ObservableCollection<TlMaterialViewModel> collection = new ObservableCollection<TlMaterialViewModel>();

            switch (documentType)
            {
                // Only Material is handled here; every other type returns an empty collection.
                case DatabaseDocumentType.Tool:
                case DatabaseDocumentType.Holder:
                case DatabaseDocumentType.CutParameter:
                case DatabaseDocumentType.Assembly:
                    break;
                case DatabaseDocumentType.Material:
                    int originalCount = ToolDatabase.MaterialLibrary.Count;

                    collection = ToolDatabase.AddMaterial(ref newRow, null);

                    // Same recovery as for cut parameters: a shrunken result causes the material
                    // document to be reloaded and the whole material library to be returned.
                    if (originalCount > collection.Count)
                    {
                        ToolDatabase.LoadDocument(DatabaseDocumentType.Material);

                        return ToolDatabase.MaterialLibrary;
                    }
                    break;
            }

            return collection;
        }

        public ObservableCollection<TlAssemblyItemViewModel> Insert(DatabaseDocumentType documentType, TlAssemblyItem obj,
                                                                    ref TlAssemblyItemViewModel newRow, bool autoAssignToolNumber = false)
        {
            ObservableCollection<TlAssemblyItemViewModel> collection = new ObservableCollection<TlAssemblyItemViewModel>();

            switch (documentType)
            {
                // Other document types fall through and return an empty collection. The tool name
                // is always passed as an empty string.
                case DatabaseDocumentType.Tool:
                    collection = ToolDatabase.AddTool(ref newRow, obj, string.Empty, autoAssignToolNumber);

                    break;
                case DatabaseDocumentType.Holder:
                    collection = ToolDatabase.AddHolder(ref newRow, obj);

                    break;
            }

            return collection;
        }

        public ObservableCollection<TlAssemblyViewModel> Insert(TlAssembly obj)
        {
            // Callers that do not need the created view model use this overload; the row produced
            // by AddAssembly is discarded.
            TlAssemblyViewModel newRow = null;

            return Insert(obj, ref newRow);
        }

        public ObservableCollection<TlAssemblyViewModel> Insert(TlAssembly obj, ref TlAssemblyViewModel newRow)
        {
            return ToolDatabase.AddAssembly(ref newRow, obj);
        }

        /// <summary>
        /// Passing null as the source asks AddAssembly for a new assembly without copying an
        /// existing one.
        /// </summary>
        public ObservableCollection<TlAssemblyViewModel> Insert(ref TlAssemblyViewModel newRow)
        {
            return ToolDatabase.AddAssembly(ref newRow, null);
        }

        public ObservableCollection<TlAssemblyViewModel> Insert(TlAssemblyViewModel obj, ref TlAssemblyViewModel newRow)
        {
            return ToolDatabase.AddAssembly(ref newRow, obj);
        }

        public ObservableCollection<TlMaterialViewModel> Insert(TlMaterial obj, ref TlMaterialViewModel newRow)
        {
            return ToolDatabase.AddMaterial(ref newRow, obj);
        }

        public ObservableCollection<TlCutParamViewModel> Insert(TlCutParam obj, ref TlCutParamViewModel newRow)
        {
            return ToolDatabase.AddCutParameter(ref newRow, obj);
        }

        #endregion

        /// <summary>
        /// Freezes undo tracking, so incoming changes are not tracked, allowing for rapid unattended insertion of
        /// objects into the database.  Ensure you call ResumeUndoTransaction after the insertion is complete.
        /// </summary>
        public bool FreezeUndoTransaction(DatabaseDocumentType documentType)
        {
            // Must be paired with ResumeUndoTransaction for the same document type, or later edits
            // to that document stay untracked.
            return ToolDatabase.FreezeUndo(documentType);
        }

        /// <summary>
        /// Resumes undo tracking so that changes will first create an undo history node.  Meant to be used after
        /// calling FreezeUndoTransaction has finished.
        /// </summary>
        public void ResumeUndoTransaction(DatabaseDocumentType documentType)
        {
            ToolDatabase.ResumeUndo(documentType);
        }

        /// <summary>
        /// Opens a connection to the selected Tool Database and initializes internal structures.
        /// </summary>
        public bool OpenDatabase(string fileName)
        {
            int connectionError = ConnectionManager.OpenToolDatabaseConnection(fileName);

            // Any nonzero code from the connection manager is treated as a failure; it is shown to
            // the user as an EDO category error and no database object is created.
            if (connectionError != 0)
            {
                DatabaseError error = new DatabaseError(DatabaseErrorCategory.EDO, connectionError, "");

                MessageBox.Show(error.ToString(), ApplicationStrings.Caption);

                return false;
            }

            // CoreToolDatabase is independent, IsLoaded will be updated when
            // the loadDatabase call finishes									
            ToolDatabase newDatabase = new ToolDatabase(fileName, Logger, EventAggregator, OptionsManager, ConnectionManager, DatabaseConnectionTypes.ToolDatabase,
                                                        (List<string>)null, this.MessageBox, this.ViewModelFactory,
                                                        this.ToolTypeFactory, this.DefaultDatabaseManager,
                                                        this.CatalogDataManager,
                                                        this.ProfileBuilder);
            // The load runs on its own thread, so this method returns before the library is
            // loaded; IsOpen becomes true here while IsLoaded stays false until LoadDatabase
            // finishes. Callers that need rows must check IsLoaded, not IsOpen.
            Thread loadThread = new Thread(newDatabase.LoadDatabase) { Name = "ToolDB Load" };
            loadThread.Start();

            // The property is assigned only after the connection opened and the load thread
            // started; on a connection error the previous ToolDatabase, if any, is left in place
            // and this returns false.
            ToolDatabase = newDatabase;
            // IsOpen forwards to ToolDatabase, so this setter only has effect because ToolDatabase
            // was assigned on the line before.
            IsOpen = true;
            // The file monitor starts while the background load may still be running.
            ToolDatabase.StartFileMonitor();
            return IsOpen;
        }

        /// <summary>
        /// Safely closes the database.
        /// NOTE: several UI elements do require a reference to the database and it will persist until typically the application exits.
        /// However this flags the closed condition and normally will be the much more important indicator to consider the database not in use.
        /// </summary>
        public void Close()
        {
            // Close is called on the underlying database only when it is open, so repeated calls
            // are harmless. The ToolDatabase reference is kept after closing.
            if (ToolDatabase != null && ToolDatabase.IsOpen)
                ToolDatabase.Close();

            // Clearing the flag still works when the database object exists but was already
            // closed.
            IsOpen = false;
        }

        /// <summary>
        /// Opens a connection to the selected database and initializes internal structures.
        /// </summary>
        public bool OpenSearchDatabase(string fileName)
        {
            // An open search database is closed before the new connection is attempted, so a
            // failed open leaves no search database open even though SearchDatabase still refers
            // to the old object.
            if (SearchIsOpen && SearchDatabase != null && SearchDatabase.IsOpen)
                SearchDatabase.Close();

            int connectionError = ConnectionManager.OpenSearchDatabaseConnection(fileName);

            // As with the tool database, any nonzero code is reported to the user and the method
            // returns false.
            if (connectionError != 0)
            {
                DatabaseError error = new DatabaseError(DatabaseErrorCategory.EDO, connectionError, "");

                MessageBox.Show(error.ToString(), ApplicationStrings.Caption);
                return false;
            }

            // Unlike the tool database, the search database is not loaded on a background thread
            // and gets no file monitor.
            SearchDatabase newDatabase = new SearchDatabase(fileName, Logger, EventAggregator, OptionsManager, ConnectionManager, DatabaseConnectionTypes.SearchDatabase, this.MessageBox, this.ViewModelFactory);
            SearchDatabase = newDatabase;

            // SearchIsOpen forwards to SearchDatabase, so it must be set after the new object is
            // assigned.
            SearchIsOpen = true;

            return SearchIsOpen;
        }

        /// <summary>
        /// Safely closes the database.
        /// NOTE: several UI elements do require a reference to the database and it will persist until typically the application exits.
        /// However this flags the closed condition and normally will be the much more important indicator to consider the database not in use.
        /// </summary>
        public void CloseSearch()
        {
            if (SearchIsOpen && SearchDatabase != null && SearchDatabase.IsOpen)
                SearchDatabase.Close();

            SearchIsOpen = false;
        }

        #endregion
    }
}
