// Stand-in for the ribbon control library's button and combo box: the plain WPF controls.
namespace ActiproSoftware.Windows.Controls.Ribbon.Controls
{
    /// <summary>A ribbon button; here a plain WPF button.</summary>
    public class Button : System.Windows.Controls.Button
    {
    }

    /// <summary>A ribbon combo box; here a plain WPF combo box.</summary>
    public class ComboBox : System.Windows.Controls.ComboBox
    {
    }
}
