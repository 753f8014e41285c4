namespace MineDor.Core.Util;

/// <summary>
/// Kâr-nötr (operasyonel) stok kalemleri: kârı hesaba katılmayan stok kodları ve kod önekleri.
/// Liste sunucudan (GET stoklar/maliyet/kar-notr) gelir; yenisi gelene kadar eldeki kullanılır.
/// </summary>
public static class OperasyonelKalem
{
    /// <summary>Kâr-nötr stok kodları (tam eşleşme).</summary>
    public static IReadOnlyList<string> Kodlar { get; private set; } = Array.Empty<string>();

    /// <summary>Kâr-nötr stok kodu önekleri.</summary>
    public static IReadOnlyList<string> Onekler { get; private set; } = Array.Empty<string>();

    /// <summary>
    /// Listeyi sunucudan geleniyle değiştirir. Boş girdiler atlanır, kodlar kırpılır; gelmeyen (null)
    /// liste boş sayılır.
    /// </summary>
    public static void ListeyiGuncelle(List<string>? kodlar, List<string>? onekler)
    {
        static IReadOnlyList<string> Temiz(List<string>? l) => l is null
            ? Array.Empty<string>()
            : l.Where(s => !string.IsNullOrWhiteSpace(s))
               .Select(s => s.Trim())
               .ToArray();

        Kodlar = Temiz(kodlar);
        Onekler = Temiz(onekler);
    }
}
