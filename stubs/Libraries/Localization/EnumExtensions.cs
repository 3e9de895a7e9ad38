// Stand-in for the host SDK's enum text extensions.
namespace MastercamExtensions.Localization
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>Gives enum values their description text.</summary>
    public static class EnumExtensions
    {
        /// <summary>Gets the description of the value's member, or its name when it has none.</summary>
        public static string ToDescription(this Enum value)
        {
            return value.ToDescription(", ");
        }

        /// <summary>
        /// Gets the description of the value's member; a combination of flags gives the descriptions
        /// of its members joined by the separator.
        /// </summary>
        public static string ToDescription(this Enum value, string separator)
        {
            Type enumType = value.GetType();
            string name = Enum.GetName(enumType, value);
            if (name != null)
            {
                return Describe(enumType.GetField(name));
            }

            if (!enumType.IsDefined(typeof(FlagsAttribute), false))
            {
                return value.ToString();
            }

            object zero = Enum.ToObject(enumType, 0);
            var parts = new List<string>();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var flag = (Enum)field.GetValue(null);
                if (!flag.Equals(zero) && value.HasFlag(flag))
                {
                    parts.Add(Describe(field));
                }
            }

            return string.Join(separator, parts);
        }

        private static string Describe(FieldInfo field)
        {
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute != null ? attribute.Description : field.Name;
        }
    }
}
