/*
 * Code-behind that only builds its XAML-defined content, with no logic of its own.
 */
using System.Windows.Controls;

namespace ToolManager.ToolWizard.Views.ToolPages
{
    public partial class BoringPropertiesView
    {
        public BoringPropertiesView()
        {
            InitializeComponent();
        }
    }
}
