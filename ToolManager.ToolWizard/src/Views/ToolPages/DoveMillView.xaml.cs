/*
 * Code-behind that forwards this control's UI events to whatever view model is its DataContext: a
 * selection change resets the dimension line type to none, a binding source update has the page
 * validate the edited field, and the load handler focuses the CuttingDiameter box. Each handler
 * does nothing when the DataContext is not the expected view model type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class DoveMillView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DoveMillView"/> class.
        /// </summary>
        public DoveMillView()
        {
            this.InitializeComponent();
        }

        private void EndMillSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var pageViewModel = this.DataContext as ToolWizardPageViewModel;
            if (pageViewModel != null)
            {
                // Passing NoDimension clears the highlighted dimension for any selection change.
                pageViewModel.SetDimensionLineType(ToolWizardPageViewModel.DimensionType.NoDimension);
            }
        }

        private void TextBoxSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var textbox = sender as TextBox;
            if (textbox == null) { return; }
            // The field is identified only by the text box's Name, so that Name must match what
            // ValidateEditFieldInput expects.
            var pageViewModel = this.DataContext as GeometryPageViewModel;
            if (pageViewModel == null) { return; }
            pageViewModel.ValidateEditFieldInput(textbox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            CuttingDiameter.Focus();
        }
    }
}
