namespace MineDor.Core.Models;

/// <summary>
/// Şirket kasası sayımlarının sayfalı görünümü. Sayfa bilgisini, satırları ve fark özetini
/// (ortalama, medyan, snapshot sapma adedi) taşır.
/// </summary>
public sealed record SirketKasaSayimSayfa(
    int ToplamKayit,
    int Sayfa,
    int Limit,
    int ToplamSayfa,
    IReadOnlyList<SirketKasaSayim> Satirlar,
    decimal OrtalamaFark,
    decimal MedyanFark,
    int SnapshotSapmaAdedi)
{
    /// <summary>
    /// Empty page: no rows and zero differences, yet it reports page 1 of 1 with limit 50, so the
    /// page count never drops to zero.
    /// </summary>
    public static readonly SirketKasaSayimSayfa Bos = new(0, 1, 50, 1, Array.Empty<SirketKasaSayim>(), 0m, 0m, 0);
}
