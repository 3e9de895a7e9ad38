/*
 * Shows tool materials as names in a property grid while the edited property holds the material's
 * Guid. It reads materials through the static ICatalogDataManager, which must be assigned before
 * any call, since every member except the Can* checks reaches it. The dropdown is exclusive and
 * sorted, and ConvertFrom and ConvertTo perform the name-to-ID and ID-to-name lookups.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ToolManager.Database.Services.CatalogDataManager;

namespace ToolManager.Database.Converters
{
    public class ToolMaterialConverter : StringConverter
    {
        public static ICatalogDataManager CatalogDataManager { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Reloads material names from the catalog on each call and sorts them.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            => new StandardValuesCollection(CatalogDataManager.GetToolMaterials().Select(g => g.Name).OrderBy(g => g).ToList());

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns the ID of the first material whose name matches exactly and case-sensitively; an
        /// unmatched name returns Guid.Empty, and null or non-string input returns null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var newVal = value as string;
            if (newVal == null) return null;
            Guid result = Guid.Empty;
            foreach (var mMaterial in CatalogDataManager.GetToolMaterials().Where(item => item.Name.Equals(newVal)))
            {
                result = mMaterial.ID;
                break;
            }
            return result;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) => true;

        /// <summary>
        /// Values that are not Guids are returned as given; a Guid with no matching material
        /// returns an empty string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (!(value is Guid))
                return value;
            string result = string.Empty;
            Guid newVal = (Guid)value;
            foreach (var mMaterial in CatalogDataManager.GetToolMaterials().Where(item => item.ID.Equals(newVal)))
            {
                result = mMaterial.Name;
                break;
            }
            return result;
        }
    }
}
