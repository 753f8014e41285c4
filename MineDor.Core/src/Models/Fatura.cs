using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Satış faturası özet bilgileri (dashboard / fatura listesi için).
/// </summary>
/// <param name="FaturaGuid">Logo'nun faturaGuid'i</param>
/// <param name="Ettn">UUID (e-fatura id)</param>
/// <param name="Seri">Fatura serisi (örn. T23)</param>
/// <param name="Sira">Fatura sıra numarası</param>
/// <param name="Tarih">ISO tarih (YYYY-MM-DD)</param>
/// <param name="EvrakTip">Logo evrak tipi: 1=Perakende, 3=Toptan</param>
/// <param name="EvrakTipAdi">"Toptan Satış" | "Perakende Satış"</param>
/// <param name="BelgeNo">Girişlerde belge/no alanı, B2B'de fatura numarası</param>
/// <param name="Aciklama">Logo şirket notları (ACIKLAMA), serbest metin</param>
/// <param name="ToplamTutar">KDV hariç toplam (TUTAR)</param>
/// <param name="IskontoTutar">Toplam iskonto</param>
/// <param name="KdvTutar">KDV tutarı</param>
/// <param name="GenelToplam">KDV dahil toplam</param>
/// <param name="SatirSayisi">Fatura kalem sayısı</param>
/// <param name="Taslak">Taslak statüsü (henüz resmileşmedi)</param>
public sealed record Fatura(
    string FaturaGuid,
    string Ettn,
    string Seri,
    int Sira,
    string Tarih,
    int EvrakTip,
    string EvrakTipAdi,
    string? BelgeNo,
    string? Aciklama,
    decimal ToplamTutar,
    decimal IskontoTutar,
    decimal KdvTutar,
    decimal GenelToplam,
    int SatirSayisi,
    bool Taslak = false)
{
    /// <summary>Fatura tekil id'si: "Seri-Sıra" (örn. "T23-15644"); seri yoksa yalnızca sıra.</summary>
    public string Id => string.IsNullOrWhiteSpace(Seri) ? Sira.ToString() : $"{Seri}-{Sira}";

    /// <summary>
    /// Cached once so every total is formatted the same regardless of the thread's current culture.
    /// In tr-TR, "N0" uses "." as the thousands separator and rounds away decimals, so 1234.56
    /// shows as "₺1.235". Changing the culture or the "N0" format changes every displayed total.
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>₺1.234 görüntü formatı (TR binlik ayraç; ondalık atılır).</summary>
    public string FormatlanmisGenelToplam => "₺" + GenelToplam.ToString("N0", TrCulture);
}
