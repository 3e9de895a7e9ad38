using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
    /// <summary>
    /// Builds the display profile of a live centre.
    /// </summary>
    public interface ILiveCenterProfileGenerator : IProfileGenerator<TlHolderLatheLiveCenter>
    {
    }
}
