/*
 * Declares a single conversion, from a TlAssemblyItem model to a TlAssemblyItemViewModel.
 */
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Services
{
    public interface IAssemblyItemDatagridViewModelFactory
    {
        TlAssemblyItemViewModel GenerateViewModel(TlAssemblyItem item);
    }
}
