/*
 * Flips a bound bool in both directions, so one converter serves a two-way binding.
 */
using System;
using System.Windows.Data;

namespace ToolManager.Database.Converters
{
    public class BooleanInverterConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything that is not a bool, null included, is handed back unchanged instead of
            // being converted.
            if (value is bool)
                return !(bool)value;
            else
                return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
                return !(bool)value;
            else
                return value;
        }
    }
}
