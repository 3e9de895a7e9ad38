using Prism.Events;

namespace ToolManager.Database.Services
{
    /// <summary>
    /// Prism event reporting the progress of a long database job, such as loading a whole
    /// database.
    /// </summary>
    public class ProgressEvent : PubSubEvent<ProgressEventArgs> { }

    /// <summary>
    /// The step reported and the text to show with it.
    /// </summary>
    public class ProgressEventArgs
    {
        public ProgressEventType Type { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// The steps of a reported job: start (with the maximum), one step further, and the end.
    /// </summary>
    public enum ProgressEventType
    {
        InizializeMax,
        UpdateProgress,
        FinishProgress
    }
}
