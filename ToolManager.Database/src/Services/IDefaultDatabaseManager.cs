/*
 * Supplies default records: a work material with no options, and a cut parameter, holder, lathe
 * live center holder and tool of a given ToolTypeList, each selected by a metric flag.
 */
using ToolManager.Database.ToolDatabase;
using IDReference = ToolManager.Database.Services.ActiveDatabaseCatalogDataManager.IActiveDatabaseCatalogDataManager;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Services
{
    public interface IDefaultDatabaseManager
    {
        TlWorkMaterial GetDefaultMaterial();
        TlCutParam GetDefaultCutParameter(bool metric);
        TlAssemblyItem GetDefaultHolder(bool metric);
        TlAssemblyItem GetDefaultHolderLatheLiveCenter(bool metric);
        TlAssemblyItem GetDefaultTool(ToolTypeList type, bool metric);
    }
}
