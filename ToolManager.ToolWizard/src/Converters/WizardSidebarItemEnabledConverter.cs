/*
 * Enables a wizard sidebar item when its page is the first page or when the page just before it
 * has NextButtonEnabled set. Anything that is not a WizardPage in a wizard is enabled by default.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using ActiproSoftware.Windows.Controls.Wizard;
using ToolManager.ToolWizard.Views;

namespace ToolManager.ToolWizard.Converters
{
    public class WizardSidebarItemEnabledConverter : IMultiValueConverter
    {

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 1)
                throw new ArgumentException("values");
            var page = values[0] as WizardPage;
            if (page != null && page.Wizard != null)
            {
                var pageIndex = page.Wizard.Items.IndexOf(page);
                if (pageIndex == 0) return true;
                // For example, the page at index 3 is enabled only when the page at index 2 has
                // NextButtonEnabled true.
                var previousPage = page.Wizard.Items.GetItemAt(pageIndex - 1) as WizardPage;

                // A previous item that is not a WizardPage does not block the sidebar entry.
                if (previousPage == null) return true;
 
                return previousPage.NextButtonEnabled;
            }


            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
