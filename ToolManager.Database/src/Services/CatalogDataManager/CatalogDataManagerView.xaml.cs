using System.Windows.Controls;

namespace ToolManager.Database.Services.CatalogDataManager
{
    /// <summary>
    /// Picker for one catalog list; its DataContext is a <see cref="CatalogDataManagerViewModelBase{TM,TVm}"/>.
    /// </summary>
    public partial class CatalogDataManagerView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogDataManagerView"/> class.
        /// </summary>
        public CatalogDataManagerView()
        {
            InitializeComponent();
        }
    }
}
