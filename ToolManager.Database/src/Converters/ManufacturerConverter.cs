/*
 * Lets a property grid edit a manufacturer reference stored as a Guid by showing and choosing
 * manufacturer names. The names come from a shared static ICatalogDataManager, which must be
 * assigned before any member runs. ConvertFrom turns a chosen name into its ID, and ConvertTo
 * turns an ID back into a name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ToolManager.Database.Services.CatalogDataManager;

namespace ToolManager.Database.Converters
{
    public class ManufacturerConverter : StringConverter
    {
        public static ICatalogDataManager CatalogDataManager { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// Queries the catalog on each call and sorts the names alphabetically.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            => new StandardValuesCollection(CatalogDataManager.GetManufacturers().Select(m => m.Name).OrderBy(m => m).ToList());
        /// <summary>
        /// Exclusive values limit the grid to the listed names instead of free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            else
                return false;
        }
        /// <summary>
        /// The first manufacturer whose name matches exactly (ordinal, case-sensitive) supplies the
        /// ID; a name with no match gives Guid.Empty, and a non-string value gives null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var newValue = value as string;
            if (newValue == null) return null;
            Guid mID = Guid.Empty;
            foreach (var mManu in CatalogDataManager.GetManufacturers().Where(manu => manu.Name.Equals(newValue)))
            {
                mID = mManu.ID;
                break;
            }
            return mID;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) => true;

        /// <summary>
        /// Values that are not a Guid pass through unchanged, and destType is ignored; an ID with
        /// no match, including Guid.Empty, gives an empty string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (!(value is Guid))
                return value;
            string result = string.Empty;
            Guid newVal = (Guid)value;
            foreach (var mManu in CatalogDataManager.GetManufacturers().Where(manu => manu.ID.Equals(newVal)))
            {
                result = mManu.Name;
                break;
            }
            return result;
        }
    }
}
