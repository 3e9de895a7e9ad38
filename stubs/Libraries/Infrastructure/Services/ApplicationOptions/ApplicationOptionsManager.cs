// Stand-in for the host's options manager: a registry of the option objects registered with it.
namespace MastercamExtensions.Infrastructure.Services.ApplicationOptions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>Holds one live option object per type.</summary>
    public class ApplicationOptionsManager : IApplicationOptionsManager
    {
        private readonly List<object> options = new List<object>();

        /// <summary>Registers an option object, replacing one of the same type.</summary>
        public void Register(object option)
        {
            lock (this.options)
            {
                this.options.RemoveAll(o => o.GetType() == option.GetType());
                this.options.Add(option);
            }
        }

        /// <inheritdoc />
        public T Find<T>() where T : class
        {
            lock (this.options)
            {
                return this.options.OfType<T>().FirstOrDefault();
            }
        }
    }
}
