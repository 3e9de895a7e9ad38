// Stand-in for the host SDK's help browser interface.
namespace MastercamExtensions.Infrastructure.Services.Help
{
    /// <summary>Opens the host's help.</summary>
    public interface IHelpBrowser
    {
        /// <summary>Shows the help topic.</summary>
        void Show(int topicId);
    }
}
