/*
 * Turns a quote date filter into a start-date parameter string.
 */
using System.Globalization;

namespace MineDor.Core.Abstractions;

/// <summary>Filtre → başlangıç tarihi parametresi. Null = filtresiz.</summary>
public static class TeklifTarihFiltresiExtensions
{
    /// <summary>
    /// Son1Ay uses local today minus one month in invariant yyyy-MM-dd; Hepsi is a fixed earliest
    /// date; other values give null.
    /// </summary>
    public static string? BaslangicParametresi(this TeklifTarihFiltresi filtre) => filtre switch
    {
        TeklifTarihFiltresi.Son1Ay => DateTime.Today.AddMonths(-1)
            .ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
        TeklifTarihFiltresi.Hepsi => "2020-01-01",
        _ => null,
    };
}
