/*
 * Code-behind for the tap properties view; it only loads the XAML layout and handles no events of
 * its own.
 */
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for TapPropertiesView.xaml.
    /// </summary>
    public partial class TapPropertiesView
    {
        public TapPropertiesView()
        {
            this.InitializeComponent();
        }
    }
}
