/*
 * Builds a TlAssemblyItem model for a given ToolTypeList value and metric flag.
 */
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Services
{
    public interface IToolTypeFactory
    {
        TlAssemblyItem GenerateModel(ToolTypeList type, bool metric);
    }
}
