/*
 * Coordinates two databases, a tool database and a search database, each with its own open flag
 * and its own open and close calls. Each Insert overload returns an ObservableCollection of the
 * view model type for the kind of item it inserts.
 */
using ToolManager.Database.ToolDatabase;
using System.Collections.ObjectModel;
using ToolManager.Database.ViewModels;
using ToolManager.Database.Resources;
using System.Windows;

namespace ToolManager.Database.Services
{
    /// <summary>
    /// This interface allows for invocation of tool database methods.
    /// </summary>
    public interface IDatabaseManager
    {
        IToolDatabase ToolDatabase { get; set; }
        ISearchDatabase SearchDatabase { get; set; }
        bool IsOpen { get; set; }
        bool IsLoaded { get; set; }
        bool SearchIsOpen { get; set; }

        /// <summary>
        /// The ref parameter lets the implementation replace the caller's row variable.
        /// autoAssignToolNumber is false unless the caller passes it.
        /// </summary>
        ObservableCollection<TlAssemblyItemViewModel> Insert(DatabaseDocumentType documentType, TlAssemblyItem obj, ref TlAssemblyItemViewModel newRow, bool autoAssignToolNumber = false);

        ObservableCollection<TlAssemblyViewModel> Insert(TlAssembly obj, ref TlAssemblyViewModel newRow);

        ObservableCollection<TlAssemblyViewModel> Insert(ref TlAssemblyViewModel newRow);

        ObservableCollection<TlAssemblyViewModel> Insert(TlAssembly obj);

        ObservableCollection<TlAssemblyViewModel> Insert(TlAssemblyViewModel obj, ref TlAssemblyViewModel newRow);

        ObservableCollection<TlMaterialViewModel> Insert(TlMaterial obj, ref TlMaterialViewModel newRow);

        ObservableCollection<TlCutParamViewModel> Insert(TlCutParam obj, ref TlCutParamViewModel newRow);

        /// <summary>
        /// Freezing and resuming undo are keyed by DatabaseDocumentType; freezing returns a bool
        /// and resuming returns nothing.
        /// </summary>
        bool FreezeUndoTransaction(DatabaseDocumentType documentType);

        void ResumeUndoTransaction(DatabaseDocumentType documentType);

        /// <summary>
        /// Opening takes a file name and returns a bool, while closing returns nothing.
        /// </summary>
        bool OpenDatabase(string fileName);

        bool OpenSearchDatabase(string fileName);

        void Close();

        void CloseSearch();
    }
}
