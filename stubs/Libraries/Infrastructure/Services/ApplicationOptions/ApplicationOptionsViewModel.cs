// Stand-in for the host SDK's base of option-page view models.
namespace MastercamExtensions.Infrastructure.Services.ApplicationOptions
{
    using MastercamExtensions.Infrastructure.ViewModels;

    /// <summary>A view model over an option object.</summary>
    public class ApplicationOptionsViewModel : ViewModelBase
    {
        /// <summary>Initializes a new instance over the option object.</summary>
        public ApplicationOptionsViewModel(object model)
            : base(model)
        {
        }
    }
}
