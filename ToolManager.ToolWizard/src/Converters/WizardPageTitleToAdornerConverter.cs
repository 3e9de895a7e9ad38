/*
 * Returns true only when values[1] converts to true and values[0] is a WizardPage belonging to a
 * wizard whose Title equals the properties page title text. Every other combination yields false,
 * and ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ActiproSoftware.Windows.Controls.Wizard;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.Converters
{
    public class WizardPageTitleToAdornerConverter : IMultiValueConverter
    {

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var isError = false;
            if (values == null || values.Length < 2)
                throw new ArgumentException("values");

            // Convert.ToBoolean turns null into false and throws on values it cannot convert.
            var messageVisible = System.Convert.ToBoolean(values[1]);
            
            if (messageVisible)
            {
                var page = values[0] as WizardPage;
                // A page without a wizard yields false even when the message is visible.
                if (page != null && page.Wizard != null && page.Title == PropertiesPageViewXaml.Title_Text && messageVisible)
                    isError = true;
            }
            return isError;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
