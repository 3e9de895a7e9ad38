/*
 * A lathe holder view model with no members of its own: its constructor passes the options
 * manager, catalog editor, catalog manager and TlHolderLathe entity straight to
 * TlAssemblyItemViewModel, and the live-center view model derives from it.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
    public class TlHolderLatheViewModel : TlAssemblyItemViewModel
    {
        public TlHolderLatheViewModel(IApplicationOptionsManager optionsManager, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlHolderLathe ent)
            : base(optionsManager, catalogDataEditor, catalogDataManager, ent) { }
    }
}
