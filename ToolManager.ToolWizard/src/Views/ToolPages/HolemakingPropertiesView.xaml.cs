using System.Windows.Controls;

namespace ToolManager.ToolWizard.Views.ToolPages
{
  /// <summary>
  /// Interaction logic for HolemakingPropertiesView.xaml
  /// </summary>
  public partial class HolemakingPropertiesView
  {
    /// <summary>
    /// Holds no code-behind logic; only builds the XAML content.
    /// </summary>
    public HolemakingPropertiesView()
    {
      InitializeComponent();
    }
  }
}
