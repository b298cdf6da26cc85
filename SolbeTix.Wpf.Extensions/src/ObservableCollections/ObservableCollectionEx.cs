using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SolbeTix.Wpf.Extensions.ObservableCollections;

/// <summary>
/// An ObservableCollection that also raises ItemPropertyChanged, with the item as sender, when a
/// property of an item in it changes. Items that do not notify are kept but not observed.
/// </summary>
public class ObservableCollectionEx<T> : ObservableCollection<T>
{
    public event PropertyChangedEventHandler ItemPropertyChanged;

    protected override void InsertItem(int index, T item)
    {
        Observe(item);
        base.InsertItem(index, item);
    }

    protected override void SetItem(int index, T item)
    {
        Forget(this[index]);
        Observe(item);
        base.SetItem(index, item);
    }

    protected override void RemoveItem(int index)
    {
        Forget(this[index]);
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (var item in this)
        {
            Forget(item);
        }

        base.ClearItems();
    }

    private void Observe(T item)
    {
        if (item is INotifyPropertyChanged notifying)
        {
            notifying.PropertyChanged += OnItemPropertyChanged;
        }
    }

    private void Forget(T item)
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
