/*
 * Loads, edits, saves and undoes the contents of a tool database. The contents are held as view
 * model collections per kind: tools, holders, assembly holders, assemblies, materials, cut
 * parameters and a bad tool list. The single-row Add methods return a collection and pass the new
 * row back through a ref parameter, and the view model Delete overloads, Undo and Redo also return
 * a collection. Dirty and modified flags, CanUndo and ContainsErrors expose its state.
 */
using System;
using System.Collections.Generic;
using ToolManager.Database.Models;
using System.Collections.ObjectModel;
using System.Windows;
using ToolManager.Database.ViewModels;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Resources;
using System.Data.Entity.Core.Objects;
using IDReferenceManager = ToolManager.Database.Services.ActiveDatabaseCatalogDataManager.IActiveDatabaseCatalogDataManager;
using ToolManager.Database.Services.DatabaseConnectionManagement;
using ToolManager.Errors;

namespace ToolManager.Database.Services
{
    public interface IToolDatabase : IDatabase
    {
        #region Properties

        string DatabaseID { get; set; }

        bool IsLoaded { get; set; }

        string DatabaseName { get; set; }

        string FullDatabaseName { get; set; }

        string UserID { get; }

        /// <summary>
        /// IsDirty and Modified are separate settable flags, both distinct from the read-only
        /// CanUndo and ContainsErrors.
        /// </summary>
        bool IsDirty { get; set; }

        bool Modified { get; set; }

        bool CanUndo { get; }

        bool ContainsErrors { get; }
        #endregion
        #region Collections

        /// <summary>
        /// ObservableCollection raises CollectionChanged on add, remove and reset, so bound WPF
        /// views follow changes made to these collections.
        /// </summary>
        ObservableCollection<TlAssemblyItemViewModel> AssemblyHolderLibrary { get; }

        ObservableCollection<TlAssemblyItemViewModel> ToolLibrary { get; }

        ObservableCollection<TlMaterialViewModel> MaterialLibrary { get; }

        /// <summary>
        /// Unlike the other collections, this is a settable List of TlHolderSegment, whereas
        /// ISearchDatabase.HolderSegments is a List of TlProfileData.
        /// </summary>
        List<TlHolderSegment> HolderSegments { get; set; }

        ObservableCollection<TlAssemblyItemViewModel> HolderLibrary { get; }

        ObservableCollection<TlCutParamViewModel> CutparamLibrary { get; }

        ObservableCollection<TlAssemblyViewModel> AssemblyLibrary { get; }

        ObservableCollection<TlAssemblyItemViewModel> BadToolList { get; }

        #endregion

        void StartFileMonitor();
        /// <summary>
        /// GetNextToolNumber takes a catalog item flag, while GetNextAssemblyToolNumber takes no
        /// arguments.
        /// </summary>
        int GetNextToolNumber(bool isCatalogItem);

        int GetNextAssemblyToolNumber();

        void UpdateBadToolList();

        void LoadDatabase();

        void LoadDocument(DatabaseDocumentType docType);

        void CommitChanges();

        /// <summary>
        /// There are two CommitChanges overloads: one with no arguments that returns nothing, and
        /// one for a single row object that returns a bool.
        /// </summary>
        bool CommitChanges(object row);

        void SaveAssemblyComponent(Guid assemblyID, TlAssemblyItemViewModel assemblyItem, Guid parentID);

        #region Save

        void SaveTools();

        void SaveHolders();

        void SaveAssembies();

        void SaveMaterials();

        void SaveCutParams();

        #endregion
        #region Add

        /// <summary>
        /// objectToAdd is typed Object here and in AddAssembly, AddMaterial and AddHolder, so the
        /// compiler does not check what is passed; only AddTool takes a TlAssemblyItem.
        /// </summary>
        ObservableCollection<TlCutParamViewModel> AddCutParameter(ref TlCutParamViewModel newRow, Object objectToAdd);

        /// <summary>
        /// The plural Add methods take a System.Windows.IDataObject, the WPF container for
        /// clipboard and drag-and-drop data, and return nothing.
        /// </summary>
        void AddCutParameters(IDataObject dataObject);

        ObservableCollection<TlAssemblyViewModel> AddAssembly(ref TlAssemblyViewModel newRow, Object objectToAdd);

        ObservableCollection<TlMaterialViewModel> AddMaterial(ref TlMaterialViewModel newRow, Object objectToAdd);

        void AddMaterials(IDataObject dataObject);

        /// <summary>
        /// Besides the model, AddTool takes an item type string and a flag for incrementing the
        /// tool number.
        /// </summary>
        ObservableCollection<TlAssemblyItemViewModel> AddTool(ref TlAssemblyItemViewModel newRow, TlAssemblyItem objectToAdd, String newItemType, bool incrementToolNumber);

        void AddTools(IDataObject dataObject);

        ObservableCollection<TlAssemblyItemViewModel> AddHolder(ref TlAssemblyItemViewModel newRow, Object objectToAdd);

        void AddHolders(IDataObject dataObject);

        void AddAssemblyTool(Guid assemblyId, Guid parentId, Guid id);

        void AddAssemblyHolder(Guid assemblyId, TlAssemblyItemViewModel assemblyItem, Guid parentId, Guid id);
        #endregion
        #region Deletes

        ObservableCollection<TlAssemblyViewModel> Delete(TlAssemblyViewModel row);

        ObservableCollection<TlCutParamViewModel> Delete(TlCutParamViewModel row);

        ObservableCollection<TlAssemblyItemViewModel> Delete(TlAssemblyItemViewModel row);

        /// <summary>
        /// This overload takes the model rather than a view model and, unlike the other Delete
        /// overloads, returns no collection.
        /// </summary>
        void Delete(TlAssemblyItem assemblyItem);

        ObservableCollection<TlMaterialViewModel> Delete(TlMaterialViewModel row);

        void RemoveAssemblyComponent(Guid assemblyId, Guid assemblyItemId);

        #endregion
        #region Select single items

        TlHolderViewModel GetHolder(Guid holderId);

        TlToolViewModel GetTool(Guid toolId);
        
        TlAssemblyViewModel GetAssembly(Guid assemblyId);

        TlAssemblyComponent GetHolderComponent(TlAssemblyViewModel assemblyDGVM, Guid assemblyId, Guid assemblyItemId);

        #endregion
        #region Undo Methods

        /// <summary>
        /// Undo and redo for assembly items are keyed by DatabaseDocumentType, while assemblies,
        /// materials and cut parameters each have their own methods.
        /// </summary>
        ObservableCollection<TlAssemblyItemViewModel> Undo(DatabaseDocumentType documentType);

        ObservableCollection<TlAssemblyViewModel> UndoAssembly();

        ObservableCollection<TlMaterialViewModel> UndoMaterial();

        ObservableCollection<TlCutParamViewModel> UndoCutParam();
        #endregion

        #region Redo Methods

        ObservableCollection<TlAssemblyItemViewModel> Redo(DatabaseDocumentType documentType);

        ObservableCollection<TlAssemblyViewModel> RedoAssembly();

        ObservableCollection<TlMaterialViewModel> RedoMaterial();

        ObservableCollection<TlCutParamViewModel> RedoCutParam();
        #endregion
        /// <summary>
        /// Freezing returns a bool and resuming returns nothing, and both are keyed by document
        /// type.
        /// </summary>
        bool FreezeUndo(DatabaseDocumentType documentType);

        void ResumeUndo(DatabaseDocumentType documentType);

        void ReloadDatabase();
        void DoReloadEvent(object sender);
    }        
}
