/*
 * Formats money, percentages, quantities and dates for display in the tr-TR culture, with a dot
 * for thousands and a comma for decimals, and gives culture-free yyyy-MM-dd dates through
 * TelTarih.
 */
using System.Globalization;

namespace MineDor.Core.Bicim;

public static class TrBicim
{
    public static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// The sign goes before the lira symbol and only the absolute value is formatted, so -1234.5
    /// gives -₺1.234,50.
    /// </summary>
    public static string Para(decimal v) => (v < 0 ? "-₺" : "₺") + Math.Abs(v).ToString("#,##0.00", Tr);
    public static string ParaTam(decimal v) => (v < 0 ? "-₺" : "₺") + Math.Abs(v).ToString("#,##0", Tr);

    /// <summary>
    /// İki haneye yuvarlanmış tutar tam sayıysa <see cref="ParaTam"/>, değilse
    /// <see cref="Para"/> biçimi.
    /// </summary>
    public static string ParaOtomatik(decimal v)
    {
        // Rounding first decides the branch: 12.004 becomes 12.00, equals its truncation and
        // prints ₺12, while 12.345 becomes 12.35 and prints ₺12,35.
        var yuvarli = Math.Round(v, 2, MidpointRounding.AwayFromZero);
        return yuvarli == Math.Truncate(yuvarli) ? ParaTam(yuvarli) : Para(yuvarli);
    }

    public static string ParaSade(decimal v) => v.ToString("#,##0.00", Tr);
    public static string ParaSadeTam(decimal v) => v.ToString("#,##0", Tr);
    /// <summary>
    /// Shows up to two decimals with no grouping, so 12.5 gives %12,5.
    /// </summary>
    public static string Yuzde(decimal v) => "%" + v.ToString("0.##", Tr);
    public static string Miktar(decimal v) => v.ToString("#,##0.###", Tr);
    public static string Tarih(DateOnly d) => d.ToString("dd.MM.yyyy", Tr);
    public static string Tarih(DateTime t) => t.ToString("dd.MM.yyyy", Tr);
    public static string TarihSaat(DateTime t) => t.ToString("dd.MM.yyyy HH:mm", Tr);
    public static string AyYil(DateOnly d) => d.ToString("MMMM yyyy", Tr);

    /// <summary>Kültürden bağımsız sabit biçim.</summary>
    public static string TelTarih(DateOnly d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    public static string TelTarih(DateTime t) => t.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
}
