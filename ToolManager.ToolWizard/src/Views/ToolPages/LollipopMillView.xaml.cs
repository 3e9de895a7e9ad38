/*
 * Code-behind for the lollipop mill page that passes text box events to the page's view model.
 * Focusing a dimension box highlights that box's dimension line, key presses go to the view model,
 * and committed edits are validated by box name. The cutting diameter box gets focus on load.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ToolManager.ToolWizard.Views.ToolPages
{
  public partial class LollipopMillView
  {
    public LollipopMillView()
    {
      InitializeComponent();
    }

    private void DimensionEditbox_GotFocus(object sender, RoutedEventArgs e)
    {
      if (DataContext is ViewModels.ToolPages.LollipopMillPageViewModel viewModel && sender is TextBox)
      {
        // The box's name selects the dimension line that is shown.
        viewModel.SetDimensionLineType(((TextBox)sender).Name);
      }
    }

    private void TextBox_KeyDown(object sender, KeyEventArgs e)
    {
      if (DataContext is ViewModels.ToolPages.LollipopMillPageViewModel viewModel)
      {
        // The key event is forwarded unchanged, so the view model decides what a key press does.
        viewModel.TextBox_KeyDown(sender, e);
      }
    }

    private void TextBoxSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
    {
      if (!(sender is TextBox textBox))
      {
        return;
      }

      if (!(DataContext is ViewModels.GeometryPageViewModel vm))
      {
        return;
      }

      // Validation only runs when the DataContext derives from GeometryPageViewModel.
      vm.ValidateEditFieldInput(textBox.Name);
    }

    private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
    {
      CuttingDiameter.Focus();
    }
  }
}
