/*
 * Manufacturer form of the catalog base: manufacturers are listed from, added to, renamed in and
 * removed from ICatalogDataManager, and the add button tooltip comes from a resource string.
 * Subclasses decide which model field holds the selected manufacturer's Guid.
 */
using System;
using System.Collections.Generic;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public abstract class ManufacturerDataManagerViewModel<TVm> : CatalogDataManagerViewModelBase<TlManufacturer, TVm>
        where TVm : class
    {
        private readonly ICatalogDataManager catalogDataManager;

        protected ManufacturerDataManagerViewModel(ICatalogDataManager catalogDataManager, ICatalogDataEditor dataEditor, TVm item) : base(dataEditor, item)
        {
            this.catalogDataManager = catalogDataManager;
            // Assigned here since the base exposes ButtonToolTip with only a protected setter.
            this.ButtonToolTip = CatalogDataManagerViewXaml.ManufacturerDataManager_Button_Add_ToolTip;
        }

        protected override List<TlManufacturer> GetItems()
        {
            return this.catalogDataManager.GetManufacturers();
        }

        protected override Guid AddItem(TlManufacturer item)
        {
            // The returned Guid is what the base add command selects.
            return this.catalogDataManager.AddManufacturer(item);
        }

        protected override void UpdateItem(TlManufacturer item)
        {
            this.catalogDataManager.UpdateManufacturer(item);
        }

        protected override void RemoveItem(TlManufacturer item)
        {
            // The selection is reset only when RemoveManufacturer returns true and the removed
            // item's ID equals the current selection. Example: selection M, hide M successfully,
            // and the selection becomes Guid.Empty; hiding another manufacturer keeps M.
            if (this.catalogDataManager.RemoveManufacturer(item))
            {
                if (item.ID == this.GetSelectedId())
                    this.SetSelectedId(Guid.Empty);
            }
        }
    }
}
