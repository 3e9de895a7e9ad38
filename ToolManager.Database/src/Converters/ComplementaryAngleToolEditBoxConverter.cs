/*
 * Shows an angle as its complement to 90 degrees and writes the complement back, leaving the
 * formatting to ToolEditBoxConverter.
 */
using System;
using System.Text;

namespace ToolManager.Database.Converters
{
    public class ComplementaryAngleToolEditBoxConverter : ToolEditBoxConverter
    {

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = 90;
            double d;
            // Parsing uses the current culture, not the culture argument. Null or unparsable input
            // yields the boxed int 90. For example, 30 becomes 60 before the base call.
            if (value != null && double.TryParse(value.ToString(), out d))
            {
                double inverseD = 90 - d;
                result = base.Convert(inverseD, targetType, parameter, culture);
            }

            return result;
        }
        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = 90;
            double d;
            if (value != null && double.TryParse(value.ToString(), out d))
            {
                // 90 - d is its own inverse, so an edited 60 is stored as 30.
                double inverseD = 90 - d;
                result = base.ConvertBack(inverseD, targetType, parameter, culture);
            }

            return result;
        }
    }
}
