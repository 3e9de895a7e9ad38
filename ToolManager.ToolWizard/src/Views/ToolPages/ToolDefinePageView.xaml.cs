/*
 * Code-behind for a wizard page that shows a 3D view. The constructor applies the wizard page
 * style. Each time the page loads, it resets the view model's camera to a top view fitted to the
 * content. On the first load only, it registers a window Closing handler that calls
 * GAF.DisposeHwndHost.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.Wizard;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for ToolDefinePageView.xaml
    /// </summary>
    public partial class ToolDefinePageView
    {
        private bool unloadOnCloseHandled;

        public ToolDefinePageView()
        {
            InitializeComponent();
            // Using the WizardPage type as the resource key gives this page the same style the
            // wizard uses for its pages, and the style updates if that resource changes.
            SetResourceReference(StyleProperty, typeof(WizardPage));

            unloadOnCloseHandled = false;
        }

        private void OnPageLoadedEvent(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is ToolWizardPageViewModel vm)
            {
                //this workaround is required to keep everything sorted out. I have no idea why but this must be
                vm.View3D.CameraView = "";
                // Clearing CameraView first means that assigning Top is always a change, even when
                // the view was already Top.
                vm.View3D.CameraView = "Top";
                vm.View3D.FitSpacing = 15;
                vm.View3D.ZoomToFit = true;
            }
            #region Unload HwndHost
            // Unload HwndHost when closing window by closing
            if (!unloadOnCloseHandled)
            {
                // The flag is set before the window lookup, so a later Loaded event never adds a
                // second Closing handler. If no window is found on the first load, no handler is
                // attached later either.
                unloadOnCloseHandled = true;
                var window = Window.GetWindow(this);
                if (window != null)
                {
                    window.Closing += (o, args) =>
                    {
                        GAF.DisposeHwndHost();
                    };
                }
            }
            #endregion
        }

        private void ScrollViewerOnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is positive when the wheel turns away from the user, so subtracting it scrolls
            // up. For example, Delta 120 at offset 300 gives offset 180.
            if (sender is ScrollViewer scrollViewer)
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
        }
    }
}
