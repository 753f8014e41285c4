using System.Linq;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.Services;

/// <summary>
/// Katalog güncellendi zilinin görüldü defteri; ayarlar deposunda kalıcı tutulur.
/// İlk açılışta (defter yok) tüm liste görülmüş sayılır — mevcut ürünler "yeni"
/// değildir.
/// </summary>
public static class KatalogBildirim
{
    private const string Key = "katalog_bildirim_gorulen";

    private static System.Collections.Generic.HashSet<string>? Gorulenler(ISettingsStore store)
    {
        var ham = store.Get(Key);
        // Null means no ledger yet, which is different from an empty ledger.
        return ham is null ? null : new System.Collections.Generic.HashSet<string>(
            ham.Split('\n', System.StringSplitOptions.RemoveEmptyEntries), System.StringComparer.Ordinal);
    }

    /// <summary>Defterde bulunmayan kimliklerin sayısı; defter yoksa 0.</summary>
    public static int YeniSayi(ISettingsStore store, System.Collections.Generic.IReadOnlyCollection<string> mevcutIdler)
    {
        var gorulen = Gorulenler(store);
        if (gorulen is null)
        {
            // On first open the current ids are recorded, so existing items are never counted as
            // new.
            Gordu(store, mevcutIdler); // ilk açılış: sessiz temel
            return 0;
        }

        // Ids are compared case-sensitively. Seen ids that no longer appear are ignored.
        return mevcutIdler.Count(id => !gorulen.Contains(id));
    }

    /// <summary>Verilen kimlikleri görülmüş olarak kaydeder.</summary>
    public static void Gordu(ISettingsStore store, System.Collections.Generic.IEnumerable<string> mevcutIdler) =>
        store.Set(Key, string.Join('\n', mevcutIdler));
}
