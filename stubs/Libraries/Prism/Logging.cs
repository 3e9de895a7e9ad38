// Stand-in for Prism's logging interface (Prism.Logging).
namespace Prism.Logging
{
    /// <summary>Kind of a log entry.</summary>
    public enum Category
    {
        Exception,
    }

    /// <summary>Priority of a log entry.</summary>
    public enum Priority
    {
        Medium,
        High,
    }

    /// <summary>Writes log entries.</summary>
    public interface ILoggerFacade
    {
        /// <summary>Writes a message.</summary>
        void Log(string message, Category category, Priority priority);

        /// <summary>Writes a message under a category given by name.</summary>
        void Log(string message, string category, Priority priority);
    }
}
