/*
 * Manufacturer picker for a TlAssemblyItemViewModel, keeping the chosen manufacturer's Guid in its
 * TlManufacturerID; listing and editing come from ManufacturerDataManagerViewModel.
 */
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.ViewModels;
using System;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public class ItemManufacturerDataManagerViewModel : ManufacturerDataManagerViewModel<TlAssemblyItemViewModel>
    {
        public ItemManufacturerDataManagerViewModel(
            ICatalogDataManager catalogDataManager, ICatalogDataEditor dataEditor, TlAssemblyItemViewModel item) : base(catalogDataManager, dataEditor, item)
        {
        }

        protected override Guid GetSelectedId()
        {
            return this.LocalModel.TlManufacturerID;
        }

        protected override void SetSelectedId(Guid id)
        {
            // Called with the new Guid after an add, and with Guid.Empty when the selected
            // manufacturer is hidden.
            this.LocalModel.TlManufacturerID = id;
        }
    }
}
