using Prism.Events;

namespace ToolManager.Database.Services
{
    /// <summary>
    /// Prism event announcing that the open database file can no longer be reached.
    /// </summary>
    public class DatabaseConnectionLostEvent : PubSubEvent<DatabaseConnectionLostEventArgs> { }

    /// <summary>
    /// The caption and message to show the user.
    /// </summary>
    public class DatabaseConnectionLostEventArgs
    {
        public string Caption { get; set; }

        public string Message { get; set; }
    }
}
