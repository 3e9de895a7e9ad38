// Stand-in for the host's logger: writes each entry to the console.
namespace Prism.Logging
{
    using System;

    /// <summary>A logger that writes to the standard error stream.</summary>
    public class ConsoleLogger : ILoggerFacade
    {
        /// <inheritdoc />
        public void Log(string message, Category category, Priority priority)
        {
            this.Log(message, category.ToString(), priority);
        }

        /// <inheritdoc />
        public void Log(string message, string category, Priority priority)
        {
            Console.Error.WriteLine("{0} ({1}): {2}", category, priority, message);
        }
    }
}
