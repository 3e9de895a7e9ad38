/*
 * Code-behind for the holder properties page: it passes text box key events to a
 * PropertyPageViewModel, focuses the name box on load and scrolls by mouse wheel.
 */
using System.Windows.Controls;
using System.Windows.Input;
using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Views.HolderPages
{
    /// <summary>
    /// Interaction logic for HolderPropertiesView.xaml
    /// </summary>
    public partial class HolderPropertiesView:UserControl
    {
        public HolderPropertiesView()
        {
            InitializeComponent();
        }
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (DataContext is PropertyPageViewModel vm)
            {
                vm.TextBox_KeyDown(sender, e);
            }
        }
        private void HolderPropertiesView_OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            HolderName.Focus();
        }

        private void ScrollViewerOnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Subtracts the wheel delta, so wheeling up (positive delta) moves toward the top. One
            // standard notch of 120 shifts the offset by 120 units.
            if (sender is ScrollViewer scrollViewer) scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
        }
    }
}
