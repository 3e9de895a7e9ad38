using System;
using System.Windows;
using System.Windows.Input;
using MachineBuilder.Models;

using ToolManager.ToolWizard.ViewModels.LiveCenterPages;

using ActiproSoftware.Windows.Controls.Wizard;

namespace ToolManager.ToolWizard.Views.LiveCenterPages
{
    /// <summary>
    /// Interaction logic for LiveCenterDefinePageView.xaml
    /// </summary>
    public partial class LiveCenterDefinePageView : WizardPage
    {
        /// <summary>
        /// Set once on first load so the window Closing handler is attached only once, even if the
        /// page loads again.
        /// </summary>
        private bool unloadOnCloseHandled;

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public LiveCenterDefinePageView()
        {
            InitializeComponent();

            // This style is required for wizard style margins used in the wizard project.
            // Without this, the standard Wizard Style will be used and this page will look
            // out of place.
            this.SetResourceReference(StyleProperty, typeof(WizardPage));

            unloadOnCloseHandled = false;
        }

        /// <summary>
        /// Delete in the 3D view removes the selected segment from the grid. Marking the key
        /// handled stops it from reaching other handlers.
        /// </summary>
        private void SegmentKeyDown(object sender, KeyEventArgs e)
        {
            LiveCenterDefinePageViewModel parentViewModel = DataContext as LiveCenterDefinePageViewModel;

            if (parentViewModel == null)
            {
                return;
            }

            if (e.Key == Key.Delete)
            {
                parentViewModel.HolderSegmentGrid.RemoveSegmentCommand.Execute(false);
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Runs on every load. It resets the camera to the top view, redraws the preview and moves
        /// focus to the taper type box.
        /// </summary>
        private void DefineHolderPageLoaded(object sender, RoutedEventArgs e)
        {
            LiveCenterDefinePageViewModel parentViewModel = DataContext as LiveCenterDefinePageViewModel;

            if (parentViewModel != null)
            {
                parentViewModel.View3D.CameraView = "Top";
                parentViewModel.UpdateGraphicsWindow();
                TaperTypeSelection.Focus();
            }


            // Force the grid control to dispose whenever the wizard screen closes:
            // (While the grid control itself implements IDisposable and Unloaded(),
            // they are apparently not being triggered.)
            if (!this.unloadOnCloseHandled)
            {
                // The flag is set before the window lookup, so if no window is found yet, no later
                // load retries the hookup.
                this.unloadOnCloseHandled = true;

                Window window = Window.GetWindow(this);

                if (window != null)
                {
                    // The 3D view's HwndHost is disposed when the window closes, because its own
                    // disposal is not triggered when the wizard closes.
                    window.Closing += (o, args) => GAF.DisposeHwndHost();
                }
            }

        }

        /// <summary>
        /// Shows gauge cylinder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GaugeLengthGotFocus(object sender, RoutedEventArgs e)
        {
            LiveCenterDefinePageViewModel viewModel = DataContext as LiveCenterDefinePageViewModel;

            if (viewModel != null)
            {
                viewModel.DisplayGaugeCylinder = true;
            }
        }

        /// <summary>
        /// Hides gauge cylinder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GaugeLengthLostFocus(object sender, RoutedEventArgs e)
        {
            LiveCenterDefinePageViewModel viewModel = DataContext as LiveCenterDefinePageViewModel;

            if (viewModel != null)
            {
                viewModel.DisplayGaugeCylinder = false;
            }
        }
    }
}
