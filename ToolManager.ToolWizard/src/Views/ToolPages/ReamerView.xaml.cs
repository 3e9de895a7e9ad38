namespace ToolManager.ToolWizard.Views.ToolPages
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using ViewModels;
    using ViewModels.ToolPages;

    /// <summary>
    /// Interaction logic for ReamerView.xaml
    /// </summary>
    public partial class ReamerView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReamerView"/> class.
        /// </summary>
        public ReamerView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Dimensions the editbox got focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is ReamerPageViewModel viewModel && sender is TextBox)
            {
                // The box's x:Name selects the dimension line, so renaming a box in XAML changes
                // which line is highlighted.
                viewModel.SetDimensionLineType((sender as TextBox).Name);
            }
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (this.DataContext is ReamerPageViewModel viewModel)
            {
                viewModel.TextBox_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Every dimension box on this page wires this handler, so each value is checked once it
        /// reaches the view model; a DataContext of another type skips the check.
        /// </summary>
        private void TextBoxUpdated(object sender, DataTransferEventArgs e)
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
            // Focusing CuttingDiameter on load runs its GotFocus handler, so its dimension line is
            // the first one highlighted.
            this.CuttingDiameter.Focus();
        }
    }
}
