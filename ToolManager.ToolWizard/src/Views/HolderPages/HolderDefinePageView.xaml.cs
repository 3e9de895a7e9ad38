/*
 * Code-behind for the holder definition wizard page. It gives the page the WizardPage style and
 * passes key events from text boxes and from the segment list to the HolderDefinePageViewModel.
 * When the page loads it sets the 3D view's camera and redraws the view. It also hooks the
 * window's Closing event once, so the hosted graphics window is disposed with it.
 */
using System.Windows.Controls;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.Wizard;
using ToolManager.ToolWizard.ViewModels.HolderPages;

namespace ToolManager.ToolWizard.Views.HolderPages
{
	/// <summary>
	/// Interaction logic for HolderDefinePageView.xaml
	/// </summary>
	public partial class HolderDefinePageView        
    {
        private bool                   unloadOnCloseHandled;

        public HolderDefinePageView()
        {
			InitializeComponent();
            // Looks up the style resource keyed by the WizardPage type, as a dynamic reference, so
            // the page is styled like a wizard page.
            base.SetResourceReference(StyleProperty, typeof(WizardPage));
            unloadOnCloseHandled = false;
        }

        private void SegmentKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // A direct cast, so a DataContext of another type throws here.
                HolderDefinePageViewModel vm = (HolderDefinePageViewModel)DataContext;
               
				vm.HolderSegmentGrid.RemoveSegmentCommand.Execute(false);																				  
                // Marks Delete as consumed so other handlers do not process it again.
                e.Handled = true;
            }
        }


        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is TextBox)
            {
                HolderDefinePageViewModel vm = (HolderDefinePageViewModel)DataContext;
				vm.TextBox_KeyDown(sender, e);
            }
        }

		
        /// <summary>
        /// Loaded can fire more than once. The view settings are reapplied on each load, but the
        /// closing hook below is attached only on the first.
        /// </summary>
        private void DefineHolderPageLoaded(object sender, System.Windows.RoutedEventArgs e)
        {

            if (DataContext is HolderDefinePageViewModel vm)
            {
                vm.View3D.CameraView = "Top";
                vm.View3D.FitSpacing = 15.0;
                vm.View3D.ZoomToFit = true;
                vm.UpdateGraphicsWindow();
                UpperConnectionTypeSelection.Focus();
            }
            if (!unloadOnCloseHandled)
            {
                // The flag is set before the window lookup, so if no window is found on the first
                // load the hook is never attached.
                unloadOnCloseHandled = true;

                var window = System.Windows.Window.GetWindow(this);

                if (window != null)
                {
                    window.Closing += (o, args) => GAF.DisposeHwndHost();
                }                          
            }
        }
		

		    private void UpperConnectionSizeField_OnLostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender is TextBox)
            {
                var tb = sender as TextBox;
                var bindingExpression = System.Windows.Data.BindingOperations.GetBindingExpressionBase(tb, TextBox.TextProperty);
                if (bindingExpression != null)
                {
                    // Pushes the typed text to the bound source as soon as focus leaves the box,
                    // so the view model holds the entered size.
                    bindingExpression.UpdateSource();
                }
            }
		}
    }
}
