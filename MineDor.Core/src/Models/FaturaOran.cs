/*
 * Turns a decimal rate into tr-TR display text, with no decimals for whole numbers and up to two
 * otherwise.
 */
using System.Globalization;

namespace MineDor.Core.Models;

public static class FaturaOran
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// For example, 18m gives "18" and 7.5m gives "7,5" because tr-TR uses a comma as the decimal
    /// separator.
    /// </summary>
    public static string Metin(decimal oran)
    {
        return oran == Math.Truncate(oran)
            ? ((long)oran).ToString(Tr)
            : oran.ToString("0.##", Tr);
    }
}
