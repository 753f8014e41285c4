using System.Text.RegularExpressions;

namespace MineDor.Core.Bicim;

/// <summary>Vade etiketinin sonundaki "VADE" ekini atan yardımcı.</summary>
public static partial class VadeEtiketi
{
    /// <summary>Metni kırpar ve sondaki boşluk + "VADE" kısmını kaldırır.</summary>
    public static string Deger(string metin) => SondakiVade().Replace(metin.Trim(), string.Empty);

    /// <summary>
    /// Only a trailing "VADE" preceded by whitespace is removed, so "30VADE" stays unchanged.
    /// </summary>
    [GeneratedRegex(@"\s+VADE$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
    private static partial Regex SondakiVade();
}
