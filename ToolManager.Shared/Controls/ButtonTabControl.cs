using System.Windows.Controls;

namespace ToolManager.Shared.Controls
{
    /// <summary>
    /// A strip of choices of which one is selected at a time; choosing raises SelectionChanged.
    /// </summary>
    public class ButtonTabControl : TabControl
    {
    }
}
