using ToolManager.Database.ToolDatabase;

namespace ToolManager.Shared.Models
{
    /// <summary>
    /// The outcome of a tool wizard run.
    /// </summary>
    public class ToolServiceReturn : ServiceReturn<TlToolMill>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolServiceReturn"/> class for a cancelled wizard.
        /// </summary>
        public ToolServiceReturn()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolServiceReturn"/> class for a finished wizard.
        /// </summary>
        public ToolServiceReturn(TlToolMill tool) : base(tool)
        {
        }
    }
}
