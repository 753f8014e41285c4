using MineDor.Core.Abstractions;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Katalog satırlarının "yeni" işareti; açılan katalogların kimlikleri ayarlar deposunda
/// tutulur. İlk açılışta (defter yok) mevcut kataloglar görülmüş sayılır.
/// </summary>
public static class KatalogYeniIsaret
{
    private const string Anahtar = "katalog_yeni_isaret_gorulen";

    /// <summary>Henüz açılmamış (yeni) katalogların kimlikleri.</summary>
    public static IReadOnlySet<string> Belirle(ISettingsStore store, IReadOnlyList<string> mevcutIdler)
    {
        var gorulen = Gorulenler(store);
        if (gorulen is null)
        {
            // First run: everything present now counts as seen, so no row starts as new.
            store.Set(Anahtar, string.Join('\n', mevcutIdler));
            return new HashSet<string>(StringComparer.Ordinal);
        }
        return mevcutIdler.Where(id => !gorulen.Contains(id)).ToHashSet(StringComparer.Ordinal);
    }

    /// <summary>Katalog açıldı: işareti kaldırılır (görülenlere eklenir).</summary>
    public static void Kaldir(ISettingsStore store, string id)
    {
        var gorulen = Gorulenler(store) ?? new HashSet<string>(StringComparer.Ordinal);
        if (gorulen.Add(id))
            store.Set(Anahtar, string.Join('\n', gorulen));
    }

    private static HashSet<string>? Gorulenler(ISettingsStore store)
    {
        var ham = store.Get(Anahtar);
        return ham is null ? null : new HashSet<string>(ham.Split('\n', StringSplitOptions.RemoveEmptyEntries), StringComparer.Ordinal);
    }
}
