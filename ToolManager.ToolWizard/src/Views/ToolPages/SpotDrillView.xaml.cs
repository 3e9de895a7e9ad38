namespace ToolManager.ToolWizard.Views.ToolPages
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using ToolManager.Shared.Controls;
    using ViewModels;
    using ViewModels.ToolPages;

    /// <summary>
    /// Interaction logic for SpotDrillView.xaml
    /// </summary>
    public partial class SpotDrillView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpotDrillView"/> class.
        /// </summary>
        public SpotDrillView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the GotFocus event of the DimensionEditboxGotFocus control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is SpotDrillPageViewModel viewModel && sender is TextBox)
            {
                viewModel.SetDimensionLineType((sender as TextBox).Name);
            }
        }

        /// <summary>
        /// Handles the TextBoxKeyDown control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (this.DataContext is SpotDrillPageViewModel viewModel)
            {
                viewModel.TextBox_KeyDown(sender, e);
            }
        }

        private void DropDownGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A catalogue pick fills several fields at once through the view model; a cleared
            // selection (null row) is ignored so the fields keep their current values.
            if (this.DataContext is SpotDrillPageViewModel viewModel && sender is DropdownGridView dropdown)
            {
                if (dropdown.SelectedRow != null)
                {
                    viewModel.BulkUpdateProperties(dropdown.SelectedRow);
                }
            }
        }

        /// <summary>
        /// ShoulderLength does not wire this handler, so its value is not checked when written
        /// back.
        /// </summary>
        private void TextBoxSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (!(sender is TextBox editboxField))
            {
                return;
            }

            if (!(this.DataContext is GeometryPageViewModel viewModel))
            {
                return;
            }

            viewModel.ValidateEditFieldInput(editboxField.Name);
        }

        /// <summary>
        /// Focus goes to the catalogue grid rather than a dimension box, so no box's GotFocus runs
        /// on load.
        /// </summary>
        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // Set focus to the library
            this.SpotDrills.Focus();

            // Remove dimension line if changing from another tool type
            if (this.DataContext is ToolWizardPageViewModel viewModel)
            {
                // An empty name clears the highlight, so a dimension line left from a previously
                // shown tool page is not carried over.
                viewModel.SetDimensionLineType(string.Empty);
            }
        }
    }
}
