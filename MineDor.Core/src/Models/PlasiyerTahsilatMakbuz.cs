using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Plasiyer → cari ödeme/tahsilat makbuzu özeti.
/// </summary>
public sealed record PlasiyerTahsilatMakbuz(
    string CariKodu,
    string? CariUnvan,
    int EvrakTip,
    string? Seri,
    int Sira,
    string? BelgeNo,
    string? Aciklama,
    string TarihGoster,
    int Cinsi,
    decimal Tutar,
    bool PdfDesteklenir)
{
    /// <summary>
    /// Gösterilecek okunabilir belge etiketi: belge no varsa o, yoksa seri + sıra.
    /// </summary>
    public string BelgeGosterim =>
        !string.IsNullOrWhiteSpace(BelgeNo)
            ? BelgeNo
            : $"{Seri}{Sira}";

    /// <summary>
    /// Tutarı ₺ önekiyle, tr-TR kültüründe N0 biçiminde döndürür.
    /// </summary>
    public string FormatlanmisTutar => $"₺{Tutar.ToString("N0", CultureInfo.GetCultureInfo("tr-TR"))}";
}
