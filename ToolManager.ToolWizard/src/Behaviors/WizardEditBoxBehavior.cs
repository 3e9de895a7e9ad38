/*
 * Adds two attached behaviours to wizard text boxes. DimensionType subscribes a GotFocus handler
 * that tells the page's ToolWizardPageViewModel which dimension the focused box edits.
 * SuppressFinishOnEnter subscribes a KeyDown handler that, on Return, pushes the box's bound value
 * to its source and marks the key handled unless Control is held. Both properties only work on a
 * TextBox, since their change handlers cast the sender directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.Wizard;
using ToolManager.ToolWizard.ViewModels.ToolPages;
using ActiproEditors = ActiproSoftware.Windows.Controls.Editors;

namespace ToolManager.ToolWizard.Behaviors
{
    public static class WizardEditBoxBehavior
    {
        /// <summary>
        /// Defaults to NoDimension; setting any other value subscribes the focus handler, and
        /// setting NoDimension again unsubscribes it.
        /// </summary>
        public static readonly DependencyProperty DimensionTypeProperty =
            DependencyProperty.RegisterAttached("DimensionType", typeof(ToolWizardPageViewModel.DimensionType),
            typeof(WizardEditBoxBehavior), new PropertyMetadata(ToolWizardPageViewModel.DimensionType.NoDimension, OnDimensionTypeChanged));

        public static void SetDimensionType(TextBox element, ToolWizardPageViewModel.DimensionType value)
        {
            element.SetValue(DimensionTypeProperty, value);
        }
        public static ToolWizardPageViewModel.DimensionType GetDimensionType(TextBox element)
        {
            return (ToolWizardPageViewModel.DimensionType)element.GetValue(DimensionTypeProperty);
        }

        /// <summary>
        /// Defaults to false; only a change to true subscribes the key handler, and nothing
        /// unsubscribes it.
        /// </summary>
        public static readonly DependencyProperty SuppressFinishOnEnter =
           DependencyProperty.RegisterAttached("SuppressFinishOnEnter",
           typeof(bool), typeof(WizardEditBoxBehavior), new PropertyMetadata(false, OnSuppressFinishOnEnterChanged));

        public static void SetSuppressFinishOnEnter(TextBox element, bool value)
        {
            element.SetValue(SuppressFinishOnEnter, value);
        }
        public static bool GetSuppressFinishOnEnter(TextBox element)
        {
            return (bool)element.GetValue(SuppressFinishOnEnter);
        }


        /// <summary>This method adds the editboxes to the selected list when focused so we can control the cutter on the display.</summary>
        private static void OnDimensionTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
           
            // A direct cast, so attaching this property to anything other than a TextBox throws
            // InvalidCastException.
            var box = (TextBox)sender;
            if ((ToolWizardPageViewModel.DimensionType)e.NewValue != ToolWizardPageViewModel.DimensionType.NoDimension)
                box.GotFocus += OnEditBoxGotFocus;
            else box.GotFocus -= OnEditBoxGotFocus;
        }

        /// <summary>Attaches the enter keypress event to our edit boxes so we can update the text in our display on the wizard.</summary>
        private static void OnSuppressFinishOnEnterChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var box = (TextBox)sender;
            if ((bool)e.NewValue)
            {
                box.KeyDown += OnEditBoxKeyPressed;
            }
        }

        /// <summary>Updates our view model's flag telling it what dimension the user is currently editing</summary>
        private static void OnEditBoxGotFocus(object sender, RoutedEventArgs e)
        {
                var box = sender as TextBox;
                if (box == null) return;

                // Boxes whose DataContext is not a ToolWizardPageViewModel are ignored without
                // error.
                var pageVm = box.DataContext as ToolWizardPageViewModel;
                if (pageVm == null) return;

                pageVm.SetDimensionLineType(GetDimensionType(box));
        }

        /// <summary>This method disables finish on the wizard to when the user hits the return key.</summary>
        private static void OnEditBoxKeyPressed(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            
            // Control+Return is left unhandled so it can still reach the wizard; a plain Return
            // stops here.
            e.Handled = (Keyboard.Modifiers != ModifierKeys.Control);

            BindingExpressionBase expression = null;
            // Reads whichever binding the sender exposes; when that property has no binding the
            // expression stays null and nothing is pushed.
            if (sender is TextBox) expression = BindingOperations.GetBindingExpressionBase(sender as TextBox, TextBox.TextProperty);
            else if (sender is ActiproEditors.DoubleEditBox) expression = BindingOperations.GetBindingExpressionBase(sender as ActiproEditors.DoubleEditBox, ActiproEditors.Primitives.PartEditBoxBase<double?>.ValueProperty);

            // Commits the typed value to the source at once, without waiting for focus to leave
            // the box.
            if (expression != null) expression.UpdateSource();
        }

    }
}
