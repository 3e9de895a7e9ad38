using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    /// Builds the display profile of a tool assembly.
    /// </summary>
    public interface IAssemblyProfileGenerator : IProfileGenerator<TlAssembly>
    {
    }
}
