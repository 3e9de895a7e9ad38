using ActiproSoftware.Windows.Controls.Wizard;
using System.Windows.Controls;
using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Views
{
    /// <summary>
    /// Wizard view for creating/editing holders.
    /// </summary>
    public partial class LiveCenterWizardView : AeroWizard
    {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public LiveCenterWizardView()
        {
            // Builds the two pages declared in the XAML; each binds to DefineGeometryPage or
            // PropertiesPage on the wizard view model.
            InitializeComponent();
        }
    }
}
