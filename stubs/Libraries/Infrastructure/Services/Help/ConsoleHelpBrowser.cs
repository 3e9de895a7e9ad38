// Stand-in for the host's help browser: writes the requested topic to the console.
namespace MastercamExtensions.Infrastructure.Services.Help
{
    using System;

    /// <summary>A help browser without a help system.</summary>
    public class ConsoleHelpBrowser : IHelpBrowser
    {
        /// <inheritdoc />
        public void Show(int topicId)
        {
            Console.WriteLine("Help topic {0}", topicId);
        }
    }
}
