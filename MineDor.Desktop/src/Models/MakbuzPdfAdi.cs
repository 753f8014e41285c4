using MineDor.Core.Util;

namespace MineDor.Desktop.Models;

/// <summary>Makbuz (tahsilat) PDF dosya adı üretimi — Core'daki yardımcılara ince sarmalayıcı.</summary>
public static class MakbuzPdfAdi
{
    /// <summary>
    /// A numeric sequence goes to the Core receipt name; otherwise series and raw sequence are
    /// joined with "-", or the sequence alone when the series is blank.
    /// </summary>
    public static string Tahsilat(string? seri, object? sira) =>
        int.TryParse(sira?.ToString()?.Trim(), out var s) ? Makbuz.TahsilatPdfAdi(seri, s) : PdfDosyaAdi.Pdf("Tahsilat", PdfDosyaAdi.BelgeNo(string.IsNullOrWhiteSpace(seri) ? sira?.ToString()?.Trim() : seri.Trim() + "-" + sira?.ToString()?.Trim()));
}
