using ToolManager.Database.ToolDatabase;

namespace ToolManager.Shared.Models
{
    /// <summary>
    /// The outcome of a holder wizard run.
    /// </summary>
    public class HolderServiceReturn : ServiceReturn<TlHolder>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HolderServiceReturn"/> class for a cancelled wizard.
        /// </summary>
        public HolderServiceReturn()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HolderServiceReturn"/> class for a finished wizard.
        /// </summary>
        public HolderServiceReturn(TlHolder holder) : base(holder)
        {
        }
    }
}
