namespace ToolManager.Database.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core;
    using System.Data.Entity.Core.Objects;
    using System.Data.SQLite;
    using System.Dynamic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using MachineBuilder.Models;
    using MastercamExtensions.Infrastructure;
    using MastercamExtensions.Infrastructure.Services;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using Prism.Events;
    using Prism.Logging;
    using ToolManager.Database.Errors;
    using ToolManager.Database.Events;
    using ToolManager.Database.Options;
    using ToolManager.Database.ProfileUtilities;
    using ToolManager.Database.Resources;
    using ToolManager.Database.Services.CatalogDataManager;
    using ToolManager.Database.Services.DatabaseConnectionManagement;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Database.ValidityChecking;
    using ToolManager.Database.ViewModels;
    using ToolManager.Errors;

    /// <summary>
    /// Represents the tool database.
    /// </summary>
    public class ToolDatabase : Database, IToolDatabase
    {
        private readonly ILoggerFacade logger;
        private readonly IEventAggregator eventAggregator;
        private readonly IApplicationOptionsManager optionsManager;
        private readonly IDatabaseConnectionManager connectionManager;
        private readonly IMessageBoxService messageBoxService;
        private readonly IAssemblyItemViewModelFactory viewModelFactory;
        private readonly IDefaultDatabaseManager defaultDatabaseManager;
        private readonly ICatalogDataManager catalogDataManager;
        private readonly IProfileBuilder profileBuilder;
        private readonly DatabaseConnectionTypes connectionType;
        private readonly SynchronizationContext syncCtx;
        private readonly List<string> docTypes;
        private readonly List<DatabaseError> invalidToolWarnings = new ();
        private readonly ReloadEvent onReloadEvent;
        private readonly PropertyObserver<ToolDatabase> fileObserver;
        private readonly PropertyObserver<ToolDatabase> dataObserver;
        private Thread fileMonitorThread;
        private bool isDirty;
        private bool isLoaded;
        private bool updating;
        private bool invalidToolMonitoring;
        private DateTime lastModified;
        private bool modified;
        private string databaseName;
        private string fullDatabaseName;
        private string userId;
        private int undoChanges;
        private int priorUndoChanges = 6;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolDatabase" /> class.
        /// </summary>
        /// <param name="database">The database to access.</param>
        /// <param name="logger">The exception logging service.</param>
        /// <param name="events">The event aggregator service.</param>
        /// <param name="options">The application options manager.</param>
        /// <param name="connectionManager">Database connection manager.</param>
        /// <param name="connectionType">Database connection type.</param>
        /// <param name="messageBoxService">Message box service.</param>
        /// <param name="viewModelFactory">Assembly item view model Factory.</param>
        /// <param name="toolTypeFactory">The type factory service.</param>
        /// <param name="defaultDatabaseManager">The default database service.</param>
        /// <param name="catalogDataManager">Catalog data manager.</param>
        /// <param name="profileBuilder">Profile builder.</param>
        public ToolDatabase(string database, ILoggerFacade logger, IEventAggregator events, IApplicationOptionsManager options, IDatabaseConnectionManager connectionManager, DatabaseConnectionTypes connectionType, IMessageBoxService messageBoxService, IAssemblyItemViewModelFactory viewModelFactory, IToolTypeFactory toolTypeFactory, IDefaultDatabaseManager defaultDatabaseManager, ICatalogDataManager catalogDataManager, IProfileBuilder profileBuilder)
            : base(toolTypeFactory)
        {
            this.viewModelFactory = viewModelFactory;

            this.userId = Guid.NewGuid().ToString().Substring(0, 6);
            this.logger = logger;
            this.eventAggregator = events;
            this.optionsManager = options;
            this.connectionManager = connectionManager;
            this.connectionType = connectionType;
            this.messageBoxService = messageBoxService;
#pragma warning disable SA1113, SA1115 // Parameter should be on same line as previous parameter
            this.defaultDatabaseManager = defaultDatabaseManager;
            this.catalogDataManager = catalogDataManager;
            this.profileBuilder = profileBuilder;

            this.ToolLibrary = new ObservableCollection<TlAssemblyItemViewModel>();
            this.HolderLibrary = new ObservableCollection<TlAssemblyItemViewModel>();
            this.MaterialLibrary = new ObservableCollection<TlMaterialViewModel>();
            this.AssemblyLibrary = new ObservableCollection<TlAssemblyViewModel>();
            this.CutparamLibrary = new ObservableCollection<TlCutParamViewModel>();
            this.AssemblyHolderLibrary = new ObservableCollection<TlAssemblyItemViewModel>();
            this.BadToolList = new ObservableCollection<TlAssemblyItemViewModel>();

#pragma warning restore SA1113, SA1115 // Parameter should be on same line as previous parameter
            this.IsOpen = File.Exists(database);
            this.isLoaded = false;
            // The context is captured here, so the object must be created on the UI thread for
            // posted callbacks to reach it. With a null context, lists are filled at once and no
            // command requery is posted.
            this.syncCtx = SynchronizationContext.Current;
            this.modified = false;
            this.onReloadEvent += this.DoReloadEvent;

            this.fileObserver = new PropertyObserver<ToolDatabase>(this);
            this.fileObserver.RegisterHandler(p => p.Modified, p => this.HandleDatabaseModified(p.Modified));
            this.dataObserver = new PropertyObserver<ToolDatabase>(this);
            this.dataObserver.RegisterHandler(p => p.IsDirty, p => this.HandleDataIsDirty(p.IsDirty));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolDatabase" /> class.
        /// </summary>
        /// <param name="database">The database to access.</param>
        /// <param name="logger">The exception logging service.</param>
        /// <param name="events">The event aggregator service.</param>
        /// <param name="options">The application options manager.</param>
        /// <param name="connectionManager">Database connection manager.</param>
        /// <param name="connectionType">Database connection type.</param>
        /// <param name="types">The document types to use when loading the database.</param>
        /// <param name="messageBoxService">Message box service.</param>
        /// <param name="viewModelFactory">The view model factory service.</param>
        /// <param name="toolTypeFactory">The type factory service.</param>
        /// <param name="defaultDatabaseManager">The default database service.</param>
        /// <param name="catalogDataManager">The catalog data manager class.</param>
        /// <param name="profileBuilder">Profile builder.</param>
        public ToolDatabase(string database, ILoggerFacade logger, IEventAggregator events, IApplicationOptionsManager options, IDatabaseConnectionManager connectionManager, DatabaseConnectionTypes connectionType, List<string> types, IMessageBoxService messageBoxService, IAssemblyItemViewModelFactory viewModelFactory, IToolTypeFactory toolTypeFactory, IDefaultDatabaseManager defaultDatabaseManager, ICatalogDataManager catalogDataManager, IProfileBuilder profileBuilder)
            : base(toolTypeFactory)
        {
#pragma warning disable SA1113 // Parameter should be on same line as previous parameter
            try
            {
                this.viewModelFactory = viewModelFactory;
                this.DatabaseName = database;
                this.docTypes = types;
                this.FullDatabaseName = database;
#pragma warning restore SA1113 // Parameter should be on same line as previous parameter
                this.DatabaseID = database;
                this.connectionManager = connectionManager;
                this.connectionType = connectionType;
                this.messageBoxService = messageBoxService;
#pragma warning disable SA1113, SA1115 // Parameter should be on same line as previous parameter
                this.defaultDatabaseManager = defaultDatabaseManager;
                this.catalogDataManager = catalogDataManager;
                this.profileBuilder = profileBuilder;
                this.userId = Guid.NewGuid().ToString().Substring(0, 6);
                this.IsDirty = false;
                this.logger = logger;
                this.optionsManager = options;
                this.eventAggregator = events;
                this.updating = false;
                this.invalidToolMonitoring = false;

                this.ToolLibrary = new ObservableCollection<TlAssemblyItemViewModel>();
                this.HolderLibrary = new ObservableCollection<TlAssemblyItemViewModel>();
                this.MaterialLibrary = new ObservableCollection<TlMaterialViewModel>();
                this.AssemblyLibrary = new ObservableCollection<TlAssemblyViewModel>();
                this.CutparamLibrary = new ObservableCollection<TlCutParamViewModel>();
                this.AssemblyHolderLibrary = new ObservableCollection<TlAssemblyItemViewModel>();
                this.BadToolList = new ObservableCollection<TlAssemblyItemViewModel>();

#pragma warning restore SA1113, SA1115 // Parameter should be on same line as previous parameter
                this.syncCtx = SynchronizationContext.Current;
                this.isLoaded = false;
                this.modified = false;

                // Clears the updating flag, and refreshes the recorded write time if the base
                // reports the database as already open.
                this.FinalizeDatabaseUpdate();

                this.onReloadEvent += this.DoReloadEvent;

                this.IsOpen = File.Exists(database);
                this.fileObserver = new PropertyObserver<ToolDatabase>(this);
                this.fileObserver.RegisterHandler(p => p.Modified, p => this.HandleDatabaseModified(p.Modified));
                this.dataObserver = new PropertyObserver<ToolDatabase>(this);
                this.dataObserver.RegisterHandler(p => p.IsDirty, p => this.HandleDataIsDirty(p.IsDirty));
            }
            catch (Exception e)
            {
                // SQLite detail from an inner exception goes only to the log. The rethrown
                // exception carries the general message plus the outer exception's message.
                string message = ApplicationStrings.DatabaseInitializationException;
                string exceptionMessage = message + Environment.NewLine + e.Message;
                if (e.InnerException is SQLiteException)
                {
                    SQLiteException sqle = e.InnerException as SQLiteException;
                    message += Environment.NewLine + sqle.Message;
                    message += Environment.NewLine + sqle.StackTrace;
                }

                message = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", message, Environment.NewLine, e.Message);
                this.logger.Log(message, Category.Exception, Priority.High);
                throw new ToolManagerDatabaseException(exceptionMessage);
            }
        }

        private delegate void FillLists(object obj);

        /// <summary>
        /// Provides a delegate to signal a reload initiation from the classes implementing this class.
        /// </summary>
        /// <param name="sender">The class calling the reload.</param>
        public delegate void ReloadEvent(object sender);

        /// <summary>
        /// Gets or sets the DatabseID.
        /// </summary>
        public string DatabaseID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the database is loaded.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return this.isLoaded;
            }

            set
            {
                this.isLoaded = value;
                if (this.syncCtx != null)
                {
                    // Posted to the UI context so WPF commands re-evaluate CanExecute after a load
                    // or a close, even when the flag is set from another thread.
                    this.syncCtx.Post(state => CommandManager.InvalidateRequerySuggested(), null);
                }
            }
        }

        /// <summary>
        /// Gets or sets the UI database name.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return this.databaseName;
            }

            set
            {
                // Only the file name is stored, for display. FullDatabaseName holds the path that
                // the file monitor and SQLite use.
                string name = Path.GetFileName(value);
                if (this.databaseName != name)
                {
                    this.databaseName = name;
                    this.RaisePropertyChanged("DatabaseName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the full database name.
        /// </summary>
        public string FullDatabaseName
        {
            get
            {
                return this.fullDatabaseName;
            }

            set
            {
                if (this.fullDatabaseName != value)
                {
                    this.fullDatabaseName = value;
                    this.RaisePropertyChanged("DatabaseName");
                }
            }
        }

        /// <summary>
        /// Gets the user id of the current connection.
        /// </summary>
        public string UserID
        {
            get
            {
                // The id comes from the undo/redo connection. HandleDatabaseModified compares it
                // with the user in the undo tables.
                if (this.LocalConnection == null)
                {
                    return string.Empty;
                }

                return this.LocalConnection.UserId;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database has data that needs saving.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return this.isDirty;
            }

            set
            {
                if (this.isDirty != value)
                {
                    this.isDirty = value;
                    this.RaisePropertyChanged("IsDirty");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database has been modified by another process.
        /// </summary>
        public bool Modified
        {
            get
            {
                return this.modified;
            }

            set
            {
                if (this.modified != value)
                {
                    this.modified = value;
                    this.RaisePropertyChanged("Modified");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the connection can undo or redo changes.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                return this.LocalConnection != null && this.LocalConnection.CanUndoRedo;
            }
        }

        /// <summary>
        /// Gets an indication that the filter contains bad tools.
        /// </summary>
        public bool ContainsErrors => this.BadToolList.Count > 0;

        /// <summary>
        /// Gets the coolant library.
        /// </summary>
        public IObjectSet<TlCoolant> Coolants => this.LocalConnection.GetDatabaseContext(false).TlCoolants;

        /// <summary>
        /// Gets the list of tool holders that are assemblies.
        /// </summary>
        public ObservableCollection<TlAssemblyItemViewModel> AssemblyHolderLibrary { get; private set; }

        /// <summary>
        /// Gets the tool library.
        /// </summary>
        public ObservableCollection<TlAssemblyItemViewModel> ToolLibrary { get; private set; }

        /// <summary>
        /// Gets the material library.
        /// </summary>
        public ObservableCollection<TlMaterialViewModel> MaterialLibrary { get; private set; }

        /// <summary>
        /// Gets or sets the tool holder profile segments.
        /// </summary>
        public List<TlHolderSegment> HolderSegments { get; set; }

        /// <summary>
        /// Gets the tool holder library.
        /// </summary>
        public ObservableCollection<TlAssemblyItemViewModel> HolderLibrary { get; private set; }

        /// <summary>
        /// Gets the cut parameter library.
        /// </summary>
        public ObservableCollection<TlCutParamViewModel> CutparamLibrary { get; private set; }

        /// <summary>
        /// Gets the assembly library.
        /// </summary>
        public ObservableCollection<TlAssemblyViewModel> AssemblyLibrary { get; private set; }

        /// <summary>
        /// Gets the bad tool list.
        /// </summary>
        public ObservableCollection<TlAssemblyItemViewModel> BadToolList { get; private set; }

        /// <summary>
        /// Gets or sets the manufacturer library.
        /// </summary>
        public List<TlManufacturer> Manufacturers { get; set; }

        /// <summary>
        /// Gets or sets the tool grade library.
        /// </summary>
        public List<TlToolGrade> ToolGrades { get; set; }

        private IUndoRedoDatabaseConnection LocalConnection
        {
            get
            {
                // Looked up on every access rather than cached, so it follows the connection
                // manager's current connection for this type.
                return this.connectionManager.GetUndoRedoConnection(this.connectionType);
            }
        }

        /// <summary>
        /// Close the database connection.
        /// </summary>
        public override void Close()
        {
            // IsOpen is cleared first, so the monitor loop ends. Any live monitor thread is
            // stopped before the final save, so that save is not reported as an outside change.
            this.IsOpen = false;
            this.IsLoaded = false;
            if (this.fileMonitorThread != null && this.fileMonitorThread.IsAlive)
            {
                this.fileMonitorThread.Abort();
            }

            if (this.LocalConnection != null && this.LocalConnection.GetDatabaseContext(false) != null)
            {
                this.InitializeDatabaseUpdate();

                try
                {
                    // An UpdateException on the final save is swallowed, so closing always goes on
                    // to clear the lists and release the connection.
                    this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                }
                catch (UpdateException)
                {
                    // Happens if database is open for write(ie. another database)
                }

                this.FinalizeDatabaseUpdate();
            }

            this.DatabaseID = string.Empty;
            this.AssemblyHolderLibrary.Clear();
            this.AssemblyLibrary.Clear();
            this.CutparamLibrary.Clear();
            this.HolderLibrary.Clear();
            this.MaterialLibrary.Clear();
            this.ToolLibrary.Clear();
            this.BadToolList.Clear();
            if (this.HolderSegments != null)
            {
                this.HolderSegments.Clear();
            }

            this.connectionManager.FinalizeConnection(this.connectionType);
        }

        /// <summary>
        /// Start the file monitoring thread.
        /// </summary>
        public void StartFileMonitor()
        {
            this.ThreadingStartFileMonitor();
        }

        /// <summary>
        /// Get the next valid number.
        /// </summary>
        /// <param name="isCatalogItem">Indicator for getting the next number for a cached tool.</param>
        /// <returns>Returns a valid tool number.</returns>
        public int GetNextToolNumber(bool isCatalogItem)
        {
            // Catalog and non-catalog tools are numbered separately. The result is the highest
            // number plus one, for example 41 gives 42. An empty result gives 1.
            var lastNum = this.LocalConnection.SingleQuery(isCatalogItem
                ? "SELECT ToolNumber FROM TlTool t join TlAssemblyItem a on t.[ID] = a.ID where a.IsCatalogItem = 1 Order By ToolNumber Desc LIMIT 1"
                : "SELECT ToolNumber FROM TlTool t join TlAssemblyItem a on t.[ID] = a.ID where a.IsCatalogItem = 0 Order By ToolNumber Desc LIMIT 1");

            return (lastNum != string.Empty) ? Math.Min(Convert.ToInt32(lastNum) + 1, int.MaxValue) : 1;
        }

        /// <summary>
        /// Get the next valid number.
        /// </summary>
        /// <returns>A valid number.</returns>
        public int GetNextAssemblyToolNumber()
        {
            var lastNum = this.LocalConnection.SingleQuery("SELECT ToolNumber FROM TlAssembly Order By ToolNumber Desc LIMIT 1");
            return !string.IsNullOrEmpty(lastNum) ? Math.Min(Convert.ToInt32(lastNum) + 1, int.MaxValue) : 1;
        }

        /// <summary>
        /// Generate the list of invalid tools from the current tools.
        /// </summary>
        public void UpdateBadToolList()
        {
            // This only reconciles entries. Tools that are valid again are removed from
            // BadToolList, and newly invalid tools are added with an error message. Entries for
            // tools no longer in ToolLibrary are left as they are.
            foreach (var item in this.ToolLibrary)
            {
                if (this.BadToolList.OfType<TlToolViewModel>().Any(bt => bt.ID == item.ID))
                {
                    // Update the collection to be valid.
                    if (item.IsValid)
                    {
                        this.BadToolList.Remove(this.BadToolList.OfType<TlToolViewModel>().First(bt => bt.ID == item.ID));
                    }
                }
                else
                {
                    // Add to the list of invalid items.
                    if (!item.IsValid)
                    {
                        string errormessage = DatabaseErrorStrings.ErrorLoadingTool + ": " + ((TlToolViewModel)item).ProfileErrorMessage;
                        // The message lists the profile error, the tool number in invariant
                        // culture and the database file name.
                        errormessage += "; " + DatabaseErrorStrings.ToolNumber + "=" + ((TlToolViewModel)item).ToolNumber.ToString(CultureInfo.InvariantCulture) + " DB(" + this.databaseName + ")";
                        item.ErrorMessage = errormessage;
                        this.BadToolList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Remove the given tool from the bad tool list.
        /// It is assumed that the tool has been corrected and is now valid.
        /// </summary>
        /// <param name="toolid">The id of the valid tool.</param>
        public void RemoveFromBadToolList(Guid toolid)
        {
            if (this.BadToolList.Any(bt => bt.ID == toolid))
            {
                this.BadToolList.Remove(this.BadToolList.First(bt => bt.ID == toolid));
            }
        }

        /// <summary>
        /// Load a databae that is not already loaded with the current working databse.
        /// </summary>
        public void LoadDatabase()
        {
            // Invalid-tool warnings are collected only between the start and end of this full
            // load. Progress is reported as start, one update, then finish, with nothing in
            // between.
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeInvalidToolMonitoring();
            ProgressEventArgs progressArgs = new ProgressEventArgs { Type = ProgressEventType.InizializeMax, Message = ApplicationStrings.DatabaseLoadingMessage_Text };
            this.eventAggregator.GetEvent<ProgressEvent>().Publish(progressArgs);
            progressArgs = new ProgressEventArgs { Type = ProgressEventType.UpdateProgress, Message = ApplicationStrings.DatabaseLoadingMessage_Text };
            this.eventAggregator.GetEvent<ProgressEvent>().Publish(progressArgs);
            this.LoadDocuments(true);
            progressArgs = new ProgressEventArgs { Type = ProgressEventType.FinishProgress, Message = ApplicationStrings.DatabaseLoadingMessage_Text };
            this.eventAggregator.GetEvent<ProgressEvent>().Publish(progressArgs);
            this.IsLoaded = true;
            this.FinalizeInvalidToolMonitoring();
            this.LocalConnection.FinalizeDatabaseTransaction();
        }

        /// <summary>
        /// Load the indicated documents.
        /// </summary>
        /// <param name="reload">If true, refreshes the data.</param>
        public void LoadDocuments(bool reload = false)
        {
            // Tools load first, then holders, work materials, cut parameters and assemblies. Only
            // the tool read passes reload through, which gives the connection a fresh context; the
            // other readers then read through that same context.
            this.LocalConnection.InitializeDatabaseTransaction();
            this.GetTools(reload);
            this.GetHolders();
            this.GetWorkMaterials();
            this.GetCutParameters();
            this.GetAssemblies();

            this.LocalConnection.FinalizeDatabaseTransaction();
        }

        /// <summary>
        /// Load the indicated documents.
        /// </summary>
        /// <param name="docType">The document type to load.</param>
        public void LoadDocument(DatabaseDocumentType docType)
        {
            this.LocalConnection.InitializeDatabaseTransaction();

            // Would have used the Strings, but switch-case can't use expressions.
            switch (docType)
            {
                case DatabaseDocumentType.Assembly:
                    this.GetAssemblies();
                    break;

                case DatabaseDocumentType.CutParameter:
                    this.GetCutParameters();
                    break;

                case DatabaseDocumentType.Holder:
                    this.GetHolders();
                    break;

                case DatabaseDocumentType.Material:
                    this.GetWorkMaterials();
                    break;

                case DatabaseDocumentType.Tool:
                    this.GetTools();
                    break;
            }

            this.LocalConnection.FinalizeDatabaseTransaction();
        }

        /// <summary>
        /// Commit the changes caused by copy/drag events.
        /// </summary>
        public void CommitChanges()
        {
            if (this.IsOpen)
            {
                this.LocalConnection.InitializeDatabaseTransaction();

                // Need to track if Assembly Number has changed
                // so we can update it in Tool or Holder table.
                IEnumerable<ObjectStateEntry> modified = this.LocalConnection.GetDatabaseContext(false).ObjectStateManager.GetObjectStateEntries(EntityState.Modified);
                string newNum = string.Empty;
                bool numChanged = false;
                string itemType = string.Empty;
                Guid itemId = Guid.Empty;
                Guid itemFoundId = Guid.Empty;
                int changesMade = 0;

                foreach (ObjectStateEntry item in modified)
                {
                    if (item.Entity is TlAssembly)
                    {
                        itemType = "TlAssembly";
                    }
                    else
                    {
                        itemType = "TlAssemblyItem";
                    }

                    if (item.GetModifiedProperties().Contains("ToolNumber"))
                    {
                        // The first original value is used as the entity's Guid id. The loop below
                        // takes the new number from whichever field differs from its original
                        // value.
                        itemId = (Guid)item.OriginalValues[0];
                        for (int i = 0; i < item.OriginalValues.FieldCount; i++)
                        {
                            if (!item.OriginalValues[i].Equals(item.CurrentValues[i]))
                            {
                                newNum = item.CurrentValues[i].ToString();

                                Guid[] allTools;
                                if (item.Entity is TlAssembly)
                                {
                                    // For an assembly, the linked records are its component items.
                                    // For an item, they are the assemblies that contain it. The
                                    // matching record found last is the one that gets the number.
                                    allTools = this.LocalConnection.GetDatabaseContext(false).TlAssemblyComponents.Where(ac => ac.TlAssemblyID == itemId).Select(ac => ac.TlAssemblyItemID).ToArray();
                                }
                                else
                                {
                                    allTools = this.LocalConnection.GetDatabaseContext(false).TlAssemblyComponents.Where(ac => ac.TlAssemblyItemID == itemId).Select(ac => ac.TlAssemblyID).ToArray();
                                }

                                if (allTools.Length > 0)
                                {
                                    Guid[] allAssemblyTools;
                                    if (item.Entity is TlAssembly)
                                    {
                                        allAssemblyTools = this.LocalConnection.GetTools(false).Select(t => t.ID).ToArray();
                                    }
                                    else
                                    {
                                        allAssemblyTools = this.LocalConnection.GetDatabaseContext(false).TlAssemblies.Select(tl => tl.ID).ToArray();
                                    }

                                    foreach (var initem in allAssemblyTools)
                                    {
                                        if (allTools.Any(item2 => item2 == initem))
                                        {
                                            itemFoundId = initem;
                                            numChanged = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                this.InitializeDatabaseUpdate();

                this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Assembly);
                // The assembly batch is saved first, with an undo interval closed around it. Any
                // copied numbers are then saved one by one, and the remaining holder and tool
                // edits are saved in separate intervals below.
                changesMade += this.LocalConnection.SaveChanges(20000);

                // Find the affected number and update the affected tool or holder.
                if (numChanged && newNum != string.Empty && itemFoundId != Guid.Empty)
                {
                    if (itemType == "TlAssembly")
                    {
                        foreach (var tool in this.LocalConnection.GetTools(false).ToArray())
                        {
                            if (tool.ID == itemFoundId)
                            {
                                // Convert.ToInt16 accepts only values from -32768 to 32767. A
                                // number outside that range throws here after the first save has
                                // already been committed.
                                tool.ToolNumber = Convert.ToInt16(newNum);
                                changesMade += this.LocalConnection.SaveChanges(20000);
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in this.LocalConnection.GetAssemblies(false).ToArray())
                        {
                            if (item.ID == itemFoundId)
                            {
                                item.ToolNumber = Convert.ToInt16(newNum);
                                changesMade += this.LocalConnection.SaveChanges(20000);
                                if (itemId != Guid.Empty)
                                {
                                    // The matching view model is updated as well, so the grid
                                    // shows the new assembly number without a reload. First()
                                    // throws if the assembly is not in AssemblyLibrary.
                                    TlAssemblyViewModel item2 = this.AssemblyLibrary.Where(a => a != null && a.Entity.ID == itemFoundId).First();
                                    if (item2 != null)
                                    {
                                        item2.ToolNumber = Convert.ToInt16(newNum);
                                    }
                                }
                            }
                        }
                    }
                }

                this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Assembly);
                // The recorded write time is refreshed only when something was actually saved.
                this.FinalizeDatabaseUpdate(changesMade > 0);

                // A second save runs only if entities are still modified after the assembly save,
                // so holder and tool edits go to their own undo intervals.
                if (this.LocalConnection.GetDatabaseContext(false).ObjectStateManager.GetObjectStateEntries(EntityState.Modified).Any())
                {
                    this.InitializeDatabaseUpdate();

                    this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
                    changesMade += this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                    this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
                    this.FinalizeDatabaseUpdate(changesMade > 0);
                }

                if (this.LocalConnection.GetDatabaseContext(false).ObjectStateManager.GetObjectStateEntries(EntityState.Modified).Any())
                {
                    this.InitializeDatabaseUpdate();

                    this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
                    changesMade += this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                    this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
                    this.FinalizeDatabaseUpdate(changesMade > 0);
                }
            }
        }

        /// <summary>
        /// Commit the changes caused by copy/drag events.
        /// </summary>
        /// <param name="row">The row that was modified by a drag action.</param>
        /// <returns>Returns a value indicating the database was found and is open.</returns>
        public bool CommitChanges(object row)
        {
            if (this.IsOpen)
            {
                int changesMade = 0;
                this.InitializeDatabaseUpdate();
                this.LocalConnection.InitializeDatabaseTransaction();
                if (row is TlAssemblyViewModel)
                { // tools are both tools and assembly items.

                    bool result = true;

                    var tempRow = row as TlAssemblyViewModel;
                    // Only milling tools are compared. If the tool entity is modified, any
                    // ToolNumber or offset number on it that differs from the assembly is copied
                    // onto the assembly row. A null on the tool becomes 0.
                    if (tempRow.Entity.TlTool is TlToolMill)
                    {
                        TlToolMill tempTool = tempRow.Entity.TlTool as TlToolMill;
                        // Verify the the ToolNumber that was modified is an unmodified assembly item, to avoid altering the assembly item
                        if (tempTool.EntityState == EntityState.Modified)
                        {
                            if (tempTool.ToolNumber != tempRow.Entity.ToolNumber)
                            {
                                tempRow.ToolNumber = tempTool.ToolNumber ?? 0;
                            }
                        }

                        if (tempTool.EntityState == EntityState.Modified)
                        {
                            if (tempTool.LengthOffsetNum != tempRow.Entity.LengthOffsetNum)
                            {
                                tempRow.LengthOffsetNum = tempTool.LengthOffsetNum ?? 0;
                            }
                        }

                        if (tempTool.EntityState == EntityState.Modified)
                        {
                            if (tempTool.DiameterOffsetNum != tempRow.Entity.DiameterOffsetNum)
                            {
                                tempRow.DiameterOffsetNum = tempTool.DiameterOffsetNum ?? 0;
                            }
                        }

                        if (tempRow.Entity.EntityState == EntityState.Modified || tempTool.EntityState == EntityState.Modified)
                        {
                            // Referenced catalog entities are copied into the local file before
                            // saving. If that fails, the holder, tool and assembly saves below are
                            // all skipped.
                            result = this.VerifyReferenceEntities(tempTool);
                        }
                    }

                    if (result)
                    {
                        var modified = this.LocalConnection.GetDatabaseContext(false).ObjectStateManager.GetObjectStateEntries(EntityState.Modified);
                        var objectStateEntries = modified as ObjectStateEntry[] ?? modified.ToArray();
                        if (objectStateEntries.Any())
                        {
                            this.InitializeDatabaseUpdate();
                            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
                            foreach (ObjectStateEntry ose in objectStateEntries.Where(ose => ose.Entity is TlHolder))
                            {
                                // Once one holder fails the check, result stays false. Later
                                // holders are not checked, but this save still runs.
                                result = result && this.VerifyReferenceEntities(ose.Entity);
                            }

                            changesMade += this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Holder);
                        }

                        this.FinalizeDatabaseUpdate(changesMade > 0);

                        if (result)
                        {
                            if (this.LocalConnection.GetDatabaseContext(false).ObjectStateManager.GetObjectStateEntries(EntityState.Modified).Any())
                            {
                                this.InitializeDatabaseUpdate();

                                this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
                                changesMade += this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                                this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Tool);
                            }

                            this.FinalizeDatabaseUpdate(changesMade > 0);

                            if (this.LocalConnection.GetDatabaseContext(false).ObjectStateManager.GetObjectStateEntries(EntityState.Modified).Any())
                            {
                                this.InitializeDatabaseUpdate();

                                this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Assembly);
                                changesMade += this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                                this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Assembly);
                            }

                            this.FinalizeDatabaseUpdate(changesMade > 0);
                        }
                    }
                }
                else if (row is TlMaterialViewModel)
                {
                    if ((row as TlMaterialViewModel).Entity.EntityState == EntityState.Modified)
                    {
                        // Update to 'cache' the mach param object or there would be a reference error.
                        this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Material);
                        // The material is saved straight away. Cut parameters that use it are then
                        // flagged, so their displayed material values are read again.
                        changesMade = this.LocalConnection.SaveChanges((int)MessageBoxResult.None);

                        foreach (var cutParamDG in this.CutparamLibrary.Where(c => c.TlWorkMaterialID == ((TlMaterialViewModel)row).ID))
                        {
                            cutParamDG.FlagMaterialPropertiesAsChanged();
                        }

                        this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Material);
                    }
                }
                else if (row is TlCutParamViewModel)
                {
                    if ((row as TlCutParamViewModel).Entity.EntityState == EntityState.Modified)
                    {
                        this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.CutParameter);
                        if (this.VerifyReferenceEntities((row as TlCutParamViewModel).Entity))
                        {
                            changesMade = this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                        }

                        this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.CutParameter);
                    }
                }
                else if (row is TlToolViewModel)
                {
                    // A tool row is saved when the tool itself, its operation parameters or its
                    // coolant has changed. The casts assume the entity is a milling tool that has
                    // operation parameters and a coolant.
                    if (((TlToolViewModel)row).Entity.EntityState == EntityState.Modified
                        || ((row as TlToolViewModel).Entity as TlToolMill).TlOpParams.EntityState == EntityState.Modified
                        || ((row as TlToolViewModel).Entity as TlToolMill).TlOpParams.TlCoolant.EntityState == EntityState.Modified)
                    {
                        this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
                        if (this.VerifyReferenceEntities((row as TlToolViewModel).Entity))
                        {
                            changesMade = this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                        }

                        this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Tool);
                    }
                }
                else if (row is TlHolderViewModel)
                {
                    if ((row as TlHolderViewModel).Entity.EntityState == EntityState.Modified
                        || ((TlHolderViewModel)row).Entity.TlProfileDatas.Any(seg => seg.EntityState == EntityState.Modified))
                    {
                        this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
                        if (this.VerifyReferenceEntities((row as TlHolderViewModel).Entity))
                        {
                            changesMade = this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                        }

                        this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Holder);
                    }
                }

                this.LocalConnection.FinalizeDatabaseTransaction();
                this.FinalizeDatabaseUpdate(changesMade > 0);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Save one assembly component.
        /// </summary>
        /// <param name="assemblyID">Asembly id.</param>
        /// <param name="assemblyItem">The assembly item.</param>
        /// <param name="parentID">The parent id of the assembly item.</param>
        public void SaveAssemblyComponent(Guid assemblyID, TlAssemblyItemViewModel assemblyItem, Guid parentID)
        {
            if (this.IsOpen)
            {
                this.LocalConnection.InitializeDatabaseTransaction();
                this.InitializeDatabaseUpdate();
                List<TlAssemblyViewModel> assembly = this.AssemblyLibrary.Where(a => a.Entity.ID == assemblyID).ToList();

                if (assemblyItem is TlToolViewModel)
                {
                    var toolDGVMtemp = assemblyItem as TlToolViewModel;
                    Guid itemId = toolDGVMtemp.ID;
                    if (assembly.Any())
                    {
                        TlAssembly tempAssembly = assembly.First().Entity;
                        if (tempAssembly != null)
                        {
                            List<TlAssemblyComponent> comps = tempAssembly.TlAssemblyComponents.Where(c => c.TlAssemblyItemID == itemId).ToList();
                            if (comps.Any())
                            {
                                // For a tool, the stored CScalar is replaced only when it is
                                // larger than the profile stick-out by more than 0.00001. For
                                // example, 50.2 against 50.0 is replaced, but 49.8 is left as it
                                // is. Nothing is saved on this path.
                                if (comps.First().CScalar - toolDGVMtemp.Profile.StickOut > 0.00001)
                                {
                                    comps.First().CScalar = toolDGVMtemp.Profile.StickOut;
                                }
                            }
                        }
                    }
                }
                else if (assemblyItem is TlHolderViewModel)
                {
                    var holderDGVMtemp = assemblyItem as TlHolderViewModel;
                    Guid itemId = holderDGVMtemp.ID;
                    List<TlAssemblyComponent> comps = assembly.First().Entity.TlAssemblyComponents.Where(c => c.TlAssemblyItemID == itemId).ToList();
                    if (comps.Any())
                    {
                        // For a holder, a difference of more than 0.00005 in either direction, or
                        // a new parent, updates the component. A null difference counts as 0. The
                        // component is saved only if it ended up modified. First() throws when the
                        // assembly is not loaded.
                        double tempNumhold = (comps.First().CScalar - holderDGVMtemp.Profile.StickOut) ?? 0;
                        if (Math.Abs(tempNumhold) > 0.00005 || comps.First().ParentID != parentID)
                        {
                            comps.First().CScalar = holderDGVMtemp.Profile.StickOut;
                            comps.First().ParentID = parentID;
                        }

                        if (comps.First().EntityState == EntityState.Modified)
                        {
                            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Assembly);
                        }
                    }
                }

                this.FinalizeDatabaseUpdate();
                this.LocalConnection.FinalizeDatabaseTransaction();
            }
        }

        /// <summary>
        /// Save tools.
        /// </summary>
        public void SaveTools()
        {
            this.InitializeDatabaseUpdate();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Tool);
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Save holders.
        /// </summary>
        public void SaveHolders()
        {
            this.InitializeDatabaseUpdate();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Holder);
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Save assemblies.
        /// </summary>
        public void SaveAssembies()
        {
            this.InitializeDatabaseUpdate();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Assembly);
            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Assembly);
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Save materials.
        /// </summary>
        public void SaveMaterials()
        {
            this.InitializeDatabaseUpdate();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Material);
            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Material);
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Save cut parameters.
        /// </summary>
        public void SaveCutParams()
        {
            this.InitializeDatabaseUpdate();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.CutParameter);
            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.CutParameter);
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Add an tool from the catalog to the tool assembly library.
        /// </summary>
        /// <param name="assemblyId">The asssembly id.</param>
        /// <param name="parentId">The parent id.</param>
        /// <param name="id">The tool id.</param>
        public void AddAssemblyTool(Guid assemblyId, Guid parentId, Guid id)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();

            try
            {
                TlAssemblyComponent newComp = new ()
                {
                    TlAssemblyID = assemblyId,
                    ParentID = parentId,
                    TlAssemblyItemID = id,
                    CScalar = 0,
                };
                this.LocalConnection.GetDatabaseContext(false).TlAssemblyComponents.AddObject(newComp);
                // The component is saved straight through the context, outside the undo interval
                // calls. An InvalidOperationException is swallowed, and the update and transaction
                // are still finalized.
                this.LocalConnection.GetDatabaseContext(false).SaveChanges();
            }
            catch (InvalidOperationException)
            {
                // Nothing, tool has been copied to librarys, but it is a new context.
            }

            this.FinalizeDatabaseUpdate();
            this.LocalConnection.FinalizeDatabaseTransaction();
        }

        /// <summary>
        /// Add an holder from the catalog to the holder assembly library.
        /// </summary>
        /// <param name="assemblyId">The asssembly id.</param>
        /// <param name="assemblyItem">The assembly item.</param>
        /// <param name="parentId">The parent id.</param>
        /// <param name="id">The holder id.</param>
        public void AddAssemblyHolder(Guid assemblyId, TlAssemblyItemViewModel assemblyItem, Guid parentId, Guid id)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();

            try
            {
                TlAssemblyComponent newComp = new ()
                {
                    TlAssemblyID = assemblyId,
                    ParentID = parentId,
                    TlAssemblyItemID = id,
                };
                if (assemblyItem is TlHolderViewModel)
                {
                    // A stick-out of zero or more from the view model is used first. A negative
                    // value falls back to the profile's stick-out. If there is no profile either,
                    // CScalar is left unset.
                    if ((assemblyItem as TlHolderViewModel).StickOut >= 0)
                    {
                        newComp.CScalar = (assemblyItem as TlHolderViewModel).StickOut;
                    }
                    else if ((assemblyItem as TlHolderViewModel).Profile != null)
                    {
                        newComp.CScalar = (assemblyItem as TlHolderViewModel).Profile.StickOut;
                    }
                }

                this.LocalConnection.GetDatabaseContext(false).TlAssemblyComponents.AddObject(newComp);
                this.LocalConnection.GetDatabaseContext(false).SaveChanges();
            }
            catch (InvalidOperationException)
            {
                // Nothing, tool has been copied to librarys, but it is a new context.
            }

            this.FinalizeDatabaseUpdate();
            this.LocalConnection.FinalizeDatabaseTransaction();
        }

        /// <summary>
        /// Delete the given tool library entry.
        /// </summary>
        /// <param name="row">A tool library item to remove.</param>
        /// <returns>The list of references that would be broken if removed.</returns>
        public ObservableCollection<TlAssemblyItemViewModel> Delete(TlAssemblyItemViewModel row)
        {
            ObservableCollection<TlAssemblyItemViewModel> returnValue = new ();
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();

            if (row is TlToolViewModel)
            {
                returnValue = this.DeleteTool(row as TlToolViewModel);
            }
            else if (row is TlHolderViewModel)
            {
                returnValue = this.DeleteHolder(row as TlHolderViewModel);
            }

            this.FinalizeDatabaseUpdate();
            this.LocalConnection.FinalizeDatabaseTransaction();
            return returnValue;
        }

        /// <summary>
        /// Delete the given tool library entry.
        /// </summary>
        /// <param name="row">A tool library item to remove.</param>
        /// <returns>The list of references that would be broken if removed.</returns>
        public ObservableCollection<TlAssemblyViewModel> Delete(TlAssemblyViewModel row)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();
            var returnValue = this.DeleteAssembly(row);
            this.FinalizeDatabaseUpdate();
            this.LocalConnection.FinalizeDatabaseTransaction();
            return returnValue;
        }

        /// <summary>
        /// Delete the given tool library entry.
        /// </summary>
        /// <param name="row">A tool library item to remove.</param>
        /// <returns>The list of references that would be broken if removed.</returns>
        public ObservableCollection<TlCutParamViewModel> Delete(TlCutParamViewModel row)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();
            var returnValue = this.DeleteCutParam(row);
            this.FinalizeDatabaseUpdate();
            this.LocalConnection.FinalizeDatabaseTransaction();
            return returnValue;
        }

        /// <summary>
        /// Delete the given tool library entry.
        /// </summary>
        /// <param name="row">A tool library item to remove.</param>
        /// <returns>The list of references that would be broken if removed.</returns>
        public ObservableCollection<TlMaterialViewModel> Delete(TlMaterialViewModel row)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();
            var returnValue = this.DeleteMaterial(row);
            this.FinalizeDatabaseUpdate();
            this.LocalConnection.FinalizeDatabaseTransaction();
            return returnValue;
        }

        /// <summary>
        /// Delete the given tool library entry, used by drag and drop funciton.
        /// </summary>
        /// <param name="assemblyItem">A tool library item to remove.</param>
        public void Delete(TlAssemblyItem assemblyItem)
        {
            this.InitializeDatabaseUpdate();
            if (assemblyItem is TlTool)
            {
                // This overload saves directly and does not touch the view-model lists or the undo
                // intervals. A holder delete is tried once more if the first attempt throws
                // InvalidOperationException. A second failure is not caught.
                this.LocalConnection.GetDatabaseContext(false).DeleteObject(assemblyItem);
                this.LocalConnection.GetDatabaseContext(false).SaveChanges();
            }
            else if (assemblyItem is TlHolder)
            {
                // This happens when there are multiple flutes and the profile has not loaded all the stl files.
                try
                {
                    this.LocalConnection.GetDatabaseContext(false).DeleteObject(assemblyItem);
                    this.LocalConnection.GetDatabaseContext(false).SaveChanges();
                }
                catch (InvalidOperationException)
                {
                    this.LocalConnection.GetDatabaseContext(false).DeleteObject(assemblyItem);
                    this.LocalConnection.GetDatabaseContext(false).SaveChanges();
                }
            }

            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Remove the Assemble Goup Items.
        /// </summary>
        /// <param name="assemblyId">Is the assemble id.</param>
        /// <param name="assemblyItemId">Is the assembly item id.</param>
        public void RemoveAssemblyComponent(Guid assemblyId, Guid assemblyItemId)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();
            try
            {
                if (this.LocalConnection != null && this.LocalConnection.GetDatabaseContext(false) != null)
                {
                    var dataContext = this.LocalConnection.GetDatabaseContext(false);
                    // Nothing is deleted when there is no matching component. A SQLite failure is
                    // shown in a message box and not thrown, and the finally block always closes
                    // the update and the transaction.
                    if (dataContext.TlAssemblyComponents.Any(t => t.TlAssemblyID == assemblyId && t.TlAssemblyItemID == assemblyItemId))
                    {
                        TlAssemblyComponent item = dataContext.TlAssemblyComponents.First(t => t.TlAssemblyID == assemblyId && t.TlAssemblyItemID == assemblyItemId);
                        dataContext.TlAssemblyComponents.DeleteObject(item);
                        dataContext.SaveChanges();
                    }
                }
            }
            catch (SQLiteException e)
            {
                string message = DatabaseErrorStrings.DatabaseError + ": " + ApplicationStrings.RemoveAssemblyComponentException;
                message += Environment.NewLine + e.Message;
                message += Environment.NewLine + e.StackTrace;

                message = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", message, Environment.NewLine, e.Message);
                this.messageBoxService.Show(message, e.Source, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                this.FinalizeDatabaseUpdate();
                this.LocalConnection.FinalizeDatabaseTransaction();
            }
        }

        /// <summary>
        /// Return a holder from the holder library based on the given Guid.
        /// </summary>
        /// <param name="holderId">The given Guid.</param>
        /// <returns>A holder with the given Guid.</returns>
        public TlHolderViewModel GetHolder(Guid holderId)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            TlHolderViewModel returnValue = null;
            // AssemblyHolderLibrary is searched before HolderLibrary, so an assembly's own holder
            // wins when both lists hold the same id. The result is null when neither list has it.
            if (this.HolderLibrary == null || this.AssemblyHolderLibrary == null)
            {
                this.LoadDocument(DatabaseDocumentType.Holder);
            }

            if (this.AssemblyHolderLibrary.OfType<TlHolderViewModel>().Any(entry => entry.ID == holderId))
            {
                returnValue = this.AssemblyHolderLibrary.OfType<TlHolderViewModel>().FirstOrDefault(entry => entry.ID == holderId);
            }
            else if (this.HolderLibrary.OfType<TlHolderViewModel>().Any(entry => entry.ID == holderId))
            {
                returnValue = this.HolderLibrary.OfType<TlHolderViewModel>().FirstOrDefault(entry => entry.ID == holderId);
            }

            this.LocalConnection.FinalizeDatabaseTransaction();
            return returnValue;
        }

        /// <summary>
        /// Return a tool from the tool library using the given Guid.
        /// </summary>
        /// <param name="toolId">The given Guid.</param>
        /// <returns>A tool using the given Guid.</returns>
        public TlToolViewModel GetTool(Guid toolId)
        {
            TlToolViewModel returnValue = null;

            // An empty tool list triggers a load of the tools before the lookup. The result is
            // null if the id is still not found.
            if (this.ToolLibrary == null || this.ToolLibrary.Count == 0)
            {
                this.LoadDocument(DatabaseDocumentType.Tool);
            }

            if (this.ToolLibrary.OfType<TlToolViewModel>().Any(entry => entry.ID == toolId))
            {
                returnValue = this.ToolLibrary.OfType<TlToolViewModel>().FirstOrDefault(entry => entry.ID == toolId);
            }

            return returnValue;
        }

        /// <summary>
        /// Return an assembly tool from the assembly tool library using the given Guid.
        /// </summary>
        /// <param name="assemblyId">The given Guid.</param>
        /// <returns>An assembly tool usign the given Guid.</returns>
        public TlAssemblyViewModel GetAssembly(Guid assemblyId)
        {
            TlAssemblyViewModel returnValue = null;

            if (this.AssemblyLibrary == null || this.AssemblyLibrary.Count == 0)
            {
                this.LoadDocument(DatabaseDocumentType.Assembly);
            }

            if (this.AssemblyLibrary.Any(entry => entry.ID == assemblyId))
            {
                returnValue = this.AssemblyLibrary.FirstOrDefault(entry => entry.ID == assemblyId);
            }

            return returnValue;
        }

        /// <summary>
        /// Get the Holder Components of an Assembly.
        /// </summary>
        /// <param name="assemblyDGVM">The assembly entry.</param>
        /// <param name="assemblyId">The assembly id.</param>
        /// <param name="assemblyItemId">The assembly item id.</param>
        /// <returns>Returns a list of holder components.</returns>
        public TlAssemblyComponent GetHolderComponent(TlAssemblyViewModel assemblyDGVM, Guid assemblyId, Guid assemblyItemId)
        {
            TlAssemblyComponent returnValue = null;

            this.LocalConnection.InitializeDatabaseTransaction();
            TlAssembly tempAssembly = assemblyDGVM.Entity;
            if (tempAssembly != null)
            {
                returnValue = tempAssembly.TlAssemblyComponents.FirstOrDefault(t => t.TlAssemblyID == assemblyId && t.TlAssemblyItemID == assemblyItemId);
            }

            this.LocalConnection.FinalizeDatabaseTransaction();
            return returnValue;
        }

        /// <summary>
        /// Undo the last action on the tool library.
        /// </summary>
        /// <param name="documentType">String specifying the type of document to re-do.</param>
        /// <returns>Returns the tool library.</returns>
        public ObservableCollection<TlAssemblyItemViewModel> Undo(DatabaseDocumentType documentType)
        {
            this.InitializeDatabaseUpdate();
            ObservableCollection<TlAssemblyItemViewModel> returnValue = new ();
            // Only Tool and Holder are handled. Any other type performs no undo and returns a new
            // empty collection.
            if (documentType == DatabaseDocumentType.Tool)
            {
                this.LocalConnection.Undo(documentType);
                // Undo changes only the given document type, but all libraries are reloaded,
                // because one undo can affect rows shown in other libraries.
                this.LoadDocuments(true);
                returnValue = this.ToolLibrary;
            }
            else if (documentType == DatabaseDocumentType.Holder)
            {
                this.LocalConnection.Undo(documentType);
                this.LoadDocuments(true);
                returnValue = this.HolderLibrary;
            }

            this.FinalizeDatabaseUpdate();
            return returnValue;
        }

        /// <summary>
        /// Undo the last action on the assembly library.
        /// </summary>
        /// <returns>Returns the assembly library.</returns>
        public ObservableCollection<TlAssemblyViewModel> UndoAssembly()
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.Undo(DatabaseDocumentType.Assembly);
            this.LoadDocuments(true);
            this.FinalizeDatabaseUpdate();
            return this.AssemblyLibrary;
        }

        /// <summary>
        /// Undo the last action on the material library.
        /// </summary>
        /// <returns>Returns the material library.</returns>
        public ObservableCollection<TlMaterialViewModel> UndoMaterial()
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.Undo(DatabaseDocumentType.Material);
            this.LoadDocuments(true);
            this.FinalizeDatabaseUpdate();
            return this.MaterialLibrary;
        }

        /// <summary>
        /// Undo the last action on the cut parameter library.
        /// </summary>
        /// <returns>Returns the cut parameter library.</returns>
        public ObservableCollection<TlCutParamViewModel> UndoCutParam()
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.Undo(DatabaseDocumentType.CutParameter);
            this.LoadDocuments(true);
            this.FinalizeDatabaseUpdate();
            return this.CutparamLibrary;
        }

        /// <summary>
        /// Redo the last undone action on the tool library.
        /// </summary>
        /// <param name="documentType">String specifying the type of document to re-do.</param>
        /// <returns>Returns the tool library.</returns>
        public ObservableCollection<TlAssemblyItemViewModel> Redo(DatabaseDocumentType documentType)
        {
            this.InitializeDatabaseUpdate();
            if (documentType == DatabaseDocumentType.Tool)
            {
                this.LocalConnection.Redo(documentType);
                this.LoadDocuments(true);
                this.FinalizeDatabaseUpdate();
                return this.ToolLibrary;
            }

            if (documentType == DatabaseDocumentType.Holder)
            {
                this.LocalConnection.Redo(documentType);
                this.LoadDocuments(true);
                this.FinalizeDatabaseUpdate();
                return this.HolderLibrary;
            }

            this.FinalizeDatabaseUpdate();
            return new ObservableCollection<TlAssemblyItemViewModel>();
        }

        /// <summary>
        /// Redo the last undone action on the assembly library.
        /// </summary>
        /// <returns>Returns the assembly library.</returns>
        public ObservableCollection<TlAssemblyViewModel> RedoAssembly()
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.Redo(DatabaseDocumentType.Assembly);
            this.LoadDocuments(true);
            this.FinalizeDatabaseUpdate();
            return this.AssemblyLibrary;
        }

        /// <summary>
        /// Redo the last undone action on the material library.
        /// </summary>
        /// <returns>Returns the material library.</returns>
        public ObservableCollection<TlMaterialViewModel> RedoMaterial()
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.Redo(DatabaseDocumentType.Material);
            this.LoadDocuments(true);
            this.FinalizeDatabaseUpdate();
            return this.MaterialLibrary;
        }

        /// <summary>
        /// Redo the last undone action on the cut parameter library.
        /// </summary>
        /// <returns>Returns the cut parameter library.</returns>
        public ObservableCollection<TlCutParamViewModel> RedoCutParam()
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.Redo(DatabaseDocumentType.CutParameter);
            this.LoadDocuments(true);
            this.FinalizeDatabaseUpdate();
            return this.CutparamLibrary;
        }

        /// <summary>
        /// Prevent changes to database from going to the undo tables.
        /// </summary>
        /// <param name="documentType">String specifying the type of document to freeze.</param>
        /// <returns>Returns true if freeze was successful.</returns>
        public bool FreezeUndo(DatabaseDocumentType documentType)
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.FreezeUndoRedo(documentType);
            this.FinalizeDatabaseUpdate();
            return true;
        }

        /// <summary>
        /// Let changes to the database go to the undo tables.
        /// </summary>
        /// <param name="documentType">String specifying the type of document to un-freeze.</param>
        public void ResumeUndo(DatabaseDocumentType documentType)
        {
            this.InitializeDatabaseUpdate();
            this.LocalConnection.UnFreezeUndoRedo(documentType);
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Reload the database.
        /// </summary>
        public void ReloadDatabase()
        {
            if (this.IsOpen)
            {
                this.onReloadEvent(this);
            }
        }

        /// <summary>
        /// This is a subscriber used to recieve, act, and pass up the event.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        public void DoReloadEvent(object sender)
        {
            // The reload is marshalled to the UI dispatcher because the library collections are
            // bound to WPF views. The call can come from the prompt posted by
            // HandleDatabaseModified.
            Application.Current.Dispatcher.Invoke(
                new Action(delegate
            {
                this.LoadDocuments(true);
                // IsDirty is set to true and then to false. The true transition makes the data
                // observer publish UpdateLibrariesEvent, and the reset makes the next reload
                // produce the same transition again.
                this.IsDirty = true;

                // Kill the eistinng filemonitor if it's running.
                if (this.fileMonitorThread != null && this.fileMonitorThread.IsAlive)
                {
                    // The running monitor is stopped and a new one is started. The new one records
                    // a fresh baseline write time after its initial 5-second wait, so the reload
                    // itself is not reported as a change.
                    this.fileMonitorThread.Abort();
                }

                // Start the filemonitor up again.
                this.fileMonitorThread = new Thread(this.FileMonitor);
                this.fileMonitorThread.Start();
                this.IsDirty = false;
            }));
        }

        /// <summary>
        /// Adds a new cut parameter to the database.
        /// </summary>
        /// <param name="newRow">Returns the a new row for the list.</param>
        /// <param name="objectToAdd">The item to add.</param>
        /// <returns>Returns the list of cut parameters.</returns>
        public ObservableCollection<TlCutParamViewModel> AddCutParameter(ref TlCutParamViewModel newRow, object objectToAdd)
        {
            // A copy is always added with a new id, so adding the same source twice gives two
            // separate rows. Without a source, the default cut parameter for the current unit
            // system is used.
            TlCutParam cutParam = objectToAdd is TlCutParam ? new TlCutParam(objectToAdd as TlCutParam) : this.defaultDatabaseManager.GetDefaultCutParameter(this.optionsManager.Find<GeneralOptions>().IsMetric);
            cutParam.ID = Guid.NewGuid();
            this.InitializeDatabaseUpdate();
            this.LocalConnection.InitializeDatabaseTransaction();
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.CutParameter);
            // The row is added to the library only when the referenced entities were copied and
            // the add succeeded. Otherwise newRow keeps the value the caller passed in.
            if (this.VerifyReferenceEntities(cutParam) && this.LocalConnection.Add(cutParam))
            {
                newRow = this.viewModelFactory.GenerateViewModel(cutParam);
                this.CutparamLibrary.Add(newRow);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.CutParameter);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
            return this.CutparamLibrary;
        }

        /// <summary>
        /// Adds a list of cut parameters to the database.
        /// </summary>
        /// <param name="dataObject">Multi-select cut parameters.</param>
        public void AddCutParameters(IDataObject dataObject)
        {
            List<TlCutParam> cutParams = dataObject.GetData(typeof(TlCutParam)) as List<TlCutParam>;
            if (cutParams == null)
            {
                return;
            }

            this.InitializeDatabaseUpdate();
            this.LocalConnection.InitializeDatabaseTransaction();
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.CutParameter);
            List<TlCutParam> toSave = new ();
            List<TlWorkMaterial> materialsToSave = new ();
            // Materials count as equal when name, density, hardness unit, ISO group and hardness
            // value all match, whatever their ids. A matching material is reused, so pasted cut
            // parameters do not create duplicate materials.
            Func<TlWorkMaterial, TlWorkMaterial, bool> compareMaterialModels = (m1, m2) =>
            {
                return m1.Name == m2.Name && m1.Density == m2.Density && m1.HardnessUnit == m2.HardnessUnit && m1.ISOGroup == m2.ISOGroup && m1.HardnessValue == m2.HardnessValue;
            };
            Func<TlWorkMaterialViewModel, TlWorkMaterial, bool> compareMaterialViewModels = (m1, m2) =>
            {
                return m1.Name == m2.Name && m1.Density == m2.Density && (int)m1.HardnessUnit == m2.HardnessUnit && (int)m1.ISOGroup == m2.ISOGroup && m1.HardnessValue == m2.HardnessValue;
            };
            bool result = true;

            foreach (TlCutParam cutParam in cutParams)
            {
                // After the first failed check, result stays false. Later items are skipped and
                // nothing from the batch is added to the libraries, but SaveChanges below still
                // runs.
                result = result && this.VerifyReferenceEntities(cutParam);
                if (result)
                {
                    Guid matID = cutParam.TlWorkMaterialID ?? Guid.Empty;

                    if (cutParam.TlWorkMaterial != null)
                    {
                        // The existing library is searched first, then the materials already
                        // queued in this batch. Only an unmatched material is deep-copied and
                        // queued, so three parameters sharing one new material add it only once.
                        var existingMaterial = this.MaterialLibrary.FirstOrDefault(m => compareMaterialViewModels((TlWorkMaterialViewModel)m, cutParam.TlWorkMaterial));
                        if (existingMaterial != null)
                        {
                            matID = existingMaterial.ID;
                        }
                        else
                        {
                            var pendingMaterial = materialsToSave.FirstOrDefault(m => compareMaterialModels(m, cutParam.TlWorkMaterial));
                            if (pendingMaterial != null)
                            {
                                matID = pendingMaterial.ID;
                            }
                            else
                            {
                                var newMat = (TlWorkMaterial)cutParam.TlWorkMaterial.DeepCopy();
                                matID = newMat.ID;
                                materialsToSave.Add(newMat);
                            }
                        }
                    }

                    var newParam = (TlCutParam)cutParam.DeepCopy();
                    newParam.TlWorkMaterialID = matID;
                    toSave.Add(newParam);
                }
            }

            // Materials are added before the cut parameters that point to them by id.
            if (result && this.LocalConnection.Add(materialsToSave) && this.LocalConnection.Add(toSave))
            {
                foreach (TlWorkMaterial tlWorkMaterial in materialsToSave)
                {
                    this.MaterialLibrary.Add(new TlWorkMaterialViewModel(tlWorkMaterial));
                }

                foreach (TlCutParam cutParam in toSave)
                {
                    this.CutparamLibrary.Add(this.viewModelFactory.GenerateViewModel(cutParam));
                }
            }

            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.CutParameter);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Adds a new assembly to the database.
        /// </summary>
        /// <param name="newRow">Returns the a new row for the list.</param>
        /// <param name="objectToAdd">The item to add.</param>
        /// <returns>Returns the list of assemblies.</returns>
        public ObservableCollection<TlAssemblyViewModel> AddAssembly(ref TlAssemblyViewModel newRow, object objectToAdd)
        {
            this.LocalConnection.InitializeDatabaseTransaction();
            this.InitializeDatabaseUpdate();

            // Add a new assembly.
            if (objectToAdd is TlAssemblyItem)
            {
                this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Assembly);
                if (this.VerifyReferenceEntities(objectToAdd))
                {
                    if (objectToAdd is TlToolMill)
                    {
                        this.LocalConnection.Add((TlToolMill)objectToAdd);
                    }
                    else if (objectToAdd is TlHolder)
                    {
                        this.LocalConnection.Add((TlHolder)objectToAdd);
                    }
                }

                this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Assembly);
                this.LocalConnection.FinalizeDatabaseTransaction();
                this.FinalizeDatabaseUpdate();
                return this.AssemblyLibrary;
            }

            // The same number is used for the tool number and both offset numbers. For example, if
            // the highest assembly number is 12, the new assembly gets 13, 13 and 13.
            int number = this.GetNextAssemblyToolNumber();
            TlAssembly newAssemblyItem = objectToAdd is TlAssembly
                ? new TlAssembly((TlAssembly)objectToAdd) { ToolNumber = number }
                : new TlAssembly { ToolNumber = number, IsMetric = this.optionsManager.Find<GeneralOptions>().IsMetric };
            newAssemblyItem.DiameterOffsetNum = number;
            newAssemblyItem.LengthOffsetNum = number;
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Assembly);

            var dataCheck = true;
            if (newAssemblyItem.TlHolder != null)
            {
                // Holders and tools copied into an assembly are marked as not from the catalog, so
                // GetHolders puts them in AssemblyHolderLibrary and GetTools leaves them out of
                // ToolLibrary.
                newAssemblyItem.TlHolder.IsCatalogItem = false;
                dataCheck = this.VerifyReferenceEntities(newAssemblyItem.TlHolder);
            }

            if (newAssemblyItem.TlTool != null)
            {
                newAssemblyItem.TlTool.IsCatalogItem = false;
                dataCheck = dataCheck && this.VerifyReferenceEntities(newAssemblyItem.TlTool);
            }

            if (dataCheck && this.LocalConnection.Add(newAssemblyItem))
            {
                newRow = new TlAssemblyViewModel(newAssemblyItem);
                TlAssemblyViewModel tempRow = newRow.ModelObject as TlAssemblyViewModel;
                // The tool and holder references are loaded so the new row can show them right
                // away. The holder is also added to AssemblyHolderLibrary.
                if (tempRow != null && tempRow.MainTool != Guid.Empty)
                {
                    (newRow.ModelObject as TlAssemblyViewModel).Entity.TlToolReference.Load();
                }

                if (tempRow != null && tempRow.MainHolder != Guid.Empty)
                {
                    (newRow.ModelObject as TlAssemblyViewModel).Entity.TlHolderReference.Load();
                    if (tempRow.Entity.TlHolder != null)
                    {
                        TlAssemblyItem item = tempRow.Entity.TlHolder;
                        this.AssemblyHolderLibrary.Add(this.viewModelFactory.GenerateViewModel(item));
                    }
                }

                this.AssemblyLibrary.Add(newRow);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Assembly);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
            return this.AssemblyLibrary;
        }

        /// <summary>
        /// Adds a new material to the database.
        /// </summary>
        /// <param name="newRow">Returns the a new row for the list.</param>
        /// <param name="objectToAdd">The item to add.</param>
        /// <returns>Returns the list of materials.</returns>
        public ObservableCollection<TlMaterialViewModel> AddMaterial(ref TlMaterialViewModel newRow, object objectToAdd)
        {
            TlWorkMaterial workMaterial = objectToAdd is TlWorkMaterial
                ? new TlWorkMaterial(objectToAdd as TlWorkMaterial) : this.defaultDatabaseManager.GetDefaultMaterial();
            this.InitializeDatabaseUpdate();
            this.LocalConnection.InitializeDatabaseTransaction();
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Material);
            if (this.LocalConnection.Add(workMaterial))
            {
                newRow = new TlWorkMaterialViewModel(workMaterial);
                this.MaterialLibrary.Add(newRow);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Material);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
            return this.MaterialLibrary;
        }

        /// <summary>
        /// Adds a list of materials to the database.
        /// </summary>
        /// <param name="dataObject">Multi-selected materials.</param>
        public void AddMaterials(IDataObject dataObject)
        {
            List<TlMaterial> workMaterials = dataObject.GetData(typeof(TlMaterial)) as List<TlMaterial>;
            if (workMaterials == null)
            {
                return;
            }

            this.InitializeDatabaseUpdate();
            this.LocalConnection.InitializeDatabaseTransaction();
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Material);
            List<TlWorkMaterial> toSave = new ();
            bool result = true;

            foreach (TlMaterial workMaterial in workMaterials)
            {
                result = result && this.VerifyReferenceEntities(workMaterial);
                if (result)
                {
                    toSave.Add((TlWorkMaterial)workMaterial.DeepCopy());
                }
            }

            if (result && this.LocalConnection.Add(toSave))
            {
                foreach (TlWorkMaterial tlWorkMaterial in toSave)
                {
                    this.MaterialLibrary.Add(new TlWorkMaterialViewModel(tlWorkMaterial));
                }
            }

            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Material);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Adds a new tool to the database.
        /// </summary>
        /// <param name="newRow">Returns the a new row for the list.</param>
        /// <param name="objectToAdd">The item to add.</param>
        /// <param name="newItemType">Type of tool.</param>
        /// <param name="incrementToolNumber">Should the new tool use the next tool number?  If it is a catalog item, this is likely the case.</param>
        /// <returns>Returns the list of tools.</returns>
        public ObservableCollection<TlAssemblyItemViewModel> AddTool(ref TlAssemblyItemViewModel newRow, TlAssemblyItem objectToAdd, string newItemType, bool incrementToolNumber = false)
        {
            // The source's own tool number is kept unless incrementToolNumber is set or the source
            // has none. In those cases the next catalog tool number is used.
            int number = objectToAdd is TlTool && !incrementToolNumber
                ? (objectToAdd as TlTool).ToolNumber ?? this.GetNextToolNumber(true)
                : this.GetNextToolNumber(true);
            // newItemType must be a numeric string. It is converted to an integer and cast to
            // ToolTypeList to choose the default tool.
            TlAssemblyItem tlAssemblyItem = objectToAdd != null ? objectToAdd.DeepCopy() : this.defaultDatabaseManager.GetDefaultTool((ToolTypeList)Convert.ToInt32(newItemType), this.optionsManager.Find<GeneralOptions>().IsMetric);
            ((TlTool)tlAssemblyItem).ToolNumber = number;

            this.InitializeDatabaseUpdate();
            this.LocalConnection.InitializeDatabaseTransaction();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
            if (this.VerifyReferenceEntities(tlAssemblyItem) && this.LocalConnection.Add(tlAssemblyItem as TlToolMill))
            {
                newRow = this.viewModelFactory.GenerateViewModel(tlAssemblyItem);
                ((TlToolViewModel)newRow).GenerateProfile();
                this.ToolLibrary.Add(newRow);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Tool);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
            return this.ToolLibrary;
        }

        /// <summary>
        /// Adds a list of tools to the database.
        /// </summary>
        /// <param name="dataObject">Multi-selected list of tools.</param>
        public void AddTools(IDataObject dataObject)
        {
            // Tools pasted together get consecutive numbers, starting with the next catalog
            // number. For example, if the highest number is 41, three pasted tools get 42, 43 and
            // 44.
            int number = this.GetNextToolNumber(true);
            List<TlAssemblyItem> tools = dataObject.GetData(typeof(TlTool)) as List<TlAssemblyItem>;
            if (tools == null)
            {
                return;
            }

            this.InitializeDatabaseUpdate();
            this.LocalConnection.InitializeDatabaseTransaction();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
            List<TlToolMill> toSave = new ();
            bool result = true;

            foreach (TlAssemblyItem tool in tools)
            {
                result = result && this.VerifyReferenceEntities(tool);
                if (result)
                {
                    var deepCopy = tool.DeepCopy();
                    ((TlToolMill)deepCopy).ToolNumber = number++;
                    toSave.Add((TlToolMill)deepCopy);
                }
            }

            if (result && this.LocalConnection.Add(toSave))
            {
                foreach (TlToolViewModel tlTool in toSave.Select(tool => this.viewModelFactory.GenerateViewModel(tool)))
                {
                    tlTool.GenerateProfile();
                    this.ToolLibrary.Add(tlTool);
                }
            }

            this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Tool);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
        }

        /// <summary>
        /// Adds a new tool to the database.
        /// </summary>
        /// <param name="newRow">Returns the a new row for the list.</param>
        /// <param name="objectToAdd">The item to add.</param>
        /// <returns>Returns the list of tools.</returns>
        public ObservableCollection<TlAssemblyItemViewModel> AddHolder(ref TlAssemblyItemViewModel newRow, object objectToAdd)
        {
            TlAssemblyItem tlAssemblyItem = objectToAdd is TlHolder
                ? new TlHolder(objectToAdd as TlHolder)
                : new TlHolder(this.optionsManager.Find<GeneralOptions>().IsMetric);

            this.InitializeDatabaseUpdate();
            this.LocalConnection.InitializeDatabaseTransaction();

            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
            if (this.VerifyReferenceEntities(tlAssemblyItem) && this.LocalConnection.Add((TlHolder)tlAssemblyItem))
            {
                // Only holders marked as catalog items are added to HolderLibrary. Others are
                // saved but not listed here, and newRow is left unchanged for them.
                if (((TlHolder)tlAssemblyItem).IsCatalogItem == true)
                {
                    newRow = this.viewModelFactory.GenerateViewModel(tlAssemblyItem);
                    this.HolderLibrary.Add(newRow);
                }
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Holder);
            this.LocalConnection.FinalizeDatabaseTransaction();
            this.FinalizeDatabaseUpdate();
            return this.HolderLibrary;
        }

        /// <summary>
        /// Adds a list of holders to the database.
        /// </summary>
        /// <param name="dataObject">Multi-select set of holders.</param>
        public void AddHolders(IDataObject dataObject)
        {
            List<TlAssemblyItem> holderObjects = dataObject.GetData(typeof(TlHolder)) as List<TlAssemblyItem>;
            if (holderObjects != null)
            {
                this.InitializeDatabaseUpdate();
                this.LocalConnection.InitializeDatabaseTransaction();

                this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
                List<TlHolder> toSave = new ();
                bool result = true;

                foreach (TlAssemblyItem holder in holderObjects)
                {
                    result = result && this.VerifyReferenceEntities(holder);
                    if (result)
                    {
                        toSave.Add((TlHolder)holder.DeepCopy());
                    }
                }

                if (result && this.LocalConnection.Add(toSave))
                {
                    foreach (TlHolderViewModel holderViewModel in toSave.Select(holder => this.viewModelFactory.GenerateViewModel(holder)))
                    {
                        holderViewModel.GenerateProfile();
                        this.HolderLibrary.Add(holderViewModel);
                    }
                }

                this.LocalConnection.SaveChanges((int)MessageBoxResult.None);
                this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Holder);
                this.LocalConnection.FinalizeDatabaseTransaction();
                this.FinalizeDatabaseUpdate();
            }
        }

        /// <summary>
        /// Verify that all of the reference entities listed in the object exist.
        /// </summary>
        /// <param name="obj">An object with reference entities.</param>
        /// <returns>Returns a value indicating that the entity was successfully added otherwise false.</returns>
        private bool VerifyReferenceEntities(object obj)
        {
            // The checks run in this order and stop at the first failure. Each check copies a
            // referenced catalog entity into the local file before the item that refers to it is
            // saved.
            return this.VerifyReferenceToolMaterial(obj) &&
                            this.VerifyReferenceManufacturer(obj) &&
                            this.VerifyReferenceToolGrade(obj) &&
                            this.VerifyReferenceOperationType(obj);
        }

        /// <summary>
        /// Verify that the tool reference entity exists.
        /// </summary>
        /// <param name="item">An object with possible reference entity.</param>
        /// <returns>Returns a value indicating that the entity was successfully added otherwise false.</returns>
        private bool VerifyReferenceToolMaterial(object item)
        {
            bool returnValue = true;
            TlAssemblyItem tempItem = item as TlAssemblyItem;
            if (tempItem != null)
            {
                if ((tempItem.TlToolMaterialID ?? Guid.Empty) != Guid.Empty)
                {
                    // This verifies if the new item needs to be added or already exists, then it verifies that the item is adde before inserting the tool,
                    // This fixes crashes from invalid references.
                    var tm = this.catalogDataManager.GetToolMaterials().FirstOrDefault(t => t.ID == tempItem.TlToolMaterialID) ?? tempItem.TlToolMaterial;
                    returnValue = this.LocalConnection.Add(new TlToolMaterial(tm as TlToolMaterial));
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Verify that the manufacturer reference entity exists.
        /// </summary>
        /// <param name="item">An object with possible reference entity.</param>
        /// <returns>Returns a value indicating that the entity was successfully added otherwise false.</returns>
        private bool VerifyReferenceManufacturer(object item)
        {
            bool returnValue = true;
            TlManufacturer manufacturer = null;
            TlAssemblyItem tempItem = item as TlAssemblyItem;
            TlCutParam tempParam = item as TlCutParam;
            if (tempItem != null)
            {
                if ((tempItem.TlManufacturerID ?? Guid.Empty) != Guid.Empty)
                {
                    manufacturer = this.catalogDataManager.GetManufacturers().FirstOrDefault(t => t.ID == tempItem.TlManufacturerID) ?? tempItem.TlManufacturer;
                }
            }
            else if (tempParam != null)
            {
                if ((tempParam.TlManufacturerID ?? Guid.Empty) != Guid.Empty)
                {
                    manufacturer = this.catalogDataManager.GetManufacturers().FirstOrDefault(c => c.ID == tempParam.TlManufacturerID) ?? tempParam.TlManufacturer;
                }
            }

            if (manufacturer != null)
            {
                returnValue = this.LocalConnection.Add(new TlManufacturer(manufacturer));
            }

            return returnValue;
        }

        /// <summary>
        /// Verify that the tool grade reference entity exists.
        /// </summary>
        /// <param name="item">An object with possible reference entity.</param>
        /// <returns>Returns a value indicating that the entity was successfully added otherwise false.</returns>
        private bool VerifyReferenceToolGrade(object item)
        {
            bool returnValue = true;
            TlToolGrade toolGrade = null;
            TlToolMill tempItem = item as TlToolMill;
            TlCutParam tempParam = item as TlCutParam;
            if (tempItem != null)
            {
                if ((tempItem.TlGradeID ?? Guid.Empty) != Guid.Empty)
                {
                    toolGrade = this.catalogDataManager.GetToolGrades().FirstOrDefault(t => t.ID == tempItem.TlGradeID) ?? tempItem.TlToolGrade;
                }
            }
            else if (tempParam != null)
            {
                if ((tempParam.TlToolGradeID ?? Guid.Empty) != Guid.Empty)
                {
                    toolGrade = this.catalogDataManager.GetToolGrades().FirstOrDefault(t => t.ID == tempParam.TlToolGradeID) ?? tempParam.TlToolGrade;
                }
            }

            if (toolGrade != null)
            {
                returnValue = this.LocalConnection.Add(new TlToolGrade(toolGrade));
            }

            return returnValue;
        }

        /// <summary>
        /// Verify that the operation type reference entity exists.
        /// </summary>
        /// <param name="item">An object with possible reference entity.</param>
        /// <returns>Returns a value indicating that the entity was successfully added otherwise false.</returns>
        private bool VerifyReferenceOperationType(object item)
        {
            bool returnValue = true;
            TlOpType opType = null;
            TlCutParam tempParam = item as TlCutParam;
            if (tempParam != null)
            {
                if ((tempParam.TlOpTypeID ?? Guid.Empty) != Guid.Empty)
                {
                    // An operation type needs its operation group first, so the group is copied
                    // before the type.
                    opType = this.catalogDataManager.GetOpTypes().FirstOrDefault(c => c.ID == tempParam.TlOpTypeID) ?? tempParam.TlOpType;
                    if (opType != null)
                    {
                        returnValue = this.VerifyReferenceOperationGroup(opType);
                    }
                }
            }

            if (returnValue && opType != null)
            {
                returnValue = this.LocalConnection.Add(new TlOpType(opType));
            }

            return returnValue;
        }

        /// <summary>
        /// Verify that the operation group reference entity exists.
        /// </summary>
        /// <param name="item">An object with possible reference entity.</param>
        /// <returns>Returns a value indicating that the entity was successfully added otherwise false.</returns>
        private bool VerifyReferenceOperationGroup(object item)
        {
            bool returnValue = true;
            TlOpGroup opGroup = null;
            TlOpType tempType = item as TlOpType;
            if (tempType != null)
            {
                if ((tempType.TlOpGroupID ?? Guid.Empty) != Guid.Empty)
                {
                    opGroup = this.catalogDataManager.GetOpGroups().FirstOrDefault(g => g.ID == tempType.TlOpGroupID) ?? tempType.TlOpGroup;
                    if (opGroup != null)
                    {
                        returnValue = this.LocalConnection.Add(new TlOpGroup(opGroup));
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Remove the cut parameters from the library and local copy.
        /// </summary>
        /// <param name="row">The cut parameter to delete.</param>
        /// <returns>Returns the cut parameter library.</returns>
        private ObservableCollection<TlCutParamViewModel> DeleteCutParam(TlCutParamViewModel row)
        {
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.CutParameter);
            if (this.LocalConnection.Delete(row.Entity))
            {
                this.CutparamLibrary.Remove(row);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.CutParameter);
            return this.CutparamLibrary;
        }

        /// <summary>
        /// Remove the material from the library and local copy.
        /// </summary>
        /// <param name="row">The material to delete.</param>
        /// <returns>Returns the material library.</returns>
        private ObservableCollection<TlMaterialViewModel> DeleteMaterial(TlMaterialViewModel row)
        {
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Material);
            if (this.LocalConnection.Delete(row.Entity as TlWorkMaterial))
            {
                this.MaterialLibrary.Remove(row);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Material);
            return this.MaterialLibrary;
        }

        /// <summary>
        /// Remove the holder from the library and local copy.
        /// </summary>
        /// <param name="row">The holder to delete.</param>
        /// <returns>Returns the holder library.</returns>
        private ObservableCollection<TlAssemblyItemViewModel> DeleteHolder(TlAssemblyItemViewModel row)
        {
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Holder);
            if (this.LocalConnection.Delete(row.Entity as TlHolder))
            {
                this.HolderLibrary.Remove(row);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Holder);
            return this.HolderLibrary;
        }

        /// <summary>
        /// Remove the tool from the library and local copy.
        /// </summary>
        /// <param name="row">The tool to delete.</param>
        /// <returns>Returns the tool library.</returns>
        private ObservableCollection<TlAssemblyItemViewModel> DeleteTool(TlAssemblyItemViewModel row)
        {
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
            if (this.LocalConnection.Delete(row.Entity as TlToolMill))
            {
                this.ToolLibrary.Remove(row);
                // A deleted tool that was invalid is also removed from BadToolList, so
                // ContainsErrors does not keep counting it.
                if (!row.IsValid)
                {
                    this.RemoveFromBadToolList(row.ID);
                }
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Tool);
            return this.ToolLibrary;
        }

        /// <summary>
        /// Remove the assembly and local copy, as well as the holder attached to it.
        /// </summary>
        /// <param name="row">The row to delete.</param>
        /// <returns>Returns the assembly library.</returns>
        private ObservableCollection<TlAssemblyViewModel> DeleteAssembly(TlAssemblyViewModel row)
        {
            // Workaround for holder removal.
            this.LocalConnection.EndUndoRedoInterval(DatabaseDocumentType.Assembly);
            // Holders belonging to the assembly are removed from AssemblyHolderLibrary before the
            // assembly is deleted, so no orphaned holder rows stay listed.
            this.AssemblyHolderLibrary.Remove(this.AssemblyHolderLibrary.FirstOrDefault(r => r.ID == row.Entity.MainHolder));
            if (row.HolderList.Any(r => r.ID == row.MainHolder))
            {
                row.HolderList.Remove(row.HolderList.First(r => r.ID == row.Entity.MainHolder));
            }

            foreach (TlHolderViewModel record in row.HolderList)
            {
                this.AssemblyHolderLibrary.Remove(this.AssemblyHolderLibrary.FirstOrDefault(r => r.ID == record.ID));
            }

            row.HolderList.Clear();
            if (this.LocalConnection.Delete(row.Entity))
            {
                this.AssemblyLibrary.Remove(row);
            }

            this.LocalConnection.StartUndoRedoInterval(DatabaseDocumentType.Assembly);
            return this.AssemblyLibrary;
        }

        /// <summary>
        /// Populate the lists in a thread or in the current process.
        /// </summary>
        /// <param name="fillLists">The method to fill the lists.</param>
        /// <param name="dataToSend">The data needed to fill the lists.</param>
        /// <param name="inThread">Flag to thread the process, assumes that database is on the current connection thread(bool).</param>
        private void PopulateListData(FillLists fillLists, object dataToSend, bool inThread = false)
        {
            // The bitwise & evaluates both operands, which gives the same result as && here. Lists
            // are filled through the captured context only when a context exists and threading is
            // asked for. Otherwise they are filled at once on the calling thread.
            if ((this.syncCtx != null) & inThread)
            {
                this.syncCtx.Post(delegate(object obj) { fillLists(obj); }, dataToSend);
            }
            else
            {
                fillLists(dataToSend);
            }
        }

        /// <summary>
        /// Get the list of tools.
        /// </summary>
        /// <param name="reload">If true, refreshes the data.</param>
        /// <param name="inThread">Should it go in another thread?  Assumes that the database connection is on the main thread.</param>
        private void GetTools(bool reload = false, bool inThread = false)
        {
            try
            {
                if (this.LocalConnection == null)
                {
                    return;
                }

                ObservableCollection<TlAssemblyItemViewModel> goodTool = new ();
                ObservableCollection<TlAssemblyItemViewModel> badTool = new ();

                // An IsCatalogItem value of null counts as a catalog item. Tools with
                // IsCatalogItem false stay out of ToolLibrary.
                foreach (TlToolMill tool in this.LocalConnection.GetTools(reload).Where(t => t.IsCatalogItem.GetValueOrDefault(true)))
                {
                    var newRow = this.viewModelFactory.GenerateViewModel(tool) as TlToolViewModel;
                    newRow.IsValid = true;
                    // The parametric profile is built only when the profile data has not been
                    // loaded yet. Tools whose profile rows are already loaded keep them as they
                    // are.
                    if (!tool.TlProfileDatas.IsLoaded)
                    {
                        // If the profiles are already loaded, then this must already be modeled from the GetHolderProfile().
                        try
                        {
                            if (this.profileBuilder != null)
                            {
                                this.profileBuilder.BuildParametricToolProfile(tool);
#pragma warning disable S1905 // Redundant casts should not be used
                            }
                        }
                        catch (InvalidToolException ex)
                        {
                            string errormessage = string.Format(DatabaseErrorStrings.ToolValidation_ToolErrorString, ex.Message, newRow.ToolNumber, this.databaseName);
                            if (this.invalidToolMonitoring)
                            {
                                // Tool-load error codes are offset by 6100, keeping them in a
                                // separate range from the assembly codes offset by 20100 in
                                // GetAssemblies. For example, ErrorCode 3 is recorded as 6103.
                                // Warnings are collected only between
                                // InitializeInvalidToolMonitoring and
                                // FinalizeInvalidToolMonitoring, which is during LoadDatabase.
                                this.invalidToolWarnings.Add(new DatabaseError(DatabaseErrorCategory.EDI, 6100 + (int)ex.ErrorCode, ""));
                            }

                            this.logger.Log(errormessage, "Database", Priority.Medium);
                            newRow.IsValid = false;
                            newRow.ErrorMessage = errormessage;
                            badTool.Add(newRow);
                        }
#pragma warning restore S1905 // Redundant casts should not be used
                    }

                    // An invalid tool is added to both lists. It stays visible in ToolLibrary and
                    // is also listed in BadToolList, so ContainsErrors becomes true.
                    goodTool.Add(newRow);
                }

                FillLists fillLists = new (delegate(object obj)
                {
                    if (obj is Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>)
                    {
                        ObservableCollection<TlAssemblyItemViewModel> goodCol = (obj as Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>).Item1;
                        ObservableCollection<TlAssemblyItemViewModel> badCol = (obj as Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>).Item2;
                        // Both target collections are cleared and refilled in the same callback,
                        // so the tool list and the bad-tool list always come from the same read.
                        // The temporary collections are emptied afterwards.
                        this.ToolLibrary.Clear();
                        foreach (TlAssemblyItemViewModel row in goodCol)
                        {
                            this.ToolLibrary.Add(row);
                        }

                        this.BadToolList.Clear();
                        foreach (TlAssemblyItemViewModel row in badCol)
                        {
                            this.BadToolList.Add(row);
                        }

                        goodCol.Clear();
                        badCol.Clear();
                    }
                });

                this.PopulateListData(fillLists, new Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>(goodTool, badTool), inThread);
            }
            catch (ConfigurationException)
            {
            }
        }

        /// <summary>
        /// Get the list of holders.
        /// </summary>
        /// <param name="reload">If true, refreshes the data.</param>
        /// <param name="inThread">Should it go in another thread?  Assumes that the database connection is on the main thread.</param>
        private void GetHolders(bool reload = false, bool inThread = false)
        {
            if (this.LocalConnection == null)
            {
                return;
            }

            ObservableCollection<TlAssemblyItemViewModel> cachedHolder = new ();
            ObservableCollection<TlAssemblyItemViewModel> cachedAssemblyHolder = new ();
            foreach (TlHolder holder in this.LocalConnection.GetHolders(reload))
            {
                TlAssemblyItemViewModel tempItem = this.viewModelFactory.GenerateViewModel(holder);
                // A holder with IsCatalogItem null or true goes to HolderLibrary. A holder marked
                // false belongs to an assembly and goes to AssemblyHolderLibrary, which is why
                // AddAssembly clears IsCatalogItem on the holders it copies.
                if (holder.IsCatalogItem.GetValueOrDefault(true))
                {
                    cachedHolder.Add(tempItem);
                }
                else
                {
                    cachedAssemblyHolder.Add(tempItem);
                }
            }

            FillLists fillLists = new (delegate(object obj)
            {
                if (obj is Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>)
                {
                    ObservableCollection<TlAssemblyItemViewModel> holderCol = (obj as Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>).Item1;
                    ObservableCollection<TlAssemblyItemViewModel> assemblyHolderCol = (obj as Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>).Item2;
                    this.HolderLibrary.Clear();
                    foreach (TlAssemblyItemViewModel row in holderCol)
                    {
                        this.HolderLibrary.Add(row);
                    }

                    this.AssemblyHolderLibrary.Clear();
                    foreach (TlAssemblyItemViewModel row in assemblyHolderCol)
                    {
                        this.AssemblyHolderLibrary.Add(row);
                    }

                    holderCol.Clear();
                    assemblyHolderCol.Clear();
                }
            });
            this.PopulateListData(fillLists, new Tuple<ObservableCollection<TlAssemblyItemViewModel>, ObservableCollection<TlAssemblyItemViewModel>>(cachedHolder, cachedAssemblyHolder), inThread);
        }

        /// <summary>
        /// Get the list of assemblies.
        /// </summary>
        /// <param name="reload">If true, refreshes the data.</param>
        /// <param name="inThread">Should it go in another thread?  Assumes that the database connection is on the main thread.</param>
        private void GetAssemblies(bool reload = false, bool inThread = false)
        {
            if (this.LocalConnection == null)
            {
                return;
            }

            ObservableCollection<TlAssemblyViewModel> asseblies = new ();
            foreach (TlAssembly assembly in this.LocalConnection.GetAssemblies(reload))
            {
                double offset = 0;
                if (assembly.TlHolder != null && assembly.TlTool != null)
                {
                    TlAssemblyComponent comp = this.GetEndHolderComponent(assembly, assembly.ID, assembly.MainHolder ?? Guid.Empty);
                    TlToolMill tempTool = assembly.TlTool as TlToolMill;
                    object profile = ProfileGenerator.GenerateToolProfileModel(ref tempTool, assembly.TlTool.TlProfileDatas.Count > 0);
                    if (profile is ToolProfile && comp != null)
                    {
                        // The offset is the tool profile height minus the end holder's CScalar,
                        // rounded to 6 places. For example, a height of 100 and a CScalar of 35.5
                        // give an offset of 64.5. A null CScalar counts as 0, and an assembly
                        // without both a holder and a tool gets 0.
                        offset = Math.Round((profile as ToolProfile).Height - (comp.CScalar ?? 0), 6);
                    }
                    else if (profile is InvalidToolException)
                    {
                        offset = 0;
                        if (this.invalidToolMonitoring)
                        {
                            // The profile generator returns the exception instead of throwing it.
                            // The offset stays 0 and the code is offset by 20100, so ErrorCode 3
                            // is recorded as 20103.
                            this.invalidToolWarnings.Add(new DatabaseError(DatabaseErrorCategory.EDI, 20100 + (int)(profile as InvalidToolException).ErrorCode, ""));
                        }
                    }
                }

                asseblies.Add(new TlAssemblyViewModel(assembly, offset));
            }

            FillLists fillLists = new (delegate(object obj)
            {
                if (obj is ObservableCollection<TlAssemblyViewModel>)
                {
                    ObservableCollection<TlAssemblyViewModel> tempLibrary = obj as ObservableCollection<TlAssemblyViewModel>;
                    this.AssemblyLibrary.Clear();
                    foreach (TlAssemblyViewModel row in tempLibrary)
                    {
                        this.AssemblyLibrary.Add(row);
                    }

                    tempLibrary.Clear();
                }
            });
            this.PopulateListData(fillLists, asseblies, inThread);
        }

        /// <summary>
        /// Get material list.
        /// </summary>
        /// <param name="reload">If true, refreshes the data.</param>
        /// <param name="inThread">Should it go in another thread?  Assumes that the database connection is on the main thread.</param>
        private void GetWorkMaterials(bool reload = false, bool inThread = false)
        {
            if (this.LocalConnection == null)
            {
                return;
            }

            ObservableCollection<TlWorkMaterialViewModel> materials = new ();
            foreach (TlWorkMaterial workMaterial in this.LocalConnection.GetWorkMaterials(reload))
            {
                materials.Add(new TlWorkMaterialViewModel(workMaterial));
            }

            FillLists fillLists = new (delegate(object obj)
            {
                if (obj is ObservableCollection<TlWorkMaterialViewModel>)
                {
                    ObservableCollection<TlWorkMaterialViewModel> tempLibrary = obj as ObservableCollection<TlWorkMaterialViewModel>;
                    this.MaterialLibrary.Clear();
                    foreach (TlWorkMaterialViewModel row in tempLibrary)
                    {
                        this.MaterialLibrary.Add(row);
                    }

                    tempLibrary.Clear();
                }
            });
            this.PopulateListData(fillLists, materials, inThread);
        }

        /// <summary>
        /// Get parameters.
        /// </summary>
        /// <param name="reload">If true, refreshes the data.</param>
        /// <param name="inThread">Should it go in another thread?  Assumes that the database connection is on the main thread.</param>
        private void GetCutParameters(bool reload = false, bool inThread = false)
        {
            if (this.LocalConnection == null)
            {
                return;
            }

            ObservableCollection<TlCutParamViewModel> parameters = new ();
            foreach (TlCutParam cutParam in this.LocalConnection.GetCutParams(reload))
            {
                parameters.Add(this.viewModelFactory.GenerateViewModel(cutParam));
            }

            FillLists fillLists = new (delegate(object obj)
            {
                if (obj is ObservableCollection<TlCutParamViewModel>)
                {
                    ObservableCollection<TlCutParamViewModel> tempLibrary = obj as ObservableCollection<TlCutParamViewModel>;
                    this.CutparamLibrary.Clear();
                    foreach (TlCutParamViewModel row in tempLibrary)
                    {
                        this.CutparamLibrary.Add(row);
                    }

                    tempLibrary.Clear();
                }
            });
            this.PopulateListData(fillLists, parameters, inThread);
        }

        /// <summary>
        /// Find the holder component that correspounds to the end of the tool assembly.
        /// </summary>
        /// <param name="assembly">A given assembly tool.</param>
        /// <param name="assemblyID">A given assembly ID.</param>
        /// <param name="mainHolderID">The given holder ID.</param>
        /// <returns>An holder component for the given ID.</returns>
        private TlAssemblyComponent GetEndHolderComponent(TlAssembly assembly, Guid assemblyID, Guid mainHolderID)
        {
            TlAssemblyComponent returnValue = null;
            if (mainHolderID != Guid.Empty)
            {
                // Only the component with this assembly id and the main holder's item id is used.
                // With an empty holder id, or when no such component exists, the result is null
                // and the offset stays 0.
                returnValue = assembly.TlAssemblyComponents.Where(c => c.TlAssemblyID == assemblyID).Where(c => c.TlAssemblyItemID == mainHolderID).FirstOrDefault();
            }

            return returnValue;
        }

        /// <summary>
        /// Monitor the file for changes.
        /// </summary>
        private void FileMonitor()
        {
            // Runs on its own thread and polls the file's last-write time. The first 5 seconds are
            // skipped, then the file is checked once a second for as long as the database is open.
            // A change of 1 second or less is ignored. No change is reported while the updating
            // flag is set, because that flag marks this process's own writes.
            try
            {
                Thread.Sleep(5000);
                this.lastModified = File.GetLastWriteTime(this.FullDatabaseName);
                while (this.IsOpen)
                {
                    DateTime newModified = File.GetLastWriteTime(this.FullDatabaseName);
                    var timediff = newModified - this.lastModified;
                    // The flag is set only when the new write time is more than 1 second from the
                    // last recorded one. For example, a write time of 10:00:00.4 against a
                    // recorded 10:00:00.0 is ignored, but 10:00:02 is reported. The recorded time
                    // moves forward only when a change is reported or when FinalizeDatabaseUpdate
                    // refreshes it.
                    if (!this.updating && Math.Abs(timediff.TotalSeconds) > 1)
                    {
                        this.Modified = true;
                        this.lastModified = newModified;
                    }

                    Thread.Sleep(1000);
                }
            }
            catch (IOException)
            {
                // If the file can no longer be read, the loop ends. The lost-connection event is
                // published on the UI dispatcher so that subscribers can touch WPF objects.
                Application.Current.Dispatcher.Invoke(
                    new Action(delegate
                {
                    DatabaseConnectionLostEventArgs args = new DatabaseConnectionLostEventArgs { Caption = ApplicationStrings.DatabaseError, Message = ApplicationStrings.DatabaseConnectionLost };
                    this.eventAggregator.GetEvent<DatabaseConnectionLostEvent>().Publish(args);
                }));
            }
        }

        /// <summary>
        /// Wrap thread creation in the current thread so that it is accessable.
        /// </summary>
        private void ThreadingStartFileMonitor()
        {
            Application.Current.Dispatcher.Invoke(
                new Action(delegate
            {
                this.fileMonitorThread = new Thread(this.FileMonitor);
                this.fileMonitorThread.Start();
            }));
        }

        /// <summary>
        /// Handle the database modification event.
        /// </summary>
        /// <param name="modified">If this is true, then the database has been modified externally.</param>
        private void HandleDatabaseModified(bool modified)
        {
            // Called by the file observer when Modified turns true. It opens a separate SQLite
            // connection and reads the undo tables to decide whether another user's changes are
            // worth a reload prompt.
            if (modified)
            {
                SQLiteConnection conn = new ("Data Source=" + this.FullDatabaseName);
                try
                {
                    // Clears the backing field directly instead of going through the property.
                    // This raises no second change notification, and it lets a later external
                    // write set Modified to true again and call this handler again.
                    this.modified = false;
                    conn.Open();
                    DataSet dset = new ();
                    SQLiteDataAdapter adatper = new ("Select user from UndoTableType", "Data Source=" + this.FullDatabaseName);
                    adatper.Fill(dset);
                    List<string> docs = new ()
                    {
                        DatabaseDocumentType.Assembly.ToString(),
                        DatabaseDocumentType.Holder.ToString(),
                        DatabaseDocumentType.Material.ToString(),
                        DatabaseDocumentType.CutParameter.ToString(),
                        DatabaseDocumentType.Tool.ToString(),
                    };
                    if (dset.Tables.Count > 0 && dset.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row of UndoTableType is compared with this connection's
                        // user id. If that user is this one, nothing is counted and no prompt is
                        // shown.
                        string uid = dset.Tables[0].Rows[0][0].ToString();
                        if (uid != this.UserID)
                        {
                            // Check the undo database for changes.
                            this.undoChanges = 0;
                            foreach (string type in docs)
                            {
                                // The document type name goes into the table name, so single
                                // quotes are doubled. The user id is passed as a parameter rather
                                // than put into the SQL text.
                                SQLiteDataAdapter undoadatper = new ("Select CurrentTransactionID from UndoTransaction_" + type.Replace("'", "''") + " where User=@user", "Data Source=" + this.FullDatabaseName);
                                undoadatper.SelectCommand.Parameters.AddWithValue("@user", uid);
                                dset = new DataSet();
                                undoadatper.Fill(dset);
                                if (dset.Tables.Count > 0 && dset.Tables[0].Rows.Count > 0)
                                {
                                    this.undoChanges += Convert.ToInt32(dset.Tables[0].Rows[0][0].ToString());
                                }
                            }

                            // The CurrentTransactionID values of all five document types are added
                            // up. The user is asked only when the sum is greater than the number
                            // of types. For example, five tables at 1 give 5, which does not
                            // exceed 5, so there is no prompt. If one table is at 2, the sum is 6
                            // and the prompt is shown.
                            if (this.undoChanges > docs.Count)
                            {
                                // The message box is posted to the captured UI context because
                                // this handler can run on the file-monitor thread. A Yes answer
                                // reloads only if the database is still open.
                                this.syncCtx.Post(obj =>
                                {
                                    if (this.messageBoxService.Show(ApplicationStrings.DbModOutSorc, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                                    {
                                        this.ReloadDatabase();
                                    }
                                }, null);
                            }

                            this.priorUndoChanges = this.undoChanges;
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    string message = ApplicationStrings.HandleDatabaseModifiedException;
                    SQLiteException sqle = ex.GetBaseException() as SQLiteException;
                    if (sqle != null)
                    {
                        message += Environment.NewLine + sqle.Message;
                        message += Environment.NewLine + sqle.StackTrace;
                    }

                    message = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", message, Environment.NewLine, ex.Message);
                    // The exception is rethrown inside a posted callback, so it surfaces on the UI
                    // thread and not on the monitor thread. The finally block still closes the
                    // private connection.
                    this.syncCtx.Post(
                     obj =>
                     {
                         throw new ToolManagerDatabaseException(message, ex);
                     }, null);
                }
                finally
                {
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Initiate any needed settings for the invalid tool monitor process.
        /// </summary>
        private void InitializeInvalidToolMonitoring()
        {
            // Earlier warnings are discarded, so each full load reports only its own invalid
            // tools.
            this.invalidToolMonitoring = true;
            this.invalidToolWarnings.Clear();
        }

        /// <summary>
        /// Finalize settings used by the invalid tool monitor.
        /// </summary>
        private void FinalizeInvalidToolMonitoring()
        {
            this.invalidToolMonitoring = false;
        }

        /// <summary>
        /// Handle when data is manipulated.
        /// </summary>
        private void InitializeDatabaseUpdate()
        {
            this.updating = true;
        }

        /// <summary>
        /// Handle when the data manipulations are complete.
        /// </summary>
        /// <param name="updated">An idicator that the database was updated.</param>
        private void FinalizeDatabaseUpdate(bool updated = true)
        {
            // Ends an update window opened by InitializeDatabaseUpdate. When the database was
            // written and is open, the recorded write time is refreshed, so the file monitor does
            // not report this process's own save as an outside change.
            try
            {
                if (updated && this.IsOpen)
                {
                    this.lastModified = File.GetLastWriteTime(this.FullDatabaseName);
                }

                // Clearing the flag last keeps the monitor quiet until the new write time has been
                // recorded.
                this.updating = false;
            }
            catch (IOException ex)
            {
                string message = string.Empty;
                IOException ioe = ex.GetBaseException() as IOException;
                if (ioe != null)
                {
                    message = ioe.Message;
                    message += Environment.NewLine + ioe.StackTrace;
                }

                message = string.Format(CultureInfo.CurrentCulture, "{0}", message);
                // This connection is newly created and never opened here, so the close check only
                // runs on a fresh object. The message box still reports the IO failure, and the
                // updating flag stays set on this path.
                SQLiteConnection conn = new ("Data Source=" + this.FullDatabaseName);
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }

                this.messageBoxService.Show(message, ex.Source, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Handles when the data in the database gets modified.
        /// </summary>
        /// <param name="dirty">A flag indicating that the data has been modified.</param>
        private void HandleDataIsDirty(bool dirty)
        {
            if (dirty)
            {
                // Raised only on the change to true, which DoReloadEvent triggers on purpose.
                this.eventAggregator.GetEvent<UpdateLibrariesEvent>().Publish(new UpdateLibrariesEventArgs());
            }
        }
    }
}
