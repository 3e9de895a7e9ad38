using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class BradPointDrillView
    {
        /// <summary>
        /// Code-behind for the brad point drill page: a catalogue grid followed by dimension boxes
        /// that highlight their dimension on focus.
        /// </summary>
        public BradPointDrillView()
        {
            InitializeComponent();
        }

        private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
        {
            // The focused box name picks which dimension line the drawing shows, so box names must
            // match the view model's dimension keys.
            if (DataContext is BradPointDrillPageViewModel toolPage && sender is TextBox)
            {
                toolPage.SetDimensionLineType((sender as TextBox).Name);
            }
        }

        /// <summary>
        /// Handles the TextBox_KeyDown event to capture the enter key and proceed to next page and update properties.
        /// </summary>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (DataContext is BradPointDrillPageViewModel viewModel)
            {
                // Key handling lives in the view model, which acts on Enter for the box that sent
                // it.
                viewModel.TextBox_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Update the properties after a row has been selected from the drop down grid.
        /// </summary>
        private void DropDownGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BradPointDrillPageViewModel toolPage = this.DataContext as BradPointDrillPageViewModel;
            if (toolPage != null)
            {
                Shared.Controls.DropdownGridView table = sender as Shared.Controls.DropdownGridView;
                // A cleared selection leaves SelectedRow null; the fields are then left as they
                // are rather than overwritten.
                if (table != null && table.SelectedRow != null)
                {
                    //Bulk update properties
                    toolPage.BulkUpdateProperties(table.SelectedRow);
                }
            }
        }

        /// <summary>
        /// TextBox UpdateSource on property changed causes field validation to check the UI for data errors after binding has been updated
        /// </summary>
        private void TextBoxUpdated(object sender, DataTransferEventArgs e)
        {
            if (sender is TextBox textBox == false)
            {
                return;
            }

            if (DataContext is GeometryPageViewModel viewModel == false)
            {
                return;
            }

            // Shoulder length has no SourceUpdated hookup, so edits to it never reach this
            // validation.
            viewModel.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // The catalogue grid gets focus first, and an empty name resets the drawing so no
            // dimension is highlighted until a box is focused.
            BradPointDrills.Focus();
            if (DataContext is ToolWizardPageViewModel viewModel)
            {
                viewModel.SetDimensionLineType(string.Empty);
            }
        }
    }
}
