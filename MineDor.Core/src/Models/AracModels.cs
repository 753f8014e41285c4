/*
 * Immutable summary rows, one per period and one per plate, hold totals and optional profit
 * figures, with display properties for the grand total and profit label.
 */
using System.Globalization;

namespace MineDor.Core.Models;

public sealed record AracRaporSatir(
    int Yil, int Ay, string Gun,
    int IrsaliyeSayisi, int GunSayisi, int SatirSayisi,
    decimal NetTutar, decimal Kdv, decimal GenelToplam, decimal ToplamMiktar,
    decimal? Maliyet = null, decimal? Kar = null, decimal? KarYuzde = null)
{
    /// <summary>
    /// A non-empty Gun wins; otherwise the month is padded to two digits before the year, e.g. Ay 3
    /// gives "03/" then Yil.
    /// </summary>
    public string DonemEtiketi => !string.IsNullOrEmpty(Gun) ? Gun : $"{Ay:00}/{Yil}";
    /// <summary>
    /// N0 drops decimals with Turkish grouping, e.g. 1234567.8 gives "₺1.234.568".
    /// </summary>
    public string FormatlanmisGenel => "₺" + GenelToplam.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));
    public bool KarVar => Kar.HasValue;
    public bool KarPozitif => (Kar ?? 0) >= 0;
    public string KarText => AracKarBicim.Etiket(Kar, KarYuzde);
}

public sealed record FiloOzet(
    string Plaka, int IrsaliyeSayisi, int SatirSayisi,
    decimal GenelToplam, decimal ToplamMiktar,
    decimal NetTutar = 0m,
    decimal? Maliyet = null, decimal? Kar = null, decimal? KarYuzde = null)
{
    public string FormatlanmisGenel => "₺" + GenelToplam.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));
    public bool KarVar => Kar.HasValue;
    /// <summary>
    /// A null Kar counts as zero and reads as positive, so check KarVar first.
    /// </summary>
    public bool KarPozitif => (Kar ?? 0) >= 0;
    public string KarText => AracKarBicim.Etiket(Kar, KarYuzde);
}
