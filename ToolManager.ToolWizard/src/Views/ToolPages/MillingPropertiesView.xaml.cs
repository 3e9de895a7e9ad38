using System.Windows;
using System.Windows.Controls;

namespace ToolManager.ToolWizard.Views.ToolPages
{
  /// <summary>
  /// Interaction logic for MillingPropertiesView.xaml
  /// </summary>
  public partial class MillingPropertiesView
  {
    /// <summary>
    /// Holds no code-behind logic; only builds the XAML content.
    /// </summary>
    public MillingPropertiesView()
    {
      InitializeComponent();
    }
  }
}
