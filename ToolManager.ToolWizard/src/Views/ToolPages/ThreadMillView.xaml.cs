/*
 * Code-behind for the thread mill page: after a text box writes its value to its source, the box's
 * XAML name is passed to the geometry view model for validation, and on load the cutting diameter
 * box takes focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for ThreadMillView.xaml.
    /// </summary>
    public partial class ThreadMillView
    {
        public ThreadMillView()
        {
            this.InitializeComponent();
        }

        private void TextBoxUpdated(object sender, DataTransferEventArgs e)
        {
            if (sender is not TextBox textBox)
            {
                return;
            }

            // A DataContext other than GeometryPageViewModel leaves the input unvalidated.
            if (this.DataContext is not GeometryPageViewModel context)
            {
                return;
            }

            context.ValidateEditFieldInput(textBox.Name);
        }

        private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
        {
            this.CuttingDiameter.Focus();
        }
    }
}
