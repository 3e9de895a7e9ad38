// Stand-in for the host SDK's localized attributes: each looks its text up in the resource class it is given.
namespace MastercamExtensions.Localization
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Resources;

    /// <summary>Reads a text from the static ResourceManager property of a generated resource class.</summary>
    internal static class ResourceLookup
    {
        /// <summary>Gets the text of the key in the current UI culture, or the key itself when there is none.</summary>
        public static string GetString(Type resourceType, string key)
        {
            PropertyInfo property = resourceType.GetProperty(
                "ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            var resourceManager = property?.GetValue(null, null) as ResourceManager;
            if (resourceManager == null)
            {
                throw new ArgumentException("The type has no static ResourceManager property: " + resourceType, nameof(resourceType));
            }

            return resourceManager.GetString(key) ?? key;
        }
    }

    /// <summary>A description looked up in a resource class.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly Type resourceType;

        /// <summary>Initializes a new instance for the key in the resource class.</summary>
        public LocalizedDescriptionAttribute(Type resourceType, string resourceKey)
            : base(resourceKey)
        {
            this.resourceType = resourceType;
        }

        /// <inheritdoc />
        public override string Description => ResourceLookup.GetString(this.resourceType, this.DescriptionValue);
    }

    /// <summary>A category looked up in a resource class.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        private readonly Type resourceType;

        /// <summary>Initializes a new instance for the key in the resource class.</summary>
        public LocalizedCategoryAttribute(Type resourceType, string resourceKey)
            : base(resourceKey)
        {
            this.resourceType = resourceType;
        }

        /// <inheritdoc />
        protected override string GetLocalizedString(string value) => ResourceLookup.GetString(this.resourceType, value);
    }

    /// <summary>A display name looked up in a resource class.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly Type resourceType;

        /// <summary>Initializes a new instance for the key in the resource class.</summary>
        public LocalizedDisplayNameAttribute(Type resourceType, string resourceKey)
            : base(resourceKey)
        {
            this.resourceType = resourceType;
        }

        /// <inheritdoc />
        public override string DisplayName => ResourceLookup.GetString(this.resourceType, this.DisplayNameValue);
    }
}
