using System.Globalization;
using MineDor.Core.Util;

namespace MineDor.Core.Models;

/// <summary>
/// Tahsilat bildirim listesi satırı.
/// </summary>
public sealed record TahsilatBildirim(
    long Id,
    DateTimeOffset? OlusturmaT,
    int OlusturanId,
    string OlusturanAdi,
    string Seri,
    int Sira,
    string? CariKod,
    string? CariUnvan,
    string? SrmrkKodu,
    string? Plasiyer,
    decimal Tutar,
    int KalemSayisi,
    int CekAdet,
    int SenetAdet,
    string VadeGoster)
{
    /// <summary>
    /// Fixed Turkish culture, so the amount and date formatting does not depend on the device
    /// culture.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Makbuz künyesi: Seri boşsa düz sıra.</summary>
    public string MakbuzNo => !string.IsNullOrEmpty(Seri)
        ? $"{Seri}-{Sira}"
        : $"{Sira}";

    /// <summary>
    /// Belge partisi (<see cref="GrCari.BelgeMi"/>).
    /// </summary>
    public bool GrMu => GrCari.BelgeMi(CariKod, SrmrkKodu);

    /// <summary>
    /// Belge satıcısı: unvan veya kod.
    /// </summary>
    public string GosterilenAd => GrMu ? SrmrkKodu! : !string.IsNullOrWhiteSpace(CariUnvan) ? CariUnvan! : CariKod ?? "(cari yok)";

    /// <summary>
    /// N0 rounds to a whole number with Turkish grouping, so 1234.5 is shown as "₺1.234". Kuruş is
    /// not shown.
    /// </summary>
    public string FormatlanmisTutar => "₺" + Tutar.ToString("N0", Tr); // özet tablo: tam sayı

    /// <summary>Oluşturma zamanı, cihazın yerel saatiyle.</summary>
    public string ZamanGosterimi => OlusturmaT?.ToLocalTime().ToString("dd.MM HH:mm", Tr) ?? "—";

    /// <summary>
    /// Lists the cheque and note counts. When both are zero it falls back to the total item count,
    /// for example "3 kalem".
    /// </summary>
    public string TipMetni
    {
        get
        {
            var parcalar = new List<string>(2);
            if (CekAdet > 0) parcalar.Add($"Çek {CekAdet}");
            if (SenetAdet > 0) parcalar.Add($"Senet {SenetAdet}");
            return parcalar.Count > 0 ? string.Join(" · ", parcalar) : $"{KalemSayisi} kalem";
        }
    }

    /// <summary>
    /// Only an empty or null value counts as missing. Whitespace still produces the "vade " prefix.
    /// </summary>
    public bool VadeVar => !string.IsNullOrEmpty(VadeGoster);
    public string VadeGosterimi => VadeVar ? $"vade {VadeGoster}" : string.Empty;
}
