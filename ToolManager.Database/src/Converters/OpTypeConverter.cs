/*
 * Converts between operation type IDs (Guids) and their names for a property grid dropdown. It
 * reads types through the shared static ICatalogDataManager, which must be assigned before use,
 * because a null manager throws NullReferenceException. The list is exclusive, so only catalog
 * names can be picked, and ConvertFrom and ConvertTo look up by name and by ID in opposite
 * directions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ToolManager.Database.Services.CatalogDataManager;

namespace ToolManager.Database.Converters
{
    public class OpTypeConverter : StringConverter
    {
        public static ICatalogDataManager CatalogDataManager { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Calls the catalog on each request, so the dropdown reflects current data, sorted by
        /// name.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            => new StandardValuesCollection(CatalogDataManager.GetOpTypes().Select(g => g.Name).OrderBy(g => g).ToList());

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns the ID of the first type whose name equals the text exactly and
        /// case-sensitively; no match yields Guid.Empty, and a non-string value yields null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var newVal = value as string;
            if (newVal == null) return null;
            Guid result = Guid.Empty;
            foreach (var mOpType in CatalogDataManager.GetOpTypes().Where(item => item.Name.Equals(newVal)))
            {
                result = mOpType.ID;
                break;
            }
            return result;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) => true;

        /// <summary>
        /// Non-Guid values pass through untouched; a Guid with no matching type, such as
        /// Guid.Empty, becomes an empty string rather than null.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (!(value is Guid))
                return value;
            string result = string.Empty;
            Guid newVal = (Guid)value;
            foreach (var mOpType in CatalogDataManager.GetOpTypes().Where(item => item.ID.Equals(newVal)))
            {
                result = mOpType.Name;
                break;
            }
            return result;
        }
    }
}
