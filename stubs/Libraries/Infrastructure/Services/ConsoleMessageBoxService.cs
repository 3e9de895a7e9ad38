// Stand-in for the host's message boxes: writes the message to the console and answers a neutral default.
namespace MastercamExtensions.Infrastructure.Services
{
    using System;
    using System.Windows;

    /// <summary>A message-box service without a user: the message goes to the console.</summary>
    public class ConsoleMessageBoxService : IMessageBoxService
    {
        /// <inheritdoc />
        public MessageBoxResult Show(string messageBoxText, string caption)
        {
            return this.Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.None);
        }

        /// <summary>Writes the message and answers OK to an OK box, No to a Yes/No box, otherwise Cancel.</summary>
        public MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            Console.WriteLine("[{0}] {1}: {2}", icon, caption, messageBoxText);
            switch (button)
            {
                case MessageBoxButton.OK:
                    return MessageBoxResult.OK;
                case MessageBoxButton.YesNo:
                    return MessageBoxResult.No;
                default:
                    return MessageBoxResult.Cancel;
            }
        }
    }
}
