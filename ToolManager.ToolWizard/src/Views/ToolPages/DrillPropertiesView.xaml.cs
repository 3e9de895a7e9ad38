/*
 * Code-behind for a user control with no logic of its own; the constructor only builds the content
 * declared in XAML.
 */
using System.Windows.Controls;
using ToolManager.ToolWizard.ViewModels;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    /// <summary>
    /// Interaction logic for DrillPropertiesView.xaml
    /// </summary>
    public partial class DrillPropertiesView : UserControl
    {
        public DrillPropertiesView()
        {
            InitializeComponent();
        }
    }
}
