/*
 * Maps between operation group names shown in a property grid and the Guid IDs stored on the
 * object, reading groups from a shared static ICatalogDataManager that must be set first.
 * GetStandardValuesExclusive is not overridden, so the StringConverter base leaves the list open
 * to typed text, and a typed name that is not in the catalog converts to Guid.Empty.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ToolManager.Database.Services.CatalogDataManager;

namespace ToolManager.Database.Converters
{
    public class OpGroupConverter : StringConverter
    {
        public static ICatalogDataManager CatalogDataManager { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// Fetches the groups on every call and lists their names sorted alphabetically.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            => new StandardValuesCollection(CatalogDataManager.GetOpGroups().Select(g => g.Name).OrderBy(g => g).ToList());

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            else
                return false;
        }
        /// <summary>
        /// An exact ordinal match on Name picks the first group; a non-string value gives null, and
        /// an unknown name gives Guid.Empty.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var newVal = value as string;
            if (newVal == null) return null;
            Guid result = Guid.Empty;
            foreach (var mOpGroup in CatalogDataManager.GetOpGroups().Where(item => item.Name.Equals(newVal)))
            {
                result = mOpGroup.ID;
                break;
            }
            return result;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) => true;

        /// <summary>
        /// A non-Guid value is returned as is, whatever destType asks for; an unknown ID gives an
        /// empty string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (!(value is Guid))
                return value;
            string result = string.Empty;
            Guid newVal = (Guid)value;
            foreach (var mOpGroup in CatalogDataManager.GetOpGroups().Where(item => item.ID.Equals(newVal)))
            {
                result = mOpGroup.Name;
                break;
            }
            return result;
        }
    }
}
