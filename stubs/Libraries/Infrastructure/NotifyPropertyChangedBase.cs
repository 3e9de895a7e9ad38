// Stand-in for the host SDK's change-notification base class.
namespace MastercamExtensions.Infrastructure
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>Base for objects that report property changes.</summary>
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raises <see cref="PropertyChanged"/> for the property, by default the calling one.</summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
