/*
 * Shows work materials by name in an exclusive property grid dropdown and stores the chosen
 * material's Guid. Materials come from the shared static ICatalogDataManager, which must be
 * assigned first. Names may hold CRLF pairs, so the dropdown removes them, and ConvertFrom accepts
 * both the stored and the stripped form so that a picked entry still finds its ID.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ToolManager.Database.Services.CatalogDataManager;

namespace ToolManager.Database.Converters
{
    public class WorkMaterialConverter : StringConverter
    {
        public static ICatalogDataManager CatalogDataManager { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Keeps the catalog order (no sorting) and removes each CRLF pair, so "Steel\r\n1045" is
        /// listed as "Steel1045"; a null name stays null in the list.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            => new StandardValuesCollection(CatalogDataManager.GetWorkMaterials().Select(matl => matl.Name?.Replace("\r\n", string.Empty)).ToList());

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            else
                return false;
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var newVal = value as string;
            // Null or non-string input yields null rather than Guid.Empty.
            if (newVal == null) return null;
            Guid result = Guid.Empty;
            // Compares against the stored name, both as stored and with CRLF pairs removed as
            // shown in the dropdown; no match returns Guid.Empty.
            foreach (var mMaterial in CatalogDataManager.GetWorkMaterials().Where(item => item.Name.Equals(newVal) || item.Name.Replace("\r\n", string.Empty).Equals(newVal)))
            {
                result = mMaterial.ID;
                break;
            }
            return result;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) => true;

        /// <summary>
        /// Returns the name as stored, with any CRLF pairs intact, which ConvertFrom also accepts;
        /// a non-Guid value passes through, and an unknown ID gives an empty string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (!(value is Guid))
                return value;
            string result = string.Empty;
            Guid newVal = (Guid)value;
            foreach (var mMaterial in CatalogDataManager.GetWorkMaterials().Where(item => item.ID.Equals(newVal)))
            {
                result = mMaterial.Name;
                break;
            }
            return result;
        }
    }
}
