namespace ToolManager.Shared.Controls.ErrorWindowView
{
    /// <summary>
    /// The kind of message a page shows, which picks its icon.
    /// </summary>
    public enum ErrorMessageTypes
    {
        Error,
        Info,
        Warning,
    }
}
