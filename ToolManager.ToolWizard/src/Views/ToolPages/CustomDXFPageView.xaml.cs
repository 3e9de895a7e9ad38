using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class CustomDXFPageView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDXFPageView"/> class.
        /// </summary>
        public CustomDXFPageView()
        {
            this.InitializeComponent();
        }
        #region "Event Handlers"

        /// <summary>
        /// Updates the Current line type used in the Dimension Rendering Strategy based on the textbox in focus
        /// </summary>
        private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
        {
            // The handler returns without effect unless the DataContext is a custom tool page view
            // model, so it does nothing before the binding context is set.
            var pageViewModel = this.DataContext as CustomToolPageViewModel;
            if (pageViewModel == null) { return; }
            if (sender is TextBox)
            {
                var textbox = sender as TextBox;
                // The textbox Name is passed as the key for the dimension, so renaming a field in
                // XAML changes which dimension line the preview highlights.
                pageViewModel.SetDimensionLineType(textbox.Name);            
            }
        }

        /// <summary>
        /// Handles the spinboxes keydown event to allow the key inputs to update the preview
        /// </summary>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are forwarded only when a page view model is present; otherwise the key
            // is left to normal textbox handling.
            var pageViewModel = this.DataContext as CustomToolPageViewModel;
            if (pageViewModel != null)
            {
                pageViewModel.TextBox_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Handles when a textbox binding is updated (aka the enter key was pressed on the textbox)
        /// </summary>
        private void TextBoxSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var textbox = sender as TextBox;
            if (textbox == null) { return; }
            // Validation goes through the shared geometry base type; the field's Name picks the
            // value to check.
            var pageViewModel = this.DataContext as GeometryPageViewModel;
            if (pageViewModel == null) { return; }
            pageViewModel.ValidateEditFieldInput(textbox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // Focusing the first dimension field on load also raises its GotFocus handler, so the
            // preview starts with the cutting diameter line shown.
            CuttingDiameter.Focus();
        }
        #endregion

    }
}
