namespace ToolManager.ToolWizard.Views.ToolPages
{
    using System.Windows.Controls;
    using System.Windows.Data;
    using ViewModels;
    using ViewModels.ToolPages;

    /// <summary>
    /// Interaction logic for NonCuttingGeometryView.xaml
    /// </summary>
    public partial class NonCuttingGeometryView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonCuttingGeometryView"/> class.
        /// </summary>
        public NonCuttingGeometryView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shanks the type selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void OnShankTypeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.DataContext is ToolWizardPageViewModel viewModel)
            {
                // Switching the shank type changes which dimensions apply, so any highlighted
                // dimension line is cleared rather than left pointing at a field that may no
                // longer show.
                viewModel.SetDimensionLineType(ToolWizardPageViewModel.DimensionType.NoDimension);
            }
        }

        /// <summary>
        /// Only boxes whose binding raises SourceUpdated reach this handler, so a value is checked
        /// only after it has been written to the view model, never while typing.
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

            // The box's x:Name is passed as the field key, so renaming a box in XAML changes which
            // field the view model checks.
            viewModel.ValidateEditFieldInput(editboxField.Name);
        }
    }
}
