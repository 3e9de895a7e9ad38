/*
 * Wraps one SQLite database file for tool data. The constructor builds an ADO.NET connection
 * string from the file path, wraps it in an Entity Framework connection string that points at the
 * embedded model resources, and creates a context from it. Derived classes run work through
 * ExecuteDatabaseAction, which gets an open context from GetDatabaseContext and records SQLite
 * failures in a shared error list. InitializeDatabaseTransaction clears that list and
 * FinalizeDatabaseTransaction checks it, so the two bracket a batch of actions.
 * InitializeConnection and FinalizeConnection delegate to overridable hooks that open the context,
 * or tear it down along with both connection strings.
 */
using Prism;
using Prism.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using MastercamExtensions.Infrastructure;
using ToolManager.Database.Errors;
using ToolManager.Errors;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    public class DatabaseConnectionBase: IDisposable
    {
        public DatabaseConnectionBase(ILoggerFacade loggerFacade, string filepath)
        {
            this.loggerFacade = loggerFacade;
            databaseErrors = new List<DatabaseError>();

            // The file path becomes the Data Source. QueryDatabase and SingleQuery pass this
            // builder's string straight to SQLite, and the entity builder below embeds it as its
            // provider connection string.
            SqlConnection = new SqlConnectionStringBuilder()
            {
                DataSource = filepath
            };
            EntityConnection = new EntityConnectionStringBuilder()
            {
                Provider = "System.Data.SQLite",
                Metadata = @"res://ToolManager.Database/ToolDatabase.ToolDatabase.csdl|res://ToolManager.Database/ToolDatabase.ToolDatabase.ssdl|res://ToolManager.Database/ToolDatabase.ToolDatabase.msl",
                ProviderConnectionString = SqlConnection.ToString(),
            };

            // The context is created here but not opened; DoInitialize or GetDatabaseContext opens
            // it.
            Context = new DatabaseContext(EntityConnection.ConnectionString);
        }

        public void Dispose()
        {
            // The context is closed first only when its connection is not already closed, and it
            // is disposed in every case.
            if (Context != null)
            {
                if (Context.ConnectionState != ConnectionState.Closed)
                {
                    Context.CloseConnection();
                }
                Context.Dispose();
            }
        }

        public int InitializeConnection()
        {
            return DoInitialize();
        }
        public int FinalizeConnection()
        {
            return DoFinalize();
        }

        /// <summary>
        /// Returns the shared context. It is replaced with a freshly created and opened one when
        /// reload is true or the current connection is not open, for example after DoFinalize has
        /// closed it. Until the next replacement every caller gets the same instance.
        /// </summary>
        public IDatabaseContext GetDatabaseContext(bool reload = false)
        {
            // Locking on the instance keeps two callers from disposing and recreating the context
            // at the same time.
            lock (this)
            {
                if (reload || Context.ConnectionState != ConnectionState.Open)
                {
                    Context.Dispose();
                    Context = new DatabaseContext(EntityConnection.ConnectionString);
                    Context.OpenConnection();
                }
                return Context;
            }
        }

        /// <summary>
        /// Executes a valid SQL command and returns a DataSet.
        /// </summary>
        /// <param name="sql"> A valid SQL command. </param>
        /// <returns>   Data set containing requested data. </returns>
        public DataSet QueryDatabase(string sql)
        {
            var ds = new DataSet();
            SQLiteDataAdapter sa = new SQLiteDataAdapter(sql, SqlConnection.ConnectionString);
            // Constraints are off during Fill so rows can load without being checked one by one.
            // Setting the flag back to true re-checks the whole DataSet and throws a
            // ConstraintException if any rule is broken.
            ds.EnforceConstraints = false;
            sa.Fill(ds);
            ds.EnforceConstraints = true;
            return ds;
        }

        /// <summary>    
        /// Executes a valid SQL command and returns a single string value.
        /// </summary>
        /// <param name="sql"> A valid SQL command. </param>
        /// <returns> 
        /// Returns the value in the first row first column of the
        /// query request.
        /// </returns>
        public string SingleQuery(string sql)
        {
            object ret;
            // Uses its own short-lived SQLite connection rather than the entity context. The using
            // block disposes it even if ExecuteScalar throws.
            using (SQLiteConnection sqliteConnection = new SQLiteConnection(SqlConnection.ConnectionString))
            {
                sqliteConnection.Open();
                DbCommand cmd = new SQLiteCommand(sqliteConnection)
                {
                    CommandText = sql,
                };
                ret = cmd.ExecuteScalar();
                sqliteConnection.Close();
            }

            // ExecuteScalar gives null when the query returns no rows, which becomes an empty
            // string. A DBNull first cell also turns into an empty string through ToString.
            if (ret == null)
            {
                return string.Empty;
            }
            else
            {
                return ret.ToString();
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so its contents change on the next
        /// InitializeDatabaseTransaction or failed action.
        /// </summary>
        public IEnumerable<DatabaseError> GetDatabaseErrors()
        {
            return databaseErrors;
        }

        public void InitializeDatabaseTransaction()
        {
            databaseErrors.Clear();
        }
        /// <summary>
        /// Does nothing if no error was recorded since InitializeDatabaseTransaction. Otherwise it
        /// builds the combined error text and opens the error log file from the temp folder in
        /// Notepad.
        /// </summary>
        public void FinalizeDatabaseTransaction()
        {
            if (databaseErrors.Count > 0)
            {
                string message = string.Empty;

                foreach (DatabaseError error in databaseErrors)
                {
                    message += error.ToString() + "\n\n" + DatabaseErrorStrings.DatabaseErrors_ViewLog;
                }

                // GetEntryAssembly can return null, for example when the code is hosted from
                // unmanaged code; in that case no log is opened.
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null)
                {
                    string dir = Path.GetDirectoryName(entryAssembly.Location);
                    string exe = "notepad.exe";
                    string arg = Path.GetTempPath();
                    arg += "ToolManager.Database.Errors.log";

                    ProcessStartInfo process = new ProcessStartInfo(exe);
                    process.Arguments = arg;
                    process.WorkingDirectory = dir;
                    process.WindowStyle = ProcessWindowStyle.Normal;

                    try
                    {
                        Process.Start(process);
                    }
                    catch (Win32Exception e)
                    {
                        Console.WriteLine(e.Message);

                        ProcessStartInfo fallback = new ProcessStartInfo("notepad.exe");
                        fallback.Arguments = arg;
                        try
                        {
                            Process.Start(fallback);
                        }
                        catch (Win32Exception ex)
                        {
                            throw new InvalidOperationException("Failed to launch " + exe, ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs databaseAction against the current context and returns true unless a
        /// SQLiteException was thrown. A null context skips the action and still reports success.
        /// On a SQLiteException, the error code plus errorCodeBase is recorded and logged with the
        /// database path and stack trace. For example, base 1000 and SQLite code 5 record 1005.
        /// Exceptions of any other type propagate to the caller.
        /// </summary>
        protected bool ExecuteDatabaseAction(Action<IDatabaseContext> databaseAction, DatabaseErrorCategory category, int errorCodeBase = 0, bool reload = false)
        {
            int errorCode = 0;

            try
            {
                IDatabaseContext context = GetDatabaseContext(reload);
                if (context != null)
                {
                    databaseAction.Invoke(context);
                }
            }
            catch (SQLiteException except)
            {
                AddDatabaseError(category, errorCodeBase + except.ErrorCode);

                // Log the exception.
                loggerFacade.Log($"Database Error: DB({SqlConnection.DataSource}): \n{databaseErrors.Last()?.ToString()}\n{except.StackTrace}", "DatabaseError", Priority.High);

                errorCode = except.ErrorCode;
            }

            // Success is judged by the raw SQLite code, not the offset one that was recorded.
            return errorCode == 0;
        }

        /// <summary>
        /// Opens the context and returns its result code, or the SQLite error code if opening
        /// throws.
        /// </summary>
        protected virtual int DoInitialize()
        {
            int ret;
            try
            {
                ret = Context.OpenConnection();
            }
            catch (SQLiteException except)
            {
                return except.ErrorCode;
            }
            return ret;
        }
        /// <summary>
        /// Closes and disposes the context and clears both connection string builders. Returns 0,
        /// or the SQLite error code if any of these steps throws.
        /// </summary>
        protected virtual int DoFinalize()
        {
            int ret = 0;
            try
            {
                Context.CloseConnection();
                Context.Dispose();
                EntityConnection.Clear();
                SqlConnection.Clear();
            }
            catch (SQLiteException except)
            {
                return except.ErrorCode;
            }
            return ret;
        }

        protected EntityConnectionStringBuilder EntityConnection { get; private set; }
        protected SqlConnectionStringBuilder SqlConnection { get; private set; }
        protected IDatabaseContext Context { get; private set; }

        /// <summary>
        /// Records an error with the given category and code and an empty message text.
        /// </summary>
        protected void AddDatabaseError(DatabaseErrorCategory category, int errorCode)
        {
            databaseErrors.Add(new DatabaseError(category, errorCode, ""));
        }

        private readonly ILoggerFacade loggerFacade;
        private readonly List<DatabaseError> databaseErrors;
    }
}
