namespace MineDor.Core.Util;

/// <summary>
/// Senet tutarlarından ortalama vade tarihi (tutar ağırlıklı) ve toplam tutar.
/// </summary>
public static class ValorHesap
{
    public readonly record struct Kalem(DateOnly Tarih, decimal Tutar);
    public readonly record struct Sonuc(DateOnly OrtalamaVadeTarihi, long OrtalamaVadeGun, decimal ToplamTutar);

    /// <summary>
    /// Gün sayıları <paramref name="referans"/> tarihine göre alınır. Boş girdide, boş kalemde veya sıfır/negatif tutarda null.
    /// </summary>
    public static Sonuc? Hesapla(IReadOnlyList<Kalem?> kalemler, DateOnly referans)
    {
        if (kalemler.Count == 0) return null;
        double toplamAgirlik = 0;
        decimal toplamTutar = 0;
        foreach (var k in kalemler)
        {
            // A single null or non-positive amount makes the whole result null, not just that
            // entry.
            if (k is not { } v || v.Tutar <= 0) return null;
            var gun = v.Tarih.DayNumber - referans.DayNumber;
            // Weights are summed in double, so very large amounts can lose precision before
            // rounding. Example: 100 at +10 days and 300 at +30 days give (1000+9000)/400 = 25
            // days.
            toplamAgirlik += gun * (double)v.Tutar;
            toplamTutar += v.Tutar;
        }
        if (toplamTutar <= 0) return null;
        var ortalamaGun = Yuvarla(toplamAgirlik / (double)toplamTutar);
        // Dates before referans give negative days, so the average date can be earlier than
        // referans.
        return new Sonuc(referans.AddDays((int)ortalamaGun), ortalamaGun, toplamTutar);
    }

    /// <summary>.5 yukarı yuvarlanır (2.5 → 3, -2.5 → -2).</summary>
    private static long Yuvarla(double deger) => (long)Math.Floor(deger + 0.5);
}
