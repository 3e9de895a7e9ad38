namespace ToolManager.ToolWizard.Views.ToolPages
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ReamerPropertiesView.xaml
    /// </summary>
    public partial class ReamerPropertiesView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReamerPropertiesView"/> class.
        /// </summary>
        public ReamerPropertiesView()
        {
            // This page has no handlers of its own and only loads its XAML.
            this.InitializeComponent();
        }
    }
}
