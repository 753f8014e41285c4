/*
 * Declares the PlakaItem record and builds a tr-TR label for an optional profit amount, with an
 * optional percentage.
 */
using System.Globalization;

namespace MineDor.Core.Models;

public sealed record PlakaItem(string Plaka, string SonKullanim);

public static class AracKarBicim
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
    public static string Etiket(decimal? kar, decimal? yuzde)
    {
        if (kar is not { } gercek) return string.Empty;
        // The minus sign goes before ₺ and the absolute value uses no decimals, so a null kar
        // gives an empty string even when yuzde is set.
        var mutlak = (gercek < 0 ? "-" : string.Empty) + "₺" + Math.Abs(gercek).ToString("N0", Tr);
        return yuzde is { } y ? $"{mutlak} (%{y.ToString("N1", Tr)})" : mutlak;
    }
}
