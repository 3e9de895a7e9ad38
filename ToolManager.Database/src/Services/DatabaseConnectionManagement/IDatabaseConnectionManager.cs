/*
 * Declares how database connections are opened, finalized and handed out by
 * DatabaseConnectionTypes. Two open methods take a file path, three take none, and each returns an
 * int. The four getters return the same kind of connection seen through successively wider
 * interfaces: base, readable, writable and undo/redo.
 */
using ToolManager.Database.Resources;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    public interface IDatabaseConnectionManager
    {
        int OpenToolDatabaseConnection(string filePath);

        int OpenSearchDatabaseConnection(string filePath);

        int OpenCatalogConnection();

        int OpenUserCatalogConnection();

        int OpenDefaultsConnection();

        int FinalizeConnection(DatabaseConnectionTypes type);

        IDatabaseConnection GetConnection(DatabaseConnectionTypes type);

        IReadableDatabaseConnection GetReadableConnection(DatabaseConnectionTypes type);

        IWriteableDatabaseConnection GetWritableConnection(DatabaseConnectionTypes type);

        IUndoRedoDatabaseConnection GetUndoRedoConnection(DatabaseConnectionTypes type);
    }
}
