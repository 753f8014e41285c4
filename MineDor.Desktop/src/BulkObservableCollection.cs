using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace MineDor.Desktop;

/// <summary>
/// Toplu veri yenilemede satır başına Remove/Add görsel bildirimini bastırıp, tüm listeyi
/// tek Reset ile değiştiren koleksiyon. 300 satırlık bir yenilemede UI'nın 600+ ayrı
/// değişiklik olayını yeniden çizim maliyetine çarpmasını önler.
/// </summary>
public sealed class BulkObservableCollection<T> : ObservableCollection<T>
{
    public BulkObservableCollection()
    {
    }

    public BulkObservableCollection(IEnumerable<T> collection) : base(collection)
    {
    }

    /// <summary>
    /// İçeriği verilen öğelerle değiştirir ve tek bir Reset bildirimi yayımlar. Koleksiyonun
    /// kendisi veya iç listesi verilirse hiçbir şey yapmaz; boş liste yine boş kalırsa bildirim yayımlamaz.
    /// </summary>
    public void ReplaceAll(IEnumerable<T>? items)
    {
        // Throws if a CollectionChanged handler tries to modify the collection while being
        // notified.
        CheckReentrancy();

        // Clearing Items first would empty the source being enumerated, so self-replacement is
        // skipped.
        if (items is not null && (ReferenceEquals(items, this) || ReferenceEquals(items, Items)))
            return;

        // Compared after the refill: empty to empty changes nothing, so no event is raised.
        bool ikiKeze = Items.Count == 0;
        items = items?.ToArray();
        Items.Clear();
        if (items is not null)
            foreach (T item in items)
                Items.Add(item);

        if (ikiKeze && Items.Count == 0) return;  // Hiçbir gerçek Count etkisi yok, sentetik Reset de yok

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
        // "Item[]" tells indexer bindings that every position may have changed.
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}
