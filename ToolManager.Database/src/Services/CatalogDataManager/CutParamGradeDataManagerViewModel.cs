/*
 * Tool-grade picker for a TlCutParamViewModel: the chosen grade's Guid is read from and written to
 * its TlToolGradeID, while listing, adding, renaming and hiding grades come from
 * GradeDataManagerViewModel.
 */
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.ViewModels;
using System;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public class CutParamGradeDataManagerViewModel : GradeDataManagerViewModel<TlCutParamViewModel>
    {
        public CutParamGradeDataManagerViewModel(ICatalogDataManager catalogDataManager, ICatalogDataEditor catalogDataEditor, TlCutParamViewModel item) : base(catalogDataManager, catalogDataEditor, item)
        {
        }

        protected override Guid GetSelectedId()
        {
            return this.LocalModel.TlToolGradeID;
        }

        protected override void SetSelectedId(Guid id)
        {
            // The base RemoveItem also calls this with Guid.Empty when the selected grade is
            // hidden.
            this.LocalModel.TlToolGradeID = id;
        }
    }
}
