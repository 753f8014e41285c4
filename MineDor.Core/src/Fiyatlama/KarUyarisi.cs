using System;

namespace MineDor.Core.Fiyatlama;

/// <summary>
/// Teklifteki kar oranının yüksek olup olmadığını belirler.
///
/// Kar oranı&#8239;=&#8239;(net birim fiyat &#8722; birim maliyet)&#8239;/&#8239;birim maliyet.
/// </summary>
public static class KarUyarisi
{
    /// <summary>
    /// Bu oranın üstündeki kar yüksek sayılır.
    /// </summary>
    public const decimal Esik = 1m;

    /// <summary>
    /// Bu tutarın altındaki sembolik fiyatlar için uyarı verilmez.
    /// </summary>
    public const decimal SembolikFiyatSiniri = 1m;

    /// <summary>
    /// Kar oranı; birim maliyet pozitif değilse <c>null</c>.
    /// </summary>
    /// <param name="netBirim">Net birim satış fiyatı.</param>
    /// <param name="birimMaliyet">Birim maliyet.</param>
    public static decimal? KarOrani(decimal netBirim, decimal birimMaliyet)
        => birimMaliyet > 0
            ? (netBirim - birimMaliyet) / birimMaliyet
            : null;

    /// <summary>
    /// Birim fiyat <see cref="SembolikFiyatSiniri"/> ya da üstündeyse ve kar
    /// oranı <see cref="Esik"/> değerini aşıyorsa <c>true</c>.
    /// </summary>
    public static bool Yuksek(decimal birimFiyat, decimal netBirim, decimal birimMaliyet)
    {
        // The ratio is null when cost is zero or negative, and a lifted comparison with null is
        // false, so those rows never warn.
        var oran = KarOrani(netBirim, birimMaliyet);
        // Example: cost 10 and net 25 give a ratio of 1.5, above 1, so a unit price of 1 or more
        // warns; exactly double the cost (ratio 1) does not.
        return birimFiyat >= SembolikFiyatSiniri && oran > Esik;
    }

    /// <summary>
    /// <see cref="KarOrani"/> tam sayıya yuvarlanmış yüzde olarak;
    /// hesaplanamıyorsa 0.
    /// </summary>
    public static decimal KarYuzde(decimal netBirim, decimal birimMaliyet)
    {
        // Uncomputable ratios show as 0 percent here, while Yuksek treats them as no warning.
        var oran = KarOrani(netBirim, birimMaliyet) ?? 0m;
        // A ratio of 0.125 becomes 12.5 and rounds away from zero to 13.
        return Math.Round(oran * 100, MidpointRounding.AwayFromZero);
    }
}
