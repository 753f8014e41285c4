using System.Globalization;
using System.Text.RegularExpressions;
using MineDor.Core.Models;

namespace MineDor.Core.Util;

/// <summary>
/// Kollektör ağız başı fiyat kararı: girilen ağız başı tutar ve tutarın KDV dahil girilip
/// girilmediği.
/// </summary>
public sealed record KollektorFiyatKarari(decimal AgizBasiFiyat, bool KdvDahil);

/// <summary>
/// Kollektör kalemleri: stok adından kollektör olup olmadığı ve ağız sayısı okunur; birim fiyat
/// ağız başı fiyat × ağız sayısıdır.
/// </summary>
public static class KollektorAgiz
{
    // "5 AĞIZ", "6 AĞIZLI" (Türkçe harfler katlandıktan sonra: "5 agiz", "6 agizli").
    private static readonly Regex AgizDeseni = new(@"(\d+)\s*agiz", RegexOptions.CultureInvariant);

    // "5'Lİ", "4'LÜ" ("5'li", "4'lu").
    private static readonly Regex LiDeseni = new(@"(\d+)\s*['’]\s*l[iu]\b", RegexOptions.CultureInvariant);

    /// <summary>Stok adı kollektör mü ("kollektör" ya da "kolektör", Türkçe harf/büyük-küçük farkı gözetmeden).</summary>
    public static bool KalemMi(string? stokIsim)
    {
        var ad = TurkceArama.Normalize(stokIsim);
        return ad.Contains("kollektor", StringComparison.Ordinal) || ad.Contains("kolektor", StringComparison.Ordinal);
    }

    /// <summary>Addan okunan ağız sayısı ("5 AĞIZ", "5'Lİ", "6 AĞIZLI"); okunamazsa null.</summary>
    public static int? AgizSayisi(string? stokIsim)
    {
        var ad = TurkceArama.Normalize(stokIsim);
        if (ad.Length == 0) return null;
        var m = AgizDeseni.Match(ad);
        if (!m.Success) m = LiDeseni.Match(ad);
        return m.Success && int.TryParse(m.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out var n) && n > 0
            ? n
            : null;
    }

    /// <summary>
    /// KDV hariç birim fiyat = ağız başı fiyat × ağız sayısı; fiyat KDV dahil girildiyse
    /// (1 + KDV oranı / 100)'e bölünür. Kuruşa yuvarlanır.
    /// </summary>
    public static decimal BirimFiyat(KollektorFiyatKarari karar, int agizSayisi, decimal kdvOrani)
    {
        var tutar = karar.AgizBasiFiyat * agizSayisi;
        if (karar.KdvDahil)
            tutar /= 1m + kdvOrani / 100m;
        return Math.Round(tutar, 2, MidpointRounding.AwayFromZero);
    }
}
