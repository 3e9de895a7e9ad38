// Stand-in for the ribbon control library's window: a plain WPF window.
namespace ActiproSoftware.Windows.Controls.Ribbon
{
    using System.Windows;

    /// <summary>A window with the ribbon library's look; here a plain <see cref="Window"/>.</summary>
    public class RibbonWindow : Window
    {
    }
}
