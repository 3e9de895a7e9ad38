using System.Windows;
using System.Windows.Controls;

namespace ToolManager.ToolWizard.Controls
{
    /// <summary>
    ///     Provides a customizable tooltip control we can style to show error messages from the <see cref="MessageType" /> enum.
    /// </summary>
    public class WizardToolTipMessage : Control
    {
        /// <summary>
        /// Registered in the static constructor so that the default style key override runs after
        /// both properties exist.
        /// </summary>
        public static readonly DependencyProperty MessageTypeProperty;
        public static readonly DependencyProperty MessageTextProperty;

        static WizardToolTipMessage()
        {
            // Messages default to Info until a type is set.
            MessageTypeProperty = DependencyProperty.Register("MessageType", typeof(MessageType), typeof(WizardToolTipMessage), new FrameworkPropertyMetadata(MessageType.Info));
            MessageTextProperty = DependencyProperty.Register("MessageText", typeof(string), typeof(WizardToolTipMessage), new FrameworkPropertyMetadata(null));
            // Makes the control look up its template from the theme style keyed by this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardToolTipMessage), new FrameworkPropertyMetadata(typeof(WizardToolTipMessage)));
        }

        /// <summary>Gets or sets the type of message to be styled from the control template by <see cref="MessageType" />.</summary>
        /// <value>The type we apply to the tooltip, this would be either a warning, error or pure info.</value>
        public MessageType MessageType
        {
            get { return (MessageType)GetValue(MessageTypeProperty); }
            set { SetValue(MessageTypeProperty, value); }
        }

        /// <summary>Gets or sets the text string from your resources.</summary>
        /// <value>The text or message being shown in the message control.</value>
        [Localizability(LocalizationCategory.Text)]
        public string MessageText
        {
            get { return (string)GetValue(MessageTextProperty); }
            set { SetValue(MessageTextProperty, value); }
        }

        /// <summary>
        /// These static accessors let both properties be set as attached properties on any element,
        /// not only on this control.
        /// </summary>
        public static void SetMessageType(DependencyObject target, MessageType value) { target.SetValue(MessageTypeProperty, value); }

        public static MessageType GetMessageType(DependencyObject target) { return (MessageType)target.GetValue(MessageTypeProperty); }

        public static void SetMessageText(DependencyObject target, string value) { target.SetValue(MessageTextProperty, value); }

        public static string GetMessageText(DependencyObject target) { return (string)target.GetValue(MessageTextProperty); }
    }

    /// <summary>Specifies the type of message we tag onto our <see cref="WizardToolTipMessage" />.</summary>
    public enum MessageType
    {
        /// <summary>
        /// The template styles the message by this value. Reordering the members changes the
        /// numeric values and the Info default.
        /// </summary>
        Info,
        Warning,
        Error
    }
}
