// Stand-in for the host SDK's observable collection that passes on its items' property changes.
namespace MastercamExtensions.Infrastructure.Collections
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    /// <summary>An observable collection that raises <see cref="CollectionItemPropertyChanged"/> when an item changes.</summary>
    public class PropagatingObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>Raised when an item in the collection raises PropertyChanged; the sender is the item.</summary>
        public event PropertyChangedEventHandler CollectionItemPropertyChanged;

        /// <summary>Appends the items in order.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                this.Add(item);
            }
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, T item)
        {
            this.Hook(item);
            base.InsertItem(index, item);
        }

        /// <inheritdoc />
        protected override void SetItem(int index, T item)
        {
            this.Unhook(this[index]);
            this.Hook(item);
            base.SetItem(index, item);
        }

        /// <inheritdoc />
        protected override void RemoveItem(int index)
        {
            this.Unhook(this[index]);
            base.RemoveItem(index);
        }

        /// <inheritdoc />
        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                this.Unhook(item);
            }

            base.ClearItems();
        }

        private void Hook(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += this.OnItemPropertyChanged;
            }
        }

        private void Unhook(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= this.OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.CollectionItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
