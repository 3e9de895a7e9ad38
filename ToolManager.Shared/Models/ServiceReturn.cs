namespace ToolManager.Shared.Models
{
    /// <summary>
    /// The outcome of a wizard run: cancelled, or finished with the item it made.
    /// </summary>
    /// <typeparam name="T">The kind of item the wizard makes.</typeparam>
    public abstract class ServiceReturn<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance for a cancelled wizard.
        /// </summary>
        protected ServiceReturn()
        {
            this.IsCancelled = true;
        }

        /// <summary>
        /// Initializes a new instance for a finished wizard.
        /// </summary>
        /// <param name="item">The finished item.</param>
        protected ServiceReturn(T item)
        {
            this.Item = item;
        }

        /// <summary>
        /// Gets a value indicating whether the user left the wizard without finishing.
        /// </summary>
        public bool IsCancelled { get; }

        /// <summary>
        /// Gets the finished item, or null.
        /// </summary>
        public T Item { get; }
    }
}
