using MastercamExtensions.Infrastructure;
using Prism.Logging;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;
using ToolManager.Database.Resources;
using ToolManager.Database.Utilities;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    /// <summary>
    /// This DatabaseConnectionManager class manages the connection state and execution of queries to SQLite database files.
    /// </summary>
    public class DatabaseConnectionManager : IDatabaseConnectionManager
    {
        #region Private Constants...

        /// <summary>
        /// The current version of the database schema.
        /// </summary>
        private const Int32 CurrentDatabaseVersion = 32;

        /// <summary>
        /// The current version of the database defaults schema.
        /// </summary>
        private const Int32 CurrentDefaultsDataVersion = 0;

        /// <summary>
        /// The current version of the database catalog schema.
        /// </summary>
        private const Int32 CurrentCatalogDataVersion = 0;

        #endregion /Private Constants...

        #region Private Fields...

        /// <summary>
        /// The loggerFacade instance.
        /// </summary>
        private readonly ILoggerFacade loggerFacade;

        /// <summary>
        /// The lock object to synchronize threads.
        /// </summary>
        private readonly Object lockObject;

        /// <summary>
        /// The connectionMap to track database connections.
        /// </summary>
        private readonly Dictionary<DatabaseConnectionTypes, IDatabaseConnection> connectionMap;

        #endregion /Private Fields...

        #region Public Methods...

        /// <summary>
        /// Opens a database connection to a tool database file.
        /// </summary>
        /// <param name="filePath">The file path of the database to connect to.</param>
        /// <returns>The result code of the connection operation.</returns>
        public Int32 OpenToolDatabaseConnection(String filePath)
        {
            // Project tool files get an undo/redo connection and are never rebuilt on failure; the
            // result code is returned as is.
            return this.OpenUndoRedoConnection(DatabaseConnectionTypes.ToolDatabase, filePath, ValidateToolDatabaseConnection);
        }

        /// <summary>
        /// Opens a database connection to a tool search database file.
        /// </summary>
        /// <param name="filePath">The file path of the database to connect to.</param>
        /// <returns>The result code of the connection operation.</returns>
        public Int32 OpenSearchDatabaseConnection(String filePath)
        {
            // Search files are read-only and are never rebuilt on failure.
            return this.OpenReadableConnection(DatabaseConnectionTypes.SearchDatabase, filePath, ValidateToolDatabaseConnection);
        }

        /// <summary>
        /// Opens a database connection to the default tool database file.
        /// </summary>
        /// <returns>The result code of the connection operation.</returns>
        public Int32 OpenDefaultsConnection()
        {
            // Rebuild default tool database if defaults have not been set
            String filePath = Path.Combine(Path.Combine(MastercamSettings.SharedFolder, @"common\ToolData"), "DatabaseDefaults.tooldb");
            // A missing file gives NOTFOUND here, which falls into the rebuild path below.
            Int32 connectionResult = this.OpenReadableConnection(DatabaseConnectionTypes.DefaultsDatabase, filePath, ValidateDefaultsDatabaseConnection);

            // If the connection failed, re-create the default database file and then try again
            if (connectionResult != (Int32)NativeMethods.ResultCode.SQLITE_OK)
            {
                // Drop whatever the failed attempt may have left for this type before the file is
                // rewritten underneath it.
                this.FinalizeConnection(DatabaseConnectionTypes.DefaultsDatabase);

                // 99 is returned when the file cannot be rebuilt; callers see a non-OK code and
                // carry on without defaults.
                if (DefaultDatabaseCreator.RecreateDefaultsDatabase(filePath) == false)
                {
                    // Could not re-create the tool database for some reason. Continue without defaults.
                    return 99;
                }

                // Try to connect again. Really only ever attempt twice.
                connectionResult = this.OpenReadableConnection(DatabaseConnectionTypes.DefaultsDatabase, filePath, ValidateDefaultsDatabaseConnection);
            }

            // This is the result of the second attempt when a rebuild happened; no third attempt
            // is made.
            return connectionResult;
        }

        /// <summary>
        /// Opens a database connection to the default tool catalog database file.
        /// </summary>
        /// <returns>The result code of the connection operation.</returns>
        public Int32 OpenCatalogConnection()
        {
            // Rebuild tool catalog database
            String filePath = Path.Combine(Path.Combine(MastercamSettings.SharedFolder, @"common\ToolData"), "DatabaseCatalog.tooldb");
            Int32 connectionResult = this.OpenReadableConnection(DatabaseConnectionTypes.CatalogDatabase, filePath, ValidateCatalogDatabaseConnection);

            // If the connection failed, re-create the catalog database file and then try again
            if (connectionResult != (Int32)NativeMethods.ResultCode.SQLITE_OK)
            {
                // Clear any leftover catalog connection before the file is rebuilt.
                this.FinalizeConnection(DatabaseConnectionTypes.CatalogDatabase);

                // A rebuild failure returns 99, not an SQLite code.
                if (CatalogDatabaseCreator.RecreateDatabaseCatalog(filePath) == false)
                {
                    // Could not re-create the catalog database for some reason. Continue without the catalog.
                    return 99;
                }

                // Try to connect again. Really only ever attempt twice.
                connectionResult = this.OpenReadableConnection(DatabaseConnectionTypes.CatalogDatabase, filePath, ValidateCatalogDatabaseConnection);
            }

            return connectionResult;
        }

        /// <summary>
        /// Opens a database connection to the default user tool catalog database file.
        /// </summary>
        /// <returns>The result code of the connection operation.</returns>
        public Int32 OpenUserCatalogConnection()
        {
            // Rebuild user tool catalog database
            String filePath = Path.Combine(Path.Combine(MastercamSettings.SharedFolder, @"common\ToolData"), "UserCatalog.tooldb");
            // The user catalog is opened writable and validated only against the tool schema
            // version, with no data-version check.
            Int32 connectionResult = this.OpenWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase, filePath, ValidateToolDatabaseConnection);

            // If the connection failed, re-create the user catalog database file and then try again
            if (connectionResult != (Int32)NativeMethods.ResultCode.SQLITE_OK)
            {
                // Clear any leftover entry before the user catalog file is rebuilt.
                this.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);

                // A rebuild failure returns 99, not an SQLite code.
                if (UserCatalogDatabaseCreator.RecreateUserCatalogDatabase(filePath) == false)
                {
                    // Could not re-create the user catalog database for some reason. Continue without it.
                    return 99;
                }

                // Try to connect again. Really only ever attempt twice.
                connectionResult = this.OpenWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase, filePath, ValidateToolDatabaseConnection);
            }

            return connectionResult;
        }

        /// <summary>
        /// Finalizes the connection for a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to finalize.</param>
        /// <returns>The result code of the finalization operation.</returns>
        public Int32 FinalizeConnection(DatabaseConnectionTypes type)
        {
            lock (this.lockObject)
            {
                Int32 connectionResult;

                if (this.connectionMap.ContainsKey(type) == true)
                {
                    // The connection's own finalize result is returned, and the entry is removed
                    // whatever that result is.
                    connectionResult = this.connectionMap[type].FinalizeConnection();
                    this.connectionMap.Remove(type);
                }
                else
                {
                    // Finalizing a type that has no open connection gives NOTFOUND rather than an
                    // error.
                    connectionResult = (Int32)NativeMethods.ResultCode.SQLITE_NOTFOUND;
                }

                return connectionResult;
            }
        }

        /// <summary>
        /// Gets the connection instance for a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to use.</param>
        /// <returns>The database connection instance object.</returns>
        public IDatabaseConnection GetConnection(DatabaseConnectionTypes type)
        {
            lock (this.lockObject)
            {
                // Returns null when no connection of this type is open.
                return this.connectionMap.ContainsKey(type) == true ? this.connectionMap[type] : null;
            }
        }

        /// <summary>
        /// Gets the readable connection instance for a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to use.</param>
        /// <returns>The readable database connection instance object.</returns>
        public IReadableDatabaseConnection GetReadableConnection(DatabaseConnectionTypes type)
        {
            lock (this.lockObject)
            {
                // Also returns null when the stored connection does not implement the readable
                // interface.
                return this.connectionMap.ContainsKey(type) == true ? this.connectionMap[type] as IReadableDatabaseConnection : null;
            }
        }

        /// <summary>
        /// Gets the writeable connection instance for a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to use.</param>
        /// <returns>The writeable database connection instance object.</returns>
        public IWriteableDatabaseConnection GetWritableConnection(DatabaseConnectionTypes type)
        {
            lock (this.lockObject)
            {
                // Also returns null when the stored connection is not writable, for example a
                // connection opened through OpenReadableConnection.
                return this.connectionMap.ContainsKey(type) == true ? this.connectionMap[type] as IWriteableDatabaseConnection : null;
            }
        }

        /// <summary>
        /// Gets the undo/redo log connection instance for a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to use.</param>
        /// <returns>The database connection instance object.</returns>
        public IUndoRedoDatabaseConnection GetUndoRedoConnection(DatabaseConnectionTypes type)
        {
            lock (this.lockObject)
            {
                // Also returns null unless the stored connection was opened as an undo/redo
                // connection.
                return this.connectionMap.ContainsKey(type) == true ? this.connectionMap[type] as IUndoRedoDatabaseConnection : null;
            }
        }

        #endregion /Public Methods...

        #region Constructors and Destructor...

        /// <summary>
        /// Initializes a new instance of the DatabaseConnectionManager class.
        /// </summary>
        /// <param name="loggerFacade">The loggerFacade instance to use.</param>
        public DatabaseConnectionManager(ILoggerFacade loggerFacade)
        {
            this.loggerFacade = loggerFacade;
            // There is at most one open connection per connection type; opening a type again
            // replaces the earlier one.
            this.connectionMap = new Dictionary<DatabaseConnectionTypes, IDatabaseConnection>();
            this.lockObject = new Object();
        }

        #endregion /Constructors and Destructor...

        #region Private Methods...

        /// <summary>
        /// Compares the named _Header column against the expected version. Returns OK on an exact
        /// match, NOTADB when the file is newer, MISMATCH when it is older or empty, or the SQLite
        /// error code if the query fails. A non-numeric value raises a FormatException from
        /// Convert.ToInt32, which is not caught here.
        /// </summary>
        private static Int32 QueryVersionFromDatabase(IDatabaseConnection connection, String versionLabel, Int32 version)
        {
            Int32 versionResult = (Int32)NativeMethods.ResultCode.SQLITE_OK;

            try
            {
                // The label is concatenated into the SQL text, so it must be a column name;
                // callers pass only the fixed names "version", "SchemaVersion" and "DataVersion".
                String data = connection.SingleQuery("SELECT " + versionLabel + " FROM _Header");

                // An empty result is never treated as newer; only a parsed value above the
                // expected one gives NOTADB. For example, with an expected version of 32, a stored
                // 33 gives NOTADB, a stored 31 or an empty string gives MISMATCH, and 32 gives OK.
                if ((data != String.Empty) && (Convert.ToInt32(data) > version))
                {
                    // New database file must be opened with a higher version of Dorriria
                    versionResult = (Int32)NativeMethods.ResultCode.SQLITE_NOTADB;
                }
                else if ((data == String.Empty) || (Convert.ToInt32(data) != version))
                {
                    // Version mis-match..file is not valid
                    versionResult = (Int32)NativeMethods.ResultCode.SQLITE_MISMATCH;
                }
            }
            catch (SQLiteException sqlEx)
            {
                // Something unexpected occurred while reading the version...should never happen
                versionResult = sqlEx.ErrorCode;
            }

            return versionResult;
        }

        /// <summary>
        /// Validates that the SQLite database file is a ToolManager database.
        /// </summary>
        /// <param name="connection">The IDatabaseConnection to validate.</param>
        /// <returns>The NativeMethods.ResultCode representing the status of the validation.</returns>
        private static Int32 ValidateToolDatabaseConnection(IDatabaseConnection connection)
        {
            // A file whose "version" query fails with an SQLite error, not a version result, is
            // retried against the "SchemaVersion" column; NOTADB and MISMATCH already answer the
            // question and are returned as is.
            Int32 connectionResult = DatabaseConnectionManager.QueryVersionFromDatabase(connection, "version", DatabaseConnectionManager.CurrentDatabaseVersion);

            // 1.x database files didn't have the "version" column in the header...so check for "SchemaVersion"
            if (connectionResult != (Int32)NativeMethods.ResultCode.SQLITE_NOTADB && connectionResult != (Int32)NativeMethods.ResultCode.SQLITE_MISMATCH && connectionResult != (Int32)NativeMethods.ResultCode.SQLITE_OK)
            {
                connectionResult = DatabaseConnectionManager.QueryVersionFromDatabase(connection, "SchemaVersion", DatabaseConnectionManager.CurrentDatabaseVersion);
            }

            return connectionResult;
        }

        /// <summary>
        /// Validates that the SQLite database file is a ToolManager defaults database.
        /// </summary>
        /// <param name="connection">The IDatabaseConnection to validate.</param>
        /// <returns>The NativeMethods.ResultCode representing the status of the validation.</returns>
        private static Int32 ValidateDefaultsDatabaseConnection(IDatabaseConnection connection)
        {
            Int32 connectionResult = DatabaseConnectionManager.ValidateToolDatabaseConnection(connection);

            if (connectionResult == (Int32)NativeMethods.ResultCode.SQLITE_OK)
            {
                // The data version is checked only once the schema version matches, so a schema
                // failure is reported in place of a data failure.
                connectionResult = DatabaseConnectionManager.QueryVersionFromDatabase(connection, "DataVersion", DatabaseConnectionManager.CurrentDefaultsDataVersion);
            }

            return connectionResult;
        }

        /// <summary>
        /// Validates that the SQLite database file is a ToolManager database catalog database.
        /// </summary>
        /// <param name="connection">The IDatabaseConnection to validate.</param>
        /// <returns>The NativeMethods.ResultCode representing the status of the validation.</returns>
        private static Int32 ValidateCatalogDatabaseConnection(IDatabaseConnection connection)
        {
            Int32 connectionResult = DatabaseConnectionManager.ValidateToolDatabaseConnection(connection);

            if (connectionResult == (Int32)NativeMethods.ResultCode.SQLITE_OK)
            {
                // The data version is checked only after the schema passes, so a schema failure
                // takes priority in the result.
                connectionResult = DatabaseConnectionManager.QueryVersionFromDatabase(connection, "DataVersion", DatabaseConnectionManager.CurrentCatalogDataVersion);
            }

            return connectionResult;
        }

        /// <summary>
        /// Helper method to open a readable connection to a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to use.</param>
        /// <param name="filePath">The path to the database containing the tool library data.</param>
        /// <param name="validationFunction">The function to validate the connection.</param>
        /// <returns>The result code of the connection operation.</returns>
        private Int32 OpenReadableConnection(DatabaseConnectionTypes type, String filePath, Func<IDatabaseConnection, Int32> validationFunction)
        {
            // The existence check runs before any connection is created, so a missing file never
            // touches the map and leaves any existing connection of this type open.
            if (File.Exists(filePath) == false)
            {
                return (Int32)NativeMethods.ResultCode.SQLITE_NOTFOUND;
            }

            IDatabaseConnection connection = new ReadableDatabaseConnection(this.loggerFacade, filePath);
            return this.ValidateAndInitializeConnection(connection, type, validationFunction);
        }

        /// <summary>
        /// Helper method to open a writable connection to a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to use.</param>
        /// <param name="filePath">The path to the database containing the tool library data.</param>
        /// <param name="validationFunction">The function to validate the connection.</param>
        /// <returns>The result code of the connection operation.</returns>
        private Int32 OpenWritableConnection(DatabaseConnectionTypes type, String filePath, Func<IDatabaseConnection, Int32> validationFunction)
        {
            // A missing file returns NOTFOUND without creating a writable connection.
            if (File.Exists(filePath) == false)
            {
                return (Int32)NativeMethods.ResultCode.SQLITE_NOTFOUND;
            }

            IDatabaseConnection connection = new WritableDatabaseConnection(this.loggerFacade, filePath);
            return this.ValidateAndInitializeConnection(connection, type, validationFunction);
        }

        /// <summary>
        /// Helper method to open a undo/redo log connection to a specific database connection type.
        /// </summary>
        /// <param name="type">The database connection type to use.</param>
        /// <param name="filePath">The path to the database containing the tool library data.</param>
        /// <param name="validationFunction">The function to validate the connection.</param>
        /// <returns>The result code of the connection operation.</returns>
        private Int32 OpenUndoRedoConnection(DatabaseConnectionTypes type, String filePath, Func<IDatabaseConnection, Int32> validationFunction)
        {
            // A missing file returns NOTFOUND without creating an undo/redo connection.
            if (File.Exists(filePath) == false)
            {
                return (Int32)NativeMethods.ResultCode.SQLITE_NOTFOUND;
            }

            IDatabaseConnection connection = new UndoRedoDatabaseConnection(this.loggerFacade, filePath);
            return this.ValidateAndInitializeConnection(connection, type, validationFunction);
        }

        /// <summary>
        /// Helper method to validate a database file.
        /// </summary>
        /// <param name="connection">The database connection to validate.</param>
        /// <param name="type">The database connection type to use.</param>
        /// <param name="validationFunction">The function to validate the connection.</param>
        /// <returns>The NativeMethods.ResultCode representing the status of the validation.</returns>
        private Int32 ValidateAndInitializeConnection(IDatabaseConnection connection, DatabaseConnectionTypes type, Func<IDatabaseConnection, Int32> validationFunction)
        {
            // The lock covers replacing, validating and registering the connection, so another
            // thread never sees a half-initialized entry for this type.
            lock (this.lockObject)
            {
                try
                {
                    // Finalize any previous connection of the same type
                    if (this.connectionMap.ContainsKey(type) == true)
                    {
                        // Any existing connection of this type is finalized and dropped before
                        // validation, so after a failed open the map holds no entry for the type
                        // at all.
                        this.connectionMap[type].FinalizeConnection();
                        this.connectionMap.Remove(type);
                    }

                    // The new connection is only stored after validation and initialization both
                    // return OK; on any other result it is disposed instead.
                    Int32 connectionResult = validationFunction(connection);

                    // Initialize any database Undo/Redo objects, if necessary
                    if (connectionResult == (Int32)NativeMethods.ResultCode.SQLITE_OK)
                    {
                        connectionResult = connection.InitializeConnection();
                    }

                    if (connectionResult == (Int32)NativeMethods.ResultCode.SQLITE_OK)
                    {
                        this.connectionMap.Add(type, connection);
                    }
                    else
                    {
                        connection.Dispose();
                    }

                    return connectionResult;
                }
                catch (SQLiteException sqlEx)
                {
                    // An SQLite failure during validation or initialization is returned as its
                    // error code. If the old connection was already removed, the map stays without
                    // an entry for this type.
                    connection.Dispose();
                    return sqlEx.ErrorCode;
                }
            }
        }

        #endregion /Private Methods...
    }
}
