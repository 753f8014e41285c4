/*
 * Hides the return marker in a document description: a description that is only "iade", compared
 * after lowercasing with Turkish casing, becomes null, and a trailing " | iade" is cut off.
 */
using System.Globalization;

namespace MineDor.Core.Util;

public static class BelgeAciklamasi
{
    public const string IadeDamgasi = "iade";

    public const string Ayrac = " | ";

    private static readonly CultureInfo TrKultur = CultureInfo.GetCultureInfo("tr-TR");

    public static string? Gosterim(string? ham)
    {
        string g = ham?.Trim() ?? string.Empty;
        if (g.Length == 0) return null;

        string k = g.ToLower(TrKultur);
        if (k == IadeDamgasi) return null;

        string son = Ayrac + IadeDamgasi;
        if (k.EndsWith(son, StringComparison.Ordinal))
        {
            // The suffix is cut from the trimmed original, so the remaining text keeps its casing;
            // an empty remainder gives null.
            string onceki = g[..^son.Length].Trim();
            return onceki.Length > 0 ? onceki : null;
        }

        return g;
    }
}
