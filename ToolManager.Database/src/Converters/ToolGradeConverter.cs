/*
 * Turns tool grade IDs (Guids) into names for a property grid and names back into IDs. Grades are
 * read through the static ICatalogDataManager shared by every instance, so it must be set before
 * the grid asks for values. The exclusive, alphabetically sorted dropdown means input normally
 * arrives as an exact catalog name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using ToolManager.Database.Services.CatalogDataManager;

namespace ToolManager.Database.Converters
{
    public class ToolGradeConverter : StringConverter
    {
        public static ICatalogDataManager CatalogDataManager { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Each call queries the catalog again, then sorts the grade names.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            => new StandardValuesCollection(CatalogDataManager.GetToolGrades().Select(g => g.Name).OrderBy(g => g).ToList());

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Picks the first grade with an exactly equal, case-sensitive name. A null or non-string
        /// value gives null, and a name not found gives Guid.Empty.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var newVal = value as string;
            if (newVal == null) return null;
            Guid result = Guid.Empty;
            foreach (var mGrade in CatalogDataManager.GetToolGrades().Where(item => item.Name.Equals(newVal)))
            {
                result = mGrade.ID;
                break;
            }
            return result;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) => true;

        /// <summary>
        /// Non-Guid values are returned unchanged; an ID not in the catalog gives an empty string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (!(value is Guid))
                return value;
            string result = string.Empty;
            Guid newVal = (Guid)value;
            foreach (var mGrade in CatalogDataManager.GetToolGrades().Where(item => item.ID.Equals(newVal)))
            {
                result = mGrade.Name;
                break;
            }
            return result;
        }
    }
}
