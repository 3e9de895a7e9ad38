// Stand-in for the editor control library's number edit box.
namespace ActiproSoftware.Windows.Controls.Editors
{
    using ActiproSoftware.Windows.Controls.Editors.Primitives;

    /// <summary>An edit box for an optional double.</summary>
    public class DoubleEditBox : PartEditBoxBase<double?>
    {
    }
}
