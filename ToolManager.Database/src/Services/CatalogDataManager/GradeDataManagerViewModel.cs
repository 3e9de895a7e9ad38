/*
 * Tool-grade form of the catalog base: grades are listed from, added to, renamed in and removed
 * from ICatalogDataManager, and the add button gets its tooltip from a resource string. Where the
 * selected grade's Guid is stored is still left to subclasses.
 */
using System;
using System.Collections.Generic;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public abstract class GradeDataManagerViewModel<TVm> : CatalogDataManagerViewModelBase<TlToolGrade, TVm>
        where TVm : class
    {
        private readonly ICatalogDataManager catalogDataManager;

        protected GradeDataManagerViewModel(ICatalogDataManager catalogDataManager, ICatalogDataEditor catalogDataEditor, TVm item) : base(catalogDataEditor, item)
        {
            this.catalogDataManager = catalogDataManager;
            // Set here because ButtonToolTip has a protected setter in the base.
            this.ButtonToolTip = CatalogDataManagerViewXaml.ToolGradeDataManager_Button_Add_ToolTip;
        }

        protected override List<TlToolGrade> GetItems()
        {
            return this.catalogDataManager.GetToolGrades();
        }

        protected override Guid AddItem(TlToolGrade item)
        {
            // The Guid returned here becomes the selection in the base add command.
            return this.catalogDataManager.AddToolGrade(item);
        }

        protected override void UpdateItem(TlToolGrade item)
        {
            this.catalogDataManager.UpdateToolGrade(item);
        }

        protected override void RemoveItem(TlToolGrade item)
        {
            // The selection is cleared only if the manager reports success and the removed grade
            // is the selected one. Example: selection A, hide A and RemoveToolGrade returns true,
            // so the selection becomes Guid.Empty. Hiding B instead leaves A selected, and a false
            // return changes nothing.
            if (this.catalogDataManager.RemoveToolGrade(item))
            {
                if (item.ID == this.GetSelectedId())
                    this.SetSelectedId(Guid.Empty);
            }
        }
    }
}
