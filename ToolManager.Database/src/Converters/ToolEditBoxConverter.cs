/*
 * Binds a numeric value to a text box in WPF. Convert rounds the number to the metric or inch
 * decimal count and writes it with the invariant culture. ConvertBack evaluates the typed text as
 * an expression through a calculator host and passes on only non-negative results.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using ToolManager.Database.Services;
using CalculatorLib = GAFControl.Interop.GAFControlHwndHost;

namespace ToolManager.Database.Converters
{
    public class ToolEditBoxConverter : IValueConverter
    {
        /// <summary>
        /// Static, so one setting applies to every instance of this converter.
        /// </summary>
        public static bool IsMetric { get; set; }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or unparsable input shows the boxed integer 0. Parsing uses the current culture
            // while the output uses the invariant culture.
            object result = 0;
            if (value != null
                && Double.TryParse(value.ToString(), out double doubleValue))
            {
                result = System.Convert.ToString(Math.Round(doubleValue, IsMetric ? ToolManagerConstants.MetricRounding : ToolManagerConstants.InchRounding), CultureInfo.InvariantCulture);
            }
            return result;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object result;
            // A new calculator host is created and disposed on every conversion back.
            using (var mControl = new CalculatorLib())
            {
                try
                {
                    if (value != null)
                    {
                        string strVal = System.Convert.ToString(value);
                        var dblVal = mControl.EvaluateExpression(strVal, IsMetric);

                        // A negative result gives UnsetValue, which makes WPF skip the update to
                        // the source, so the old value stays; zero is accepted.
                        result = (double)dblVal < 0 ? DependencyProperty.UnsetValue : dblVal;
                    }
                    else
                    {
                        result = DependencyProperty.UnsetValue;
                    }
                }
                catch
                {
                    result = DependencyProperty.UnsetValue;
                }
            }
            return result;

        }
    }
}
