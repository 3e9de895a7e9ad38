// Stand-in for the wizard control library's page: a content control that knows its wizard.
namespace ActiproSoftware.Windows.Controls.Wizard
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>One page of a <see cref="Wizard"/>.</summary>
    public class WizardPage : ContentControl
    {
        /// <summary>Identifies the <see cref="Title"/> dependency property.</summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(WizardPage));

        /// <summary>Identifies the <see cref="NextButtonEnabled"/> dependency property.</summary>
        public static readonly DependencyProperty NextButtonEnabledProperty =
            DependencyProperty.Register(nameof(NextButtonEnabled), typeof(bool), typeof(WizardPage), new PropertyMetadata(true));

        /// <summary>Gets or sets the page title.</summary>
        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }

        /// <summary>Gets or sets a value indicating whether the wizard may move on from this page.</summary>
        public bool NextButtonEnabled
        {
            get { return (bool)this.GetValue(NextButtonEnabledProperty); }
            set { this.SetValue(NextButtonEnabledProperty, value); }
        }

        /// <summary>Gets the wizard that holds this page, or null.</summary>
        public Wizard Wizard => ItemsControl.ItemsControlFromItemContainer(this) as Wizard;
    }
}
