namespace ToolManager.ToolWizard.Views.ToolPages
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using ViewModels;
    using ViewModels.ToolPages;

    /// <summary>
    /// Interaction logic for RadiusMillView.xaml
    /// </summary>
    public partial class RadiusMillView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadiusMillView"/> class.
        /// </summary>
        public RadiusMillView()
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
            if (this.DataContext is RadiusMillPageViewModel viewModel && sender is TextBox)
            {
                // The focused box's x:Name selects the dimension line to highlight, so box names
                // must match what the view model expects.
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
            if (this.DataContext is RadiusMillPageViewModel viewModel)
            {
                // Key handling is left to the view model, and this view passes it on only when the
                // DataContext is a RadiusMillPageViewModel.
                viewModel.TextBox_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Only CuttingDiameter, CuttingLength and RadMillRadius wire this handler, so the other
        /// boxes here are not checked when their value is written back.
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
            // Focus goes to CuttingDiameter on load, which also fires its GotFocus handler and so
            // highlights its dimension line first.
            this.CuttingDiameter.Focus();
        }
    }
}
