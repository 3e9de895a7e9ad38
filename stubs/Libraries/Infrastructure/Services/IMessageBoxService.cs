// Stand-in for the host SDK's message-box service interface.
namespace MastercamExtensions.Infrastructure.Services
{
    using System.Windows;

    /// <summary>Shows messages to the user.</summary>
    public interface IMessageBoxService
    {
        /// <summary>Shows a message with an OK button.</summary>
        MessageBoxResult Show(string messageBoxText, string caption);

        /// <summary>Shows a message with the given buttons and icon and returns the user's answer.</summary>
        MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon);
    }
}
