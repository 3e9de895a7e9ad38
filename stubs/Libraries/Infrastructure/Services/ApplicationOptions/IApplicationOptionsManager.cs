// Stand-in for the host SDK's options manager interface.
namespace MastercamExtensions.Infrastructure.Services.ApplicationOptions
{
    /// <summary>Keeps the add-ins' option objects.</summary>
    public interface IApplicationOptionsManager
    {
        /// <summary>Gets the registered option object of the type, or null if none is registered.</summary>
        T Find<T>() where T : class;
    }
}
