/*
 * Code-behind that forwards UI events to the view model held in DataContext: a selection change
 * clears the dimension line, text pushed to its source triggers validation keyed by the TextBox
 * name, and loading focuses the cutting-diameter box. Each handler does nothing when DataContext
 * is not the view model type it expects.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class BoringView
    {
        public BoringView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any selection change resets the dimension line to none, whichever item was chosen.
        /// </summary>
        private void EndMillSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is BoringPageViewModel viewModel)
            {
                viewModel.SetDimensionLineType(ToolWizardPageViewModel.DimensionType.NoDimension);
            }
        }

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

            viewModel.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            CuttingDiameter.Focus();
        }
    }
}
