using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;

using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Views.LiveCenterPages
{
    /// <summary>
    /// Interaction logic for LiveCenterPropertiesView.xaml
    /// </summary>
    public partial class LiveCenterPropertiesView : UserControl
    {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public LiveCenterPropertiesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the caret in the name box when the page first shows.
        /// </summary>
        private void LiveCenterPropertiesView_OnLoaded(object sender, RoutedEventArgs e)
        {
            ItemName.Focus();
        }

        /// <summary>
        /// Good explanation of this on SO:
        /// http://stackoverflow.com/questions/3144164/wpf-preview-mousewheel-limiting-scroll-offset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollViewerOnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null)
            {
                // Scrolls by the wheel delta directly. A positive delta (wheel up) lowers the
                // offset, so the content moves up.
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            }
        }

    }
}
