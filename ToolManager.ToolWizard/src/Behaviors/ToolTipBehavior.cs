/*
 * Declares four attached properties, a message string and a flag for errors and another pair for
 * warnings, that styles and templates can set and bind to on tooltips and other elements. None has
 * a change callback, so the class only stores values; messages default to an empty string and
 * flags to false. The error accessors take a ToolTip while the warning accessors take any
 * UIElement, which limits where XAML can set each pair.
 */
using System.Windows;
using System.Windows.Controls;

namespace ToolManager.ToolWizard.Behaviors
{
    public static class ToolTipBehavior
    {
        /// <summary>
        /// Marked as tooltip text for localization tools; the default is an empty string, not null.
        /// </summary>
        [Localizability(LocalizationCategory.ToolTip)]
        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.RegisterAttached("ErrorMessage", typeof(string), typeof(ToolTipBehavior),
                                                                                                              new PropertyMetadata(string.Empty));

        /// <summary>
        /// A plain flag with no link to ErrorMessage: setting a message does not set HasError.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.RegisterAttached("HasError", typeof(bool), typeof(ToolTipBehavior),
                                                                                                         new PropertyMetadata(false));

        [Localizability(LocalizationCategory.ToolTip)]
        public static readonly DependencyProperty WarningMessageProperty = DependencyProperty.RegisterAttached("WarningMessage", typeof(string), typeof(ToolTipBehavior),
                                                                                                             new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty HasWarningProperty = DependencyProperty.RegisterAttached("HasWarning", typeof(bool), typeof(ToolTipBehavior),
                                                                                                         new PropertyMetadata(false));

        /// <summary>
        /// Typed to ToolTip, so XAML attribute syntax for ErrorMessage and HasError is only
        /// accepted on ToolTip elements.
        /// </summary>
        public static void SetErrorMessage(ToolTip element, string value) { element.SetValue(ErrorMessageProperty, value); }

        public static string GetErrorMessage(ToolTip element) { return (string)element.GetValue(ErrorMessageProperty); }

        public static void SetHasError(ToolTip element, bool value) { element.SetValue(HasErrorProperty, value); }

        public static bool GetHasError(ToolTip element) { return (bool)element.GetValue(HasErrorProperty); }

        /// <summary>
        /// Typed to UIElement, so the warning pair can be set on any element, not just a tooltip.
        /// </summary>
        public static void SetWarningMessage(UIElement element, string value) { element.SetValue(WarningMessageProperty, value); }

        public static string GetWarningMessage(UIElement element) { return (string)element.GetValue(WarningMessageProperty); }

        public static void SetHasWarning(UIElement element, bool value) { element.SetValue(HasWarningProperty, value); }

        public static bool GetHasWarning(UIElement element) { return (bool)element.GetValue(HasWarningProperty); }
    }
}
