/*
 * Code-behind for the engrave mill page that passes focus, key and binding events on to the page's
 * view model. Focusing a dimension box highlights that box's dimension line, and committing an
 * edit validates the field named after the box. Each handler checks the DataContext type first and
 * silently ignores the event if it does not match. The cutting diameter box gets focus when the
 * page loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
  public partial class EngraveMillView
  {
    public EngraveMillView()
    {
      InitializeComponent();
    }

    private void DimensionEditboxGotFocus(object sender, RoutedEventArgs e)
    {
      if (DataContext is EngraveMillPageViewModel viewModel && sender is TextBox)
      {
        // The box's name selects the dimension line, so box names in XAML must stay in step with
        // the view model.
        viewModel.SetDimensionLineType(((TextBox)sender).Name);
      }
    }

    private void TextBoxKeyDown(object sender, KeyEventArgs e)
    {
      if (DataContext is EngraveMillPageViewModel viewModel)
      {
          // The sender and the event args are passed on unchanged, so any key handling is decided
          // by the view model.
          viewModel.TextBox_KeyDown(sender, e);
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

      vm.ValidateEditFieldInput(textBox.Name);
    }

    private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
    {
      CuttingDiameter.Focus();
    }
  }
}
