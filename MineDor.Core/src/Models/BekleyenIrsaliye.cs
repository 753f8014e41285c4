/*
 * Immutable record holding a pending row's header fields and totals, plus computed display
 * properties derived from them. Id joins Seri and Sira, BelgeNoGosterim falls back to Id, and the
 * grand total is formatted with Turkish culture.
 */
using System.Globalization;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

public sealed record BekleyenIrsaliye(
    string Seri,
    int Sira,
    string Tarih,
    string BelgeNo,
    string Aciklama,
    string CariKodu,
    string CariUnvan,
    string Plasiyer,
    string SrmrkKodu,
    string SrmrkIsim,
    decimal ToplamTutar,
    decimal IskontoTutar,
    decimal KdvTutar,
    decimal GenelToplam,
    int SatirSayisi,
    bool UygulamadanMi = false,
    bool IadeMi = false)
{
    // ─── Görsel alanlar ──────────────────────────────────────────────────
    public string Id => string.IsNullOrWhiteSpace(Seri) ? $"{Sira}" : $"{Seri}-{Sira}";
    /// <summary>
    /// "N0" with tr-TR gives no decimals and '.' grouping, so 12345.6 shows as "₺12.346".
    /// </summary>
    public string FormatlanmisGenelToplam
        => "₺" + GenelToplam.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"));

    public string SrmrkGosterim { get => string.IsNullOrEmpty(SrmrkIsim) ? SrmrkKodu : SrmrkIsim; }

    public string BelgeNoGosterim
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(BelgeNo))
            {
                // Trims whitespace, then leading dashes, so " --A12" becomes "A12"; a value of
                // only dashes falls through to Id.
                var t = BelgeNo.Trim().TrimStart('-');
                if (!string.IsNullOrEmpty(t)) return t;
            }
            return Id;
        }
    }

    public string AciklamaGosterim
        => BelgeAciklamasi.Gosterim(Aciklama);

    public string IadeRozeti => IadeMi ? "İADE" : string.Empty;
}
