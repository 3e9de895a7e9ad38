// Stand-in for the host SDK's event that an option object has changed.
namespace MastercamExtensions.Infrastructure.Services.ApplicationOptions
{
    using Prism.Events;

    /// <summary>Published with the changed option object.</summary>
    public class ApplicationOptionsUpdatedEvent : PubSubEvent<object>
    {
    }
}
