using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class BarrelMillView
    {
        /// <summary>
        /// Code-behind for the barrel mill page; every dimension box is named and routed through
        /// the same validation handler.
        /// </summary>
        public BarrelMillView()
        {
            InitializeComponent();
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

            // Validation is keyed by the TextBox name, so the XAML names must match what the view
            // model expects.
            viewModel.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // Cutting diameter gets focus first whenever the page is loaded.
            CuttingDiameter.Focus();
        }
    }
}
