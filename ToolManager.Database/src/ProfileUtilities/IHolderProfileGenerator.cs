using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    /// Builds the display profile of a holder.
    /// </summary>
    public interface IHolderProfileGenerator : IProfileGenerator<TlHolder>
    {
    }
}
