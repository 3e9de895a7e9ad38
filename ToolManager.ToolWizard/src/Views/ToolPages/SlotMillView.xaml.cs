namespace ToolManager.ToolWizard.Views.ToolPages
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using ViewModels;
    using ViewModels.ToolPages;

    /// <summary>
    /// Interaction logic for SlotMillView.xaml
    /// </summary>
    public partial class SlotMillView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SlotMillView"/> class.
        /// </summary>
        public SlotMillView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the slot mill type selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void SlotMillSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.DataContext is ToolWizardPageViewModel viewModel)
            {
                // Both tab controls share this handler; any change of selection clears the
                // highlighted dimension line.
                viewModel.SetDimensionLineType(ToolWizardPageViewModel.DimensionType.NoDimension);
            }
        }

        /// <summary>
        /// Only CuttingLength and ShoulderLength wire this handler, so only those two values are
        /// checked after being written back.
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

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // CuttingDiameter wires no GotFocus handler here, so focusing it on load highlights no
            // dimension line.
            this.CuttingDiameter.Focus();
        }
    }
}
