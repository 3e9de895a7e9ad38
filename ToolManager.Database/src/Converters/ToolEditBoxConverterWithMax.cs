/*
 * Links a measured value and an upper limit through a WPF multi-binding: value[0] is the number
 * and value[1] is the maximum. Convert rounds and formats the number and also stores the maximum
 * in an instance field. ConvertBack checks the evaluated entry against that field. Convert must
 * therefore run before ConvertBack; until it does, the maximum is 0 and any positive entry is
 * rejected.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using ToolManager.Database.Services;
using CalculatorLib = GAFControl.Interop.GAFControlHwndHost;

namespace ToolManager.Database.Converters
{
    public class ToolEditBoxConverterWithMax : IMultiValueConverter
    {
        private double maxDiameter;
        public static bool IsMetric { get; set; }

        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // If either source has no value yet, the first value is passed through as is, which
            // may be UnsetValue, and the stored maximum is left unchanged.
            if (value[0] == DependencyProperty.UnsetValue
                || value[1] == DependencyProperty.UnsetValue)
                return value[0];

            maxDiameter = System.Convert.ToDouble(value[1]);
            return System.Convert.ToString(Math.Round(System.Convert.ToDouble(value[0]), IsMetric ? ToolManagerConstants.MetricRounding : ToolManagerConstants.InchRounding), CultureInfo.InvariantCulture);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            object[] ret = new object[2];
            // The second source always gets back the stored maximum, so ConvertBack never changes
            // the limit.
            ret[1] = maxDiameter;

            using (var mControl = new CalculatorLib())
            {
                try
                {
                    if (value != null)
                    {
                        string strVal = System.Convert.ToString(value);
                        var dblVal = mControl.EvaluateExpression(strVal, IsMetric);
                        // Accepts only results from 0 to maxDiameter inclusive; for example, with
                        // a maximum of 20, an entry of 20 is kept and 25 or -1 yields UnsetValue
                        // for the first source.
                        if ((double)dblVal < 0)
                        {
                            ret[0] = DependencyProperty.UnsetValue; return ret;
                        }
                        else if ((double)dblVal > maxDiameter)
                        {
                            ret[0] = DependencyProperty.UnsetValue; return ret;
                        }
                        else
                        {
                            ret[0] = dblVal; return ret;
                        }
                    }
                    else
                    {
                        ret[0] = DependencyProperty.UnsetValue; return ret;
                    }
                }
                catch
                {
                    ret[0] = DependencyProperty.UnsetValue; return ret;
                }
            }

        }

    }
}
