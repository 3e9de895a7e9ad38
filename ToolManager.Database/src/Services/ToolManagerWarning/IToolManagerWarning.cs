/*
 * Shows the prompt selected by a WarningType and returns a nullable bool, so callers must handle
 * null as well as true and false.
 */
namespace ToolManager.Database.Services.ToolManagerWarning
{
    public interface IToolManagerWarning
    {
        bool? ShowDialog(WarningType warningType);
    }
}
