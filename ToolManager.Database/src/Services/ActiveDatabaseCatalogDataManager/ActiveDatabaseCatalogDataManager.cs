/*
 * Serves the tool database's catalog lists (manufacturers, tool grades, work and tool materials,
 * operation types and groups) and deletes manufacturers and tool grades, all through the writable
 * ToolDatabase connection from the connection manager. Every member asks the manager for that
 * connection again on each call, and nothing is cached here. When the manager returns null, each
 * list property returns a new empty list, and deletes and SaveChanges do nothing. Work and tool
 * materials come back cast to TlMaterial so both lists share one element type.
 */
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.DatabaseConnectionManagement;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.ActiveDatabaseCatalogDataManager
{
    public class ActiveDatabaseCatalogDataManager : IActiveDatabaseCatalogDataManager
    {
        /// <summary>
        /// Holds the only source of the connection; this class keeps no connection of its own.
        /// </summary>
        private readonly IDatabaseConnectionManager connectionManager;

        public ActiveDatabaseCatalogDataManager(IDatabaseConnectionManager connectionManager)
        {
            this.connectionManager = connectionManager;
        }

        public List<TlManufacturer> Manufacturers
        {
            get
            {
                // A fresh empty list, not null, is returned when no connection exists, so callers
                // can enumerate the result without a null check.
                if (!IsConnectionOpen()) return new List<TlManufacturer>();

                return GetConnection().GetManufacturers(false);
            }
        }

        public List<TlToolGrade> ToolGrades
        {
            get
            {
                if (!IsConnectionOpen()) return new List<TlToolGrade>();

                return GetConnection().GetToolGrades(false);
            }
        }

        public List<TlMaterial> WorkMaterials
        {
            get
            {
                if (!IsConnectionOpen()) return new List<TlMaterial>();

                // Cast<TlMaterial>() throws InvalidCastException if any returned element is not a
                // TlMaterial; ToList() then copies the result into a new list.
                return GetConnection().GetWorkMaterials(false).Cast<TlMaterial>().ToList();
            }
        }

        public List<TlOpType> OperationTypes
        {
            get
            {
                if (!IsConnectionOpen()) return new List<TlOpType>();

                return GetConnection().GetOperationTypes(false);
            }
        }

        public List<TlOpGroup> OperationGroups
        {
            get
            {
                if (!IsConnectionOpen()) return new List<TlOpGroup>();

                return GetConnection().GetOperationGroups(false);
            }
        }

        public List<TlMaterial> ToolMaterials
        {
            get
            {
                if (!IsConnectionOpen()) return new List<TlMaterial>();

                return GetConnection().GetToolMaterials(false).Cast<TlMaterial>().ToList();
            }
        }

        /// <summary>
        /// With no connection the delete is skipped without any error or result, so callers cannot
        /// tell whether it ran.
        /// </summary>
        public void DeleteManufacturer(TlManufacturer value)
        {
            if (IsConnectionOpen())
                GetConnection().Delete(value);
        }

        public void DeleteToolGrade(TlToolGrade value)
        {
            if (IsConnectionOpen())
                GetConnection().Delete(value);
        }

        public void SaveChanges()
        {
            if (IsConnectionOpen())
                GetConnection().SaveChanges();
        }

        /// <summary>
        /// "Open" here means only that the manager returned a non-null writable connection for
        /// ToolDatabase.
        /// </summary>
        private bool IsConnectionOpen()
        {
            return GetConnection() != null;
        }

        private IWriteableDatabaseConnection GetConnection()
        {
            // A new lookup runs each time, so the guard and the following call each fetch the
            // connection separately.
            return connectionManager.GetWritableConnection(DatabaseConnectionTypes.ToolDatabase);
        }
    }
}
