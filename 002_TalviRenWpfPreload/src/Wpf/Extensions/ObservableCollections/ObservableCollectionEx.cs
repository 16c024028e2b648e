using System.Collections.ObjectModel;
using System.ComponentModel;

namespace TalviRen.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An observable collection that also tells when a property of one of its items changes; the
    /// sender is the item. Items added later are watched too, removed ones no longer.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Watch(item);
        }

        protected override void SetItem(int index, T item)
        {
            Unwatch(this[index]);
            base.SetItem(index, item);
            Watch(item);
        }

        protected override void RemoveItem(int index)
        {
            Unwatch(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                Unwatch(item);
            }
            base.ClearItems();
        }

        private void Watch(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void Unwatch(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
