using System.Windows;
using ActiproSoftware.Windows.Controls.Ribbon;

namespace ToolManager.Database.Services.ToolManagerWarning
{
    /// <summary>
    /// Asks the user to confirm the warning of a ToolManagerWarningViewModel. Yes gives
    /// a dialog result of true, No or closing gives false.
    /// </summary>
    public partial class ToolManagerWarningView : RibbonWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolManagerWarningView"/> class.
        /// </summary>
        public ToolManagerWarningView()
        {
            InitializeComponent();

            // The message is the resource text named after the warning type of the view model.
            DataContextChanged += (sender, e) => Message.Text = ToolManagerWarningViewXaml.ResourceManager.GetString(
                "WarningType_" + ((ToolManagerWarningViewModel)e.NewValue).WarningType, ToolManagerWarningViewXaml.Culture);
        }

        private void OnYesClickedEvent(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
