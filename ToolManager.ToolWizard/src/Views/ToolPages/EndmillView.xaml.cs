/*
 * Code-behind for the end mill page that sends UI events on to whichever view model is the
 * DataContext. Each handler first checks the DataContext type and does nothing if it does not
 * match. When the page loads, keyboard focus goes to the cutting diameter box.
 */
using System.Windows;
using System.Windows.Controls;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
  public partial class EndmillView
  {
    public EndmillView()
    {
      InitializeComponent();
    }

    private void EndMillSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (DataContext is ToolWizardPageViewModel viewModel)
      {
        // Any change of end mill selection clears the highlighted dimension line.
        viewModel.SetDimensionLineType(ToolWizardPageViewModel.DimensionType.NoDimension);
      }
    }

    private void TextBoxUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
    {
      if (!(sender is TextBox textBox))
      {
        return;
      }

      if (!(DataContext is GeometryPageViewModel vm))
      {
        return;
      }

      // The box's XAML name identifies which field gets validated, so renaming a box changes the
      // key that is passed.
      vm.ValidateEditFieldInput(textBox.Name);
    }

    private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
    {
      CuttingDiameter.Focus();
    }
  }
}
