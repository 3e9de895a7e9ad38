// Stand-in for the host SDK's attribute that names a stored option.
namespace MastercamExtensions.Infrastructure
{
    using System;

    /// <summary>Gives an option property the id it is stored under.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OptionIdAttribute : Attribute
    {
        /// <summary>Initializes a new instance with the option's id.</summary>
        public OptionIdAttribute(string id)
        {
        }
    }
}
