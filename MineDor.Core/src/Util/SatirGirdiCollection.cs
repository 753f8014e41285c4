using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace MineDor.Core.Util
{
    /// <summary>
    /// Fatura, sipariş ve teklifin paylaştığı satır koleksiyonunun ortak çekirdeği.
    /// Her satır değiştiğinde kapsayıcıya haber verir; kapsayıcı kendisini yeniden
    /// hesaplar.
    /// Ekleme, çıkarma, taşıma ve temizlemede <see cref="IcerikBildir"/> çağrılır.
    /// </summary>
    public abstract class SatirGirdiCollection<T> : ObservableCollection<T>
        where T : ISatirGirdi
    {
        /// <summary>
        /// Nesting depth of open TopluGuncelle scopes; while above zero, IcerikBildir only records
        /// that a notification is pending.
        /// </summary>
        private int _topluDerinlik;
        private bool _topluBekleyen;

        /// <summary>İçindeki satırlar değiştiğinde ateşlenir.</summary>
        public event EventHandler IcerikDegisti;

        /// <summary>
        /// Single exit point for IcerikDegisti, so every mutation path respects batching.
        /// </summary>
        protected void IcerikBildir()
        {
            if (_topluDerinlik > 0)
            {
                _topluBekleyen = true; // toplu güncelleme bitince TEK kez ateşlenir
                return;
            }
            IcerikDegisti?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Birkaç satırı birden değiştirirken kapsayıcının satır başına yeniden
        /// hesaplamasını önler; bitişte tek bildirim olur.
        /// Kullanım: <c>using (_satirlar.TopluGuncelle()) { ... }</c>
        /// </summary>
        public IDisposable TopluGuncelle()
        {
            // Scopes nest: only the outermost Dispose can bring the depth back to zero and fire.
            _topluDerinlik++;
            return new TopluKapsam(this);
        }

        private void TopluBitir()
        {
            // Decrement happens first, so an inner scope ending never fires; the outermost fires
            // only if something changed inside it.
            if (--_topluDerinlik > 0 || !_topluBekleyen) return;
            // Flag is cleared before calling IcerikBildir, which now sees depth zero and invokes
            // directly.
            _topluBekleyen = false;
            IcerikBildir();
        }

        private sealed class TopluKapsam : IDisposable
        {
            private SatirGirdiCollection<T> _sahip;

            public TopluKapsam(SatirGirdiCollection<T> sahip) => _sahip = sahip;

            public void Dispose()
            {
                // Swapping the owner out makes a second Dispose a no-op, so the depth is never
                // decremented twice.
                var s = Interlocked.Exchange(ref _sahip, null);
                s?.TopluBitir();
            }
        }

        /// <summary>
        /// Subscribe before the item enters the list, unsubscribe before it leaves, so only
        /// contained rows forward changes.
        /// </summary>
        protected virtual void Bagla(T satir) => satir.Degisti += OnItemDegisti;
        protected virtual void Coz(T satir) => satir.Degisti -= OnItemDegisti;

        protected override void InsertItem(int index, T item)
        {
            Bagla(item);
            base.InsertItem(index, item);
            IcerikBildir();
        }

        protected override void RemoveItem(int index)
        {
            // Detach via the indexer before base removal, while the item is still at that index.
            Coz(this[index]);
            base.RemoveItem(index);
            IcerikBildir();
        }

        protected override void ClearItems()
        {
            // Every row is detached before the list is emptied; otherwise cleared rows would keep
            // raising IcerikDegisti.
            foreach (var s in this) Coz(s);
            base.ClearItems();
            IcerikBildir();
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            // Moving keeps the same items, so subscriptions stay as they are; only order changes.
            base.MoveItem(oldIndex, newIndex);
            IcerikBildir();
        }

        /// <summary>
        /// Satırları tek seferde değiştirir; satır başına Remove/Insert yerine tek bir
        /// Reset bildirimi yayınlanır. Böylece aynı kaynağa bağlı ızgara hayalet satır
        /// göstermez, hesap toplamının ara adımları oluşmaz.
        /// </summary>
        public void ReplaceAll(IEnumerable<T> satirlar)
        {
            // Throws if called from a CollectionChanged handler, matching the base collection's
            // rules.
            CheckReentrancy();

            // Kaynak koleksiyonun kendisi verilirse aşağıdaki Clear listeyi boşaltırdı;
            // bu durumda hiçbir şey yapılmaz.
            if (ReferenceEquals(satirlar, this) || ReferenceEquals(satirlar, Items))
            {
                return;
            }

            // Captured before clearing, so replacing an empty list with nothing raises no
            // collection events.
            var oncekiDoluydu = Items.Count > 0;

            // Kaldırılan satırlar dinlenmeyi bırakır; yoksa koleksiyondan düşen eski
            // satırın değişiklikleri bildirim üretmeyi sürdürür.
            foreach (var eski in Items)
            {
                Coz(eski);
            }

            // Items is changed directly to bypass InsertItem/RemoveItem and their per-item events.
            satirlar = satirlar?.ToArray();
            Items.Clear();
            if (satirlar != null)
            {
                foreach (var satir in satirlar)
                {
                    Bagla(satir);
                    Items.Add(satir);
                }
            }

            // The Reset and property notifications are skipped only when the list was empty before
            // and after.
            if (oncekiDoluydu || Items.Count > 0)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            // IcerikDegisti fires even when nothing changed, unlike the collection events above.
            IcerikBildir();
        }

        /// <summary>
        /// Birden çok satırı TEK değişiklik sayılan biçimde ekler: eleman başına
        /// bildirim yerine tek Reset gider; tüm satırlar eklendikten sonra kapsayıcı
        /// tek kez hesap yapar.
        /// </summary>
        public void AddRange(IEnumerable<T> satirlar)
        {
            if (satirlar == null) return;
            CheckReentrancy();

            // Kendi üzerinden veya kendi Items'ından beslemek aşağıdaki eklemelerle
            // döngü ortasında kaynağı değiştirir; anlık kopyayla al.
            if (ReferenceEquals(satirlar, this) || ReferenceEquals(satirlar, Items))
            {
                // With the self-copy, AddRange(this) doubles the list, for example 3 rows become
                // 6, each subscribed again.
                satirlar = Items.ToArray();
            }

            var onceki = Items.Count;
            foreach (var satir in satirlar)
            {
                Bagla(satir);
                Items.Add(satir);
            }
            // An empty source raises neither collection nor content events.
            if (Items.Count == onceki) return;

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            IcerikBildir();
        }

        private void OnItemDegisti(object sender, EventArgs e) => IcerikBildir();
    }
}
