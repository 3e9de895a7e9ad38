// Stand-in for the editor control library's base of typed edit boxes: a control holding a typed value.
namespace ActiproSoftware.Windows.Controls.Editors.Primitives
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>An edit box whose value has the type <typeparamref name="T"/>.</summary>
    public class PartEditBoxBase<T> : Control
    {
        /// <summary>Identifies the <see cref="Value"/> dependency property.</summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(T), typeof(PartEditBoxBase<T>),
                new FrameworkPropertyMetadata(default(T), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>Gets or sets the edited value.</summary>
        public T Value
        {
            get { return (T)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }
    }
}
