/*
 * Adapts the generic grade data manager to tool view models by reading and writing the selected
 * grade through the model's TlGradeID.
 */
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public class ToolGradeDataManagerViewModel: GradeDataManagerViewModel<TlToolViewModel>
    {
        public ToolGradeDataManagerViewModel(ICatalogDataManager catalogDataManager, ICatalogDataEditor dataEditor,TlToolViewModel item) : base(catalogDataManager, dataEditor,item)
        {
        }

        protected override System.Guid GetSelectedId()
        {
            return LocalModel.TlGradeID;
        }

        protected override void SetSelectedId(System.Guid id)
        {
            // Setting writes straight into LocalModel's TlGradeID rather than into a separate
            // field.
            LocalModel.TlGradeID = id;
        }
    }
}
