/*
 * Shows a fallback label when the coolant text is empty.
 */
using System;
using System.Windows.Data;

namespace ToolManager.Database.Converters
{
    [System.Windows.Data.ValueConversion(typeof(String), typeof(string))]
    public class CoolantLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The converter parameter is the fallback label, so it must be set.
            if (parameter == null)
                throw new ArgumentNullException("parameter");
            var strValue = value as string;
            // Null, empty and non-string values, and a string of just two double quotes, all show
            // the parameter instead.
            if (string.IsNullOrEmpty(strValue) || strValue == "\"\"")
                return parameter;
            return strValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This converter works one way only, so a TwoWay binding fails on write-back.
            throw new NotSupportedException();
        }
    }
}
