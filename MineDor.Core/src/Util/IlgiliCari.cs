using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>İlgili cariler listesinin bir satırı; <see cref="Mevcut"/>: ekranda açık olan cari.</summary>
public sealed record IlgiliCariKaydi(Cari Cari, bool Mevcut);

/// <summary>
/// Açık carinin ilgili carileri: aynı kişinin diğer hesapları (ör. 120 ve 320), vergi numarasıyla
/// tanınır.
/// </summary>
public static class IlgiliCari
{
    /// <summary>
    /// Açık cariyle aynı dolu vergi numarasını taşıyan hesaplar, koda göre sıralı; açık cari
    /// <c>Mevcut = true</c> ile listede kalır. Vergi numarası boşsa ya da tek rakamın tekrarıysa
    /// (kimliği ayırt etmez) ya da açık cariden başka hesap yoksa boş liste döner.
    /// </summary>
    public static IReadOnlyList<IlgiliCariKaydi> Bul(Cari acik, IReadOnlyList<Cari> hepsi)
    {
        var vergiNo = acik.VergiNo?.Trim();
        if (string.IsNullOrEmpty(vergiNo) || VergiKimlikNo.TekRakamTekrariMi(vergiNo))
            return [];

        var digerleri = hepsi
            .Where(c => !string.Equals(c.Kod, acik.Kod, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(c.VergiNo?.Trim(), vergiNo, StringComparison.Ordinal))
            .Select(c => new IlgiliCariKaydi(c, false))
            .ToList();
        if (digerleri.Count == 0)
            return [];

        digerleri.Add(new IlgiliCariKaydi(acik, true));
        return digerleri.OrderBy(k => k.Cari.Kod, StringComparer.Ordinal).ToList();
    }
}
