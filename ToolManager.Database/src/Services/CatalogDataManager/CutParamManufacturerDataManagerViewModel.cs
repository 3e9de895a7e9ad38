/*
 * Manufacturer picker for a TlCutParamViewModel: the chosen manufacturer's Guid lives in its
 * TlManufacturerID, and list and edit operations come from ManufacturerDataManagerViewModel.
 */
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.ViewModels;
using System;

namespace ToolManager.Database.Services.CatalogDataManager
{
    public class CutParamManufacturerDataManagerViewModel : ManufacturerDataManagerViewModel<TlCutParamViewModel>
    {
        public CutParamManufacturerDataManagerViewModel(
            ICatalogDataManager catalogDataManager, ICatalogDataEditor dataEditor, TlCutParamViewModel item) : base(catalogDataManager, dataEditor, item)
        {
        }

        protected override Guid GetSelectedId()
        {
            return this.LocalModel.TlManufacturerID;
        }

        protected override void SetSelectedId(Guid id)
        {
            // Receives the new Guid after an add, and Guid.Empty when the selected manufacturer is
            // hidden.
            this.LocalModel.TlManufacturerID = id;
        }
    }
}
