/*
 * Lets a property grid show a length rounded to the metric or inch decimal count and accept a
 * typed calculator expression in its place. The static IsMetric flag chooses both the rounding and
 * the unit used to evaluate expressions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using ToolManager.Database.Services;
using CalculatorLib = GAFControl.Interop.GAFControlHwndHost;

namespace ToolManager.Database.Converters
{
    public class ToolEditBoxPropertyConverter : StringConverter
    {
        public static bool IsMetric { get; set; }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Rounds and formats with the invariant culture whatever destinationType is asked for; a
        /// null value converts to 0 and so shows "0".
        /// </summary>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return System.Convert.ToString(Math.Round(System.Convert.ToDouble(value), IsMetric ? ToolManagerConstants.MetricRounding : ToolManagerConstants.InchRounding), CultureInfo.InvariantCulture);
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object result;
            using (var mControl = new CalculatorLib())
            {
                try
                {
                    // A non-string value throws InvalidCastException here, and the catch below
                    // turns it into UnsetValue.
                    string strVal = (string)value;
                    var dblVal = mControl.EvaluateExpression(strVal, IsMetric);
                    // Unlike the WPF converters, a negative result gives null rather than
                    // UnsetValue.
                    result = (double)dblVal < 0 ? null : dblVal;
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
