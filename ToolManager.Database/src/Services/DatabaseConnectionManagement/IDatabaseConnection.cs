using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    /// <summary>
    /// Low-level database connection: open, close, context, raw queries and transactions;
    /// disposable, so callers must dispose it.
    /// </summary>
    public interface IDatabaseConnection : IDisposable
    {
        /// <summary>
        /// Opens the database connection.
        /// </summary>
        /// <returns></returns>
        Int32 InitializeConnection();

        /// <summary>
        /// Closes the database connection.
        /// </summary>
        /// <returns></returns>
        Int32 FinalizeConnection();

        /// <summary>
        /// Gets a reference to the <see cref="IDatabaseContext"/> object.
        /// </summary>
        /// <returns></returns>
        IDatabaseContext GetDatabaseContext(bool reload = false);

        /// <summary>
        /// Executes the database command represented by the provided query.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        DataSet QueryDatabase(String sql);

        /// <summary>
        /// Execute a query and only return a single value.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        string SingleQuery(string sql);

        /// <summary>
        /// Returns a collection of errors.
        /// </summary>
        /// <returns>A collection of database errors.</returns>
        IEnumerable<ToolManager.Errors.DatabaseError> GetDatabaseErrors();

        /// <summary>
        /// Begins a transaction 
        /// </summary>
        void InitializeDatabaseTransaction();

        /// <summary>
        /// Ends a transaction
        /// </summary>
        void FinalizeDatabaseTransaction();
    }
}
