/*
 * Code-behind for the threading properties view; it only loads the XAML layout and handles no
 * events of its own.
 */
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for ThreadingPropertiesView.xaml.
    /// </summary>
    public partial class ThreadingPropertiesView
    {
        public ThreadingPropertiesView()
        {
            this.InitializeComponent();
        }
    }
}
