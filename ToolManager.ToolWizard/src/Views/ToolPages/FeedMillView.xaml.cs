/*
 * Code-behind for the feed mill page. It validates a text box's field after its binding pushes a
 * value to a GeometryPageViewModel, and it puts focus on the cutting diameter box when the page
 * loads.
 */
using System.Windows;
using System.Windows.Controls;

using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Views.ToolPages
{
  /// <summary>
  /// Interaction logic for FeedMillView.xaml
  /// </summary>
  public partial class FeedMillView
  {
    public FeedMillView()
    {
      InitializeComponent();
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

      // The box's XAML name is the key that is passed for validation.
      vm.ValidateEditFieldInput(textBox.Name);
    }

    private void DefineToolPageOnLoaded(object sender, RoutedEventArgs e)
    {
      CuttingDiameter.Focus();
    }
  }
}
