using System.Globalization;

namespace MineDor.Core.Models;

/// <summary>
/// Prim raporunda gösterilecek tutarlar için Türkçe biçim yardımcıları (1.234,56 ₺) ve rapor renk hex sabitleri.
/// </summary>
public static class PrimFormat
{
    /// <summary>Yeşil renk hex kodu.</summary>
    public const string YesilHex = "1F9D3A";
    /// <summary>Mavi renk hex kodu.</summary>
    public const string MaviHex = "2563EB";
    /// <summary>Gri (slate) renk hex kodu.</summary>
    public const string SlateHex = "64748B";

    /// <summary>Tutarı Türkçe biçimde döndürür: 1.234,56 ₺.</summary>
    public static string Para(decimal v) => v.ToString("#,##0.00", Tr) + " ₺";

    /// <summary>
    /// Fixed tr-TR culture makes Para independent of the server culture: "." groups thousands and
    /// "," marks decimals, so 1234.5m formats as "1.234,50 ₺" and -1234.5m as "-1.234,50 ₺".
    /// </summary>
    internal static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
}
