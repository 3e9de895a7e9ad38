/*
 * Adds undo/redo tracking to a writable database connection. After the base connection initializes
 * with a result of 0, one UndoRedo recorder is created for each of five document types. Each
 * recorder covers its own comma-separated list of tables, and all of them share one data source
 * and one short user id. The public methods look up the recorder for the given document type and
 * forward the call to it. MillingHolemaking and Search are silently ignored. Finalizing closes
 * every recorder, then empties the map before the base connection is finalized.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prism.Logging;

using ToolManager.Database.Models;
using ToolManager.Database.Resources;
using ToolManager.Errors;

namespace ToolManager.Database.Services.DatabaseConnectionManagement
{
  public class UndoRedoDatabaseConnection : WritableDatabaseConnection, IUndoRedoDatabaseConnection
  {
    /// <summary>
    /// Filled only by DoInitialize when base initialization returns 0, and emptied by DoFinalize;
    /// the public methods index this map directly and expect an entry for the type.
    /// </summary>
    private readonly Dictionary<DatabaseDocumentType, IUndoRedo> undoRedoMap;
    private readonly string databaseName;

    public UndoRedoDatabaseConnection(ILoggerFacade loggerFacade, string filepath) : base(loggerFacade, filepath)
    {
      CanUndoRedo = false;
      // Takes the first six characters of a new GUID string, such as "3f2a9c", and hands the same
      // id to every recorder.
      UserId = Guid.NewGuid().ToString().Substring(0, 6);
      undoRedoMap = new Dictionary<DatabaseDocumentType, IUndoRedo>();
      databaseName = filepath;
    }

    protected override int DoInitialize()
    {
      int error = base.DoInitialize();

      if (error == 0)
      {
        // Built from the constructor's file path and shared by all five recorders.
        string datasource = "data source=" + databaseName;

        // tl_tool and subtype tables
        string toolTables = "TlAssemblyItem,TlTool,TlToolMill,TlToolEndmill,TlToolDrill,TlToolBoring,TlToolThreading";
        // TlAssemblyItem and TlProfileData also appear in the holder list, so both the tool and
        // holder recorders cover those tables.
        toolTables += ",TlToolReamer,TlToolSlotMill,TlToolCenterDrill,TlToolCounterBore,TlToolFeedMill,TlToolBarrelMill";
        toolTables += ",TlProfileData,TlCoolant,TlOpParams,TlMillingOpParams,TlHolemakingOpParams";
        undoRedoMap.Add(DatabaseDocumentType.Tool, new UndoRedo(datasource, DatabaseDocumentType.Tool, toolTables, UserId));

        // tl_holder
        string holderTables = "TlAssemblyItem,TlHolder,TlProfileData";
        undoRedoMap.Add(DatabaseDocumentType.Holder, new UndoRedo(datasource, DatabaseDocumentType.Holder, holderTables, UserId));

        // tl_material, tl_tool_material, tl_work_material
        string materialTables = "TlMaterial,TlToolMaterial,TlWorkMaterial";
        undoRedoMap.Add(DatabaseDocumentType.Material, new UndoRedo(datasource, DatabaseDocumentType.Material, materialTables, UserId));

        // tl_cut_param
        string cutParamTables = "TlCutParam";
        undoRedoMap.Add(DatabaseDocumentType.CutParameter, new UndoRedo(datasource, DatabaseDocumentType.CutParameter, cutParamTables, UserId));

        // tl_assembly, tl_assembly_component
        string assemblyTables = "TlAssembly,TlAssemblyComponent";
        undoRedoMap.Add(DatabaseDocumentType.Assembly, new UndoRedo(datasource, DatabaseDocumentType.Assembly, assemblyTables, UserId));

        // everything must be created successfully
        CanUndoRedo = undoRedoMap.All(pair => pair.Value.IsInitialized);
      }

      return error;
    }

    protected override int DoFinalize()
    {
      // The cut parameter recorder is closed last and is the only one given true.
      undoRedoMap[DatabaseDocumentType.Tool].Close(false);
      undoRedoMap[DatabaseDocumentType.Holder].Close(false);
      undoRedoMap[DatabaseDocumentType.Assembly].Close(false);
      undoRedoMap[DatabaseDocumentType.Material].Close(false);
      undoRedoMap[DatabaseDocumentType.CutParameter].Close(true);

      undoRedoMap.Clear();

      return base.DoFinalize();
    }

    #region Private Helper Methods
    private bool IsDocumentTypeValid(DatabaseDocumentType docType)
    {
      // These two types get no recorder in the map, so every public method returns early for them
      // (Undo and Redo return 0) instead of looking them up.
      return (docType != DatabaseDocumentType.MillingHolemaking) && (docType != DatabaseDocumentType.Search);
    }
    #endregion Private Helper Methods

    #region IUndoRedoDatabaseConnection Members
    public bool CanUndoRedo { get; private set; }

    public string UserId { get; private set; }

    public void FreezeUndoRedo(DatabaseDocumentType documentType)
    {
      if (!IsDocumentTypeValid(documentType))
        return;

      // Freezing ends the open interval, then activates, then sets Frozen; UnFreezeUndoRedo clears
      // Frozen before starting a new interval.
      undoRedoMap[documentType].EndInterval();
      undoRedoMap[documentType].Activate();
      undoRedoMap[documentType].Frozen = true;
    }

    public void UnFreezeUndoRedo(DatabaseDocumentType documentType)
    {
      if (!IsDocumentTypeValid(documentType))
        return;

      undoRedoMap[documentType].Frozen = false;
      undoRedoMap[documentType].StartInterval();
    }

    public void StartUndoRedoInterval(DatabaseDocumentType documentType)
    {
      if (!IsDocumentTypeValid(documentType))
        return;

      undoRedoMap[documentType].StartInterval();
    }

    public void EndUndoRedoInterval(DatabaseDocumentType documentType)
    {
      if (!IsDocumentTypeValid(documentType))
        return;

      // Activate runs before EndInterval here, the same order as in FreezeUndoRedo.
      undoRedoMap[documentType].Activate();
      undoRedoMap[documentType].EndInterval();
    }

    public int Undo(DatabaseDocumentType documentType)
    {
      if (!IsDocumentTypeValid(documentType))
        return 0;

      // A nonzero result is recorded under the EDU category and still returned; 0 is treated as no
      // error.
      int error = undoRedoMap[documentType].Undo();
      if (error != 0)
      {
        AddDatabaseError(ToolManager.Errors.DatabaseErrorCategory.EDU, error);
      }
      return error;
    }

    public int Redo(DatabaseDocumentType documentType)
    {
      if (!IsDocumentTypeValid(documentType))
        return 0;

      // Same error handling as Undo.
      int error = undoRedoMap[documentType].Redo();
      if (error != 0)
      {
        AddDatabaseError(ToolManager.Errors.DatabaseErrorCategory.EDU, error);
      }
      return error;
    }


    #endregion IUndoRedoDatabaseConnection Members
  }
}
