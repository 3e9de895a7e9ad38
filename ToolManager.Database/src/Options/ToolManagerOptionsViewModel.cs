/*
 * Common base for tool manager option view models, passing the wrapped model object straight to
 * ApplicationOptionsViewModel.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace ToolManager.Database.Options
{
    public class ToolManagerOptionsViewModel : ApplicationOptionsViewModel
    {
        protected ToolManagerOptionsViewModel(object model)
            : base(model)
        {
        }
    }
}
