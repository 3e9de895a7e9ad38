// Stand-in for the host SDK's 3-D view control, which hosts the host's native renderer; this one draws nothing.
namespace MastercamExtensions.GAF.Views
{
    using System.Windows.Controls;

    /// <summary>The 3-D view of a <see cref="ViewModels.View3DViewModel"/> (its DataContext).</summary>
    public class GAFControl3DView : UserControl
    {
        /// <summary>Destroys the hosted native window; this stand-in hosts none.</summary>
        public void DisposeHwndHost()
        {
        }
    }
}
