/*
 * Splits a stored note into trimmed, non-blank lines after turning CRLF and lone CR endings into
 * LF, and joins the first few lines for a preview.
 */
namespace MineDor.Core.Util;

public static class BaglantiNotu
{
    public const int OnizlemeSatir = 3;

    public static string Normalize(string? ham)
        => string.IsNullOrWhiteSpace(ham) ? string.Empty : ham.Replace("\r\n", "\n").Replace('\r', '\n');

    public static string[] DoluSatirlar(string? ham)
        => Normalize(ham)
            .Split('\n')
            .Select(s => s.Trim())
            .Where(s => s.Length > 0)
            .ToArray();

    /// <summary>
    /// Takes three lines by default; fewer lines give a shorter preview, and none give an empty
    /// string.
    /// </summary>
    public static string Ozet(IReadOnlyList<string> doluSatirlar, int satir = OnizlemeSatir)
        => string.Join("\n", doluSatirlar.Take(satir));
}
