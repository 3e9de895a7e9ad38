/*
 * Keeps in-memory copies of the user catalog's manufacturers and tool grades in step with the user
 * catalog database. The constructor hands PopulateLists to the load helper, which may run it at
 * once or on a pool thread, so the lists can be empty until loading finishes. Every mutator takes
 * the same lock, opens the user catalog connection through the connection manager, changes the
 * local list and then the database through a writable connection, and finalizes the connection. If
 * opening returns nonzero, the method returns with nothing changed.
 */
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.Services.DatabaseConnectionManagement;
using ToolManager.Database.Services.DatabaseLoadHelper;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Services.UserCatalogDatabaseManager
{
    public class UserCatalogDatabaseManager : IUserCatalogDatabaseManager
    {
        public UserCatalogDatabaseManager(IDatabaseConnectionManager connectionManager, IDatabaseLoadHelper loadHelper)
        {
            this.connectionManager = connectionManager;
            // A single lock object is shared by the getters, the mutators and the load, so a load
            // running on another thread never interleaves with an edit.
            this.lockThis = new object();

            manufacturers = new List<TlManufacturer>();
            toolGrades = new List<TlToolGrade>();

            loadHelper.Load(PopulateLists);
        }

        /// <summary>
        /// The lock only guards fetching the reference. The returned list is the live one that
        /// later mutators change.
        /// </summary>
        public List<TlManufacturer> Manufacturers
        {
            get
            {
                lock (lockThis)
                {
                    return manufacturers;
                }
            }
        }
        public List<TlToolGrade> ToolGrades
        {
            get
            {
                lock (lockThis)
                {
                    return toolGrades;
                }
            }
        }
        private readonly IDatabaseConnectionManager connectionManager;
        private readonly List<TlManufacturer> manufacturers;
        private readonly List<TlToolGrade> toolGrades;
        private readonly object lockThis;

        public void AddManufacturer(TlManufacturer value)
        {
            lock (lockThis)
            {
                if (connectionManager.OpenUserCatalogConnection() != 0)
                {
                    return;
                }

                IWriteableDatabaseConnection connection = connectionManager.GetWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase);

                // Reflect added value in local list.
                TlManufacturer add = new TlManufacturer(value);
                manufacturers.Add(add);
                connection.Add(add);
                connectionManager.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);
            }
        }
        public void AddToolGrade(TlToolGrade value)
        {
            lock (lockThis)
            {
                if (connectionManager.OpenUserCatalogConnection() != 0)
                {
                    return;
                }

                IWriteableDatabaseConnection connection = connectionManager.GetWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase);

                // Reflect added value in local list.
                TlToolGrade add = new TlToolGrade(value);
                toolGrades.Add(add);
                connection.Add(add);
                connectionManager.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);
            }
        }
        public void DeleteManufacturer(TlManufacturer value)
        {
            lock (lockThis)
            {
                // The local match needs both ID and Name, so a value with ID 7 named "A" passed as
                // "B" finds nothing and the method returns. The database row is then looked up by
                // ID alone.
                TlManufacturer original = manufacturers.FirstOrDefault(m => m.ID == value.ID && m.Name == value.Name);
                if (original == null)
                {
                    return;
                }
                if (connectionManager.OpenUserCatalogConnection() != 0)
                {
                    return;
                }

                IWriteableDatabaseConnection connection = connectionManager.GetWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase);

                // Reflect deletion in the local list.
                manufacturers.Remove(original);

                // Delete manufacturer from the database.
                TlManufacturer delete = connection.GetManufacturers(false).FirstOrDefault(m => m.ID == value.ID);
                // The row is deleted only if the database still has one with that ID; the local
                // entry is already removed either way.
                if (delete != null)
                {
                    connection.Delete(delete);
                }
                connectionManager.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);
            }
        }
        public void DeleteToolGrade(TlToolGrade value)
        {
            lock (lockThis)
            {
                TlToolGrade original = toolGrades.FirstOrDefault(m => m.ID == value.ID && m.Name == value.Name);
                if (original == null)
                {
                    return;
                }
                if (connectionManager.OpenUserCatalogConnection() != 0)
                {
                    return;
                }

                IWriteableDatabaseConnection connection = connectionManager.GetWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase);

                // Reflect deletion in the local list.
                toolGrades.Remove(original);

                // Delete toolGrade from the database.
                TlToolGrade delete = connection.GetToolGrades(false).FirstOrDefault(m => m.ID == value.ID);
                if (delete != null)
                {
                    connection.Delete(delete);
                }
                connectionManager.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);
            }
        }
        public void UpdateManufacturer(TlManufacturer value)
        {
            lock (lockThis)
            {
                // Unlike delete, this matches on ID only, so a value carrying a new name still
                // finds its entry.
                TlManufacturer original = manufacturers.FirstOrDefault(m => m.ID == value.ID);
                if (original == null)
                {
                    return;
                }
                if (connectionManager.OpenUserCatalogConnection() != 0)
                {
                    return;
                }

                IWriteableDatabaseConnection connection = connectionManager.GetWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase);

                // Reflect change in the local list.
                original.Name = value.Name;
                // The local entry changes before the database lookup. If no row has that ID, the
                // list keeps the new values while the database stays unchanged.
                original.Description = value.Description;

                // Update manufacturer in the database.
                TlManufacturer update = connection.GetManufacturers(false).FirstOrDefault(m => m.ID == value.ID);
                if (update != null)
                {
                    // Only Name and Description are copied; the other fields of value are ignored
                    // both locally and in the database.
                    update.Name = value.Name;
                    update.Description = value.Description;
                    connection.SaveChanges();
                }
                connectionManager.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);
            }
        }
        public void UpdateToolGrade(TlToolGrade value)
        {
            lock (lockThis)
            {
                // Follows the same flow as UpdateManufacturer: an ID-only local match, the local
                // update first, then the database row if one exists.
                TlToolGrade original = toolGrades.FirstOrDefault(t => t.ID == value.ID);
                if (original == null)
                {
                    return;
                }
                if (connectionManager.OpenUserCatalogConnection() != 0)
                {
                    return;
                }

                IWriteableDatabaseConnection connection = connectionManager.GetWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase);

                // Reflect change in the local list.
                original.Name = value.Name;
                original.Description = value.Description;

                // Update toolGrade in the database.
                TlToolGrade update = connection.GetToolGrades(false).FirstOrDefault(m => m.ID == value.ID);
                if (update != null)
                {
                    update.Name = value.Name;
                    update.Description = value.Description;
                    connection.SaveChanges();
                }
                connectionManager.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);
            }
        }

        /// <summary>
        /// Appends every database row to the lists without clearing them first; only the
        /// constructor calls this method. If opening the connection fails, the lists stay empty.
        /// </summary>
        private void PopulateLists()
        {
            lock (lockThis)
            {
                if (connectionManager.OpenUserCatalogConnection() != 0)
                {
                    return;
                }
                // Populate Manufacturer list
                IWriteableDatabaseConnection connection = connectionManager.GetWritableConnection(DatabaseConnectionTypes.UserCatalogDatabase);
                // Each row is wrapped in a new instance built from it, so the list entries are
                // distinct objects from the entities the connection returned.
                manufacturers.AddRange(connection.GetManufacturers(false).Select(m => new TlManufacturer(m)));
                toolGrades.AddRange(connection.GetToolGrades(false).Select(t => new TlToolGrade(t)));
                connectionManager.FinalizeConnection(DatabaseConnectionTypes.UserCatalogDatabase);
            }
        }
    }
}
