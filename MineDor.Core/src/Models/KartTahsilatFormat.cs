using System.Globalization;
using System.Text.RegularExpressions;

namespace MineDor.Core.Models;

/// <summary>
/// Kart tahsilatı gösterimi için biçimlendirme yardımcıları.
/// </summary>
public static class KartTahsilatFormat
{
    /// <summary>
    /// This culture writes thousands with "." and decimals with ",". For example, 1234.5 becomes
    /// "1.234,50 ₺".
    /// </summary>
    internal static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Tutarı tr biçiminde iki ondalıkla ve "₺" ekiyle yazar.</summary>
    public static string Para(decimal v) => v.ToString("#,##0.00", Tr) + " ₺";

    /// <summary>
    /// Banka adından parantez içindeki ekleri atar; "Tanımsız" ile başlayan adlar olduğu gibi kalır.
    /// </summary>
    public static string BankaAdSade(string? ad)
    {
        if (string.IsNullOrEmpty(ad))
        {
            // A null input is returned as null and an empty input as empty, even though the
            // declared return type is non-nullable.
            return ad!;
        }
        if (ad!.StartsWith("Tanımsız", StringComparison.Ordinal))
        {
            return ad;
        }
        // The lazy match removes each parenthesised part separately, together with the spaces
        // before it. For example, "Banka (Şube) A" becomes "Banka A". If only parentheses were
        // present, the trimmed original name is returned, so the result is never empty.
        var sade = Regex.Replace(ad, @"\s*\(.*?\)", string.Empty).Trim();
        return string.IsNullOrEmpty(sade) ? ad.Trim() : sade;
    }

    /// <summary>Taksit &gt; 1 → "{n} taksit", aksi halde "Tek çekim".</summary>
    public static string TaksitEtiket(int taksit)
        => taksit > 1 ? $"{taksit} taksit" : "Tek çekim";
}
