/*
 * Extends the writable connection with undo and redo, each scoped by a DatabaseDocumentType.
 * Freeze, unfreeze, interval start and end, Undo and Redo all take that type, and Undo and Redo
 * return an int.
 */
using ToolManager.Database.Resources;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
    public interface IUndoRedoDatabaseConnection : IWriteableDatabaseConnection
    {
        bool CanUndoRedo { get; }

        string UserId { get; }

        void FreezeUndoRedo(DatabaseDocumentType documentType);

        void UnFreezeUndoRedo(DatabaseDocumentType documentType);

        void StartUndoRedoInterval(DatabaseDocumentType documentType);

        void EndUndoRedoInterval(DatabaseDocumentType documentType);

        int Undo(DatabaseDocumentType documentType);

        int Redo(DatabaseDocumentType documentType);
    }
}
