/*
 * Holds one recorded card payment and the display text derived from it. Its amounts are formatted
 * with Turkish culture rules, and its time is parsed with the same rules. A second record wraps a
 * day's payments together with their count and total.
 */
using System.Globalization;

namespace MineDor.Core.Models;

public sealed record GecilenKart(
    string Seri,
    int Sira,
    string Tarih,
    string Zaman,
    string CariKod,
    string CariUnvan,
    string Plasiyer,
    string BankaKod,
    string BankaAd,
    decimal Tutar,
    int Taksit,
    string Aciklama,
    bool AppMakbuzu,
    string OrderId,
    string? SrmrkKodu = null,
    string? SrmrkIsim = null)
{
    /// <summary>
    /// Shared by amount formatting and time parsing, so both follow Turkish separators.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>"₺1.234,56" biçimi.</summary>
    public string FormatlanmisTutar => "₺" + Tutar.ToString("N2", Tr);

    /// <summary>
    /// Zero, one or negative counts all read as single payment; 3 gives "3 taksit".
    /// </summary>
    public string TaksitText => Taksit <= 1 ? "Tek çekim" : $"{Taksit} taksit";

    /// <summary>OrderId doluysa detay açılabilir.</summary>
    public bool DetayAcilabilir => !string.IsNullOrEmpty(OrderId);

    public bool GrMu => Util.GrCari.BelgeMi(CariKod, SrmrkKodu);

    /// <summary>Görünen ad: GR → SrmrkIsim (yoksa SrmrkKodu), normal → CariUnvan (yoksa CariKod).</summary>
    public string GosterilenCari
    {
        get
        {
            if (GrMu)
            {
                if (!string.IsNullOrWhiteSpace(SrmrkIsim)) return SrmrkIsim!;
                // Falls back to CariKod when SrmrkKodu is null.
                return SrmrkKodu ?? CariKod;
            }
            return string.IsNullOrWhiteSpace(CariUnvan) ? CariKod : CariUnvan;
        }
    }

    /// <summary>Zaman'ın yalnızca saat kısmı (HH:mm); okunamazsa boş.</summary>
    public string SaatText
    {
        get
        {
            // Null or unparseable Zaman fails TryParse and yields empty text.
            if (DateTime.TryParse(Zaman, Tr, DateTimeStyles.None, out var d))
                return d.ToString("HH:mm", Tr);
            return string.Empty;
        }
    }
}

public sealed record GecilenKartlarYanit(
    string Gun,
    int ToplamAdet,
    decimal ToplamTutar,
    IReadOnlyList<GecilenKart> Kartlar)
{
    /// <summary>
    /// Same format as FormatlanmisTutar, e.g. 1234.5 gives "₺1.234,50".
    /// </summary>
    public string ToplamTutarText => "₺" + ToplamTutar.ToString("N2", System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));
}
