using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class TaperFormBarrelMillView
    {
        /// <summary>
        /// Code-behind for the taper form barrel mill page; only the first three edit boxes are
        /// named, so the rest pass an empty name to validation.
        /// </summary>
        public TaperFormBarrelMillView()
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

            // The TextBox name is the key the view model uses to find which field to validate, so
            // renaming a box in the XAML changes which rule runs.
            viewModel.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            // Puts the caret in the cutting diameter box as soon as the page appears.
            CuttingDiameter.Focus();
        }
    }
}
