/*
 * Code-behind for the tool properties page. Key presses in its text boxes are passed to a
 * PropertyPageViewModel, and on load the tool number field gets focus. The mouse wheel scrolls the
 * page's ScrollViewer one pixel of offset per unit of wheel delta.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for ToolPropertiesView.xaml
    /// </summary>
    public partial class ToolPropertiesView
    {
        public ToolPropertiesView()
        {
            InitializeComponent();
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // The key press is only passed on when the DataContext is a PropertyPageViewModel.
            // Otherwise it is ignored here.
            if (DataContext is PropertyPageViewModel model)
                model.TextBox_KeyDown(sender, e);
        }

        private void ToolPropertiesView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focusing on load lets the user start typing the tool number right away.
            ToolNumber.Focus();
        }


        private void ScrollViewerOnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is ScrollViewer scrollViewer)
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
        }
    }
}
