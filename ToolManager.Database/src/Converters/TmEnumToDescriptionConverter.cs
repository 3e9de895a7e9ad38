/*
 * Maps enum members to the text of their DescriptionAttribute and back. It falls back to the
 * member name when a field has no description.
 */
using System;
using System.ComponentModel;

namespace ToolManager.Database.Converters
{
    public class TMEnumToDescriptionConverter : EnumConverter
    {
        /// <summary>
        /// The enum type passed to the base constructor, kept for reflection over its fields.
        /// </summary>
        private Type enumType;

        public TMEnumToDescriptionConverter(Type type) : base(type)
        {
            enumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // value must be a defined member, because Enum.GetName supplies the field name used to
            // fetch the attribute.
            DescriptionAttribute descriptionAttribute = (DescriptionAttribute)Attribute.GetCustomAttribute(enumType.GetField(Enum.GetName(enumType, value)), typeof(DescriptionAttribute));
            if (descriptionAttribute != null)
            {
                return descriptionAttribute.Description;
            }

            return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Scans every public field and returns the first one whose description equals the
            // string. When descriptions repeat, the match goes to whichever such field comes
            // first.
            foreach (var fieldInfo in enumType.GetFields())
            {
                DescriptionAttribute descriptionAttribute = (DescriptionAttribute)Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute));
                if (descriptionAttribute != null)
                {
                    if ((string)value == descriptionAttribute.Description)
                        return Enum.Parse(enumType, fieldInfo.Name);
                }
            }
            // No description matched, so the string is parsed as an exact, case-sensitive member
            // name, and an unknown name throws ArgumentException.
            return Enum.Parse(enumType, (string)value);

        }
    }
}
