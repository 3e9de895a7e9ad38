/*
 * Multi-binding converter that takes a page view model in values[0] and a scalable flag in
 * values[1]. A custom tool page is always scalable, or never when the parameter is Inverted; other
 * pages use the flag.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ToolManager.ToolWizard.ViewModels.ToolPages;

namespace ToolManager.ToolWizard.Converters
{
    public class ToolTypeToIsScalableConverter : IMultiValueConverter
    {
        public enum Parameters { Normal = 0, Inverted = 1 };

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var isScalable = false;
            // Fewer than two values throws ArgumentException.
            if (values == null || values.Length < 2)
                throw new ArgumentException("values");
            if (values[0] is CustomToolPageViewModel)
            {
                isScalable = true;
                // The parameter is only read for custom pages and must be a string naming a
                // Parameters member, such as "Inverted" or "1".
                if ((Parameters)Enum.Parse(typeof(Parameters), (string)parameter) == Parameters.Inverted)
                    isScalable = !isScalable;
            }
            else isScalable = System.Convert.ToBoolean(values[1]);
            return isScalable;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Returns null for the first binding and the converted boolean for the second.
            return new object[] { null, System.Convert.ToBoolean(value)};
        }
    }
}
