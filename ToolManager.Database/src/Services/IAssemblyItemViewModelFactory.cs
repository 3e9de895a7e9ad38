using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Services
{
    /// <summary>
    /// Each overload wraps one model type in its own view model.
    /// </summary>
    public interface IAssemblyItemViewModelFactory
    {
        /// <summary>
        /// Generates the view model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        TlAssemblyItemViewModel GenerateViewModel(TlAssemblyItem model);

        /// <summary>
        /// Overload chosen by argument type, so cut parameters and assembly items share one method
        /// name.
        /// </summary>
        TlCutParamViewModel GenerateViewModel(TlCutParam model);
    }
}
