using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class CenterDrillView
    {
        /// <summary>
        /// Code-behind for the center drill page, laid out like the brad point drill page with a
        /// catalogue grid and named dimension boxes.
        /// </summary>
        public CenterDrillView()
        {
            InitializeComponent();
            // Cutting length is shown but cannot be edited; this must run after
            // InitializeComponent, because the box does not exist before then.
            CuttingLength.IsEnabled = false;
        }

        private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
        {
            if (DataContext is CenterDrillPageViewModel toolPage && sender is TextBox)
            {
                // The sender's name selects the highlighted dimension line, so a renamed box loses
                // its drawing highlight.
                toolPage.SetDimensionLineType((sender as TextBox).Name);
            }
        }

        /// <summary>
        /// Handles the TextBox_KeyDown event to capture the enter key and proceed to next page and update properties.
        /// </summary>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (DataContext is CenterDrillPageViewModel viewModel)
            {
                // Enter handling is delegated to the view model together with the sender and the
                // key event.
                viewModel.TextBox_KeyDown(sender, e);
            }
        }

        #region Drop Down Grids




        /// <summary>
        /// Update the properties after a row has been selected from the drop down grid.
        /// </summary>
        private void DropDownGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CenterDrillPageViewModel toolPage = this.DataContext as CenterDrillPageViewModel;
            if (toolPage != null)
            {
                Shared.Controls.DropdownGridView table = sender as Shared.Controls.DropdownGridView;
                // A null SelectedRow, for example when the selection is cleared, skips the bulk
                // fill so the existing values stay.
                if (table != null && table.SelectedRow != null)
                {
                    //Bulk update properties
                    toolPage.BulkUpdateProperties(table.SelectedRow);
                }
            }
        }

        #endregion

        /// <summary>
        /// TextBox UpdateSource on property changed causes field validation to check the UI for data errors after binding has been updated
        /// </summary>
        private void TextBoxSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (sender is TextBox textBox == false)
            {
                return;
            }

            if (DataContext is GeometryPageViewModel viewModel == false)
            {
                return;
            }

            // Validation is looked up by box name after the binding has updated the source.
            viewModel.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus starts on the catalogue grid, and the drawing is reset to show no highlighted
            // dimension.
            CenterDrills.Focus();
            if (DataContext is ToolWizardPageViewModel viewModel)
            {
                viewModel.SetDimensionLineType(string.Empty);
            }
        }
    }
}
