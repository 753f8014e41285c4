using System.Globalization;

namespace MineDor.Core.Util;

/// <summary>
/// "Eslestir’de Kismen" kararını saf tutar: girilen miktarın geçerliliği
/// ve kısmi kapatma sayılıp sayılmayacağı. Okunamayan değer boş sayılır.
/// </summary>
public static class KismiKapat
{
    /// <summary>
    /// Miktarın açık tutarla eşit sayılacağı tolerans.
    /// </summary>
    public const decimal Tolerans = 0.000001m;

    /// <summary>
    /// Miktarın giriş alanı metni: gereksiz kuyruk sıfırlar atılır, tr-TR
    /// kültürüyle (ondalık virgül) en çok üç basamak yazılır.
    /// </summary>
    public static string GirdiMetni(decimal miktar) =>
        miktar.ToString("0.###", CultureInfo.GetCultureInfo("tr-TR"));

    /// <summary>
    /// Geçerli: sıfırdan büyük ve açık tutarı tolerans dışında aşmayan miktar.
    /// Kısmi: geçerli miktar açık tutarın tolerans kadar altında kalıyorsa.
    /// Açık tutar yoksa karar her zaman geçerli ve tam kapatmadır.
    /// </summary>
    public static KismiKapatKarari Karar(string metin, decimal? acikMiktar)
    {
        // With no open amount the text is not read at all, and the result is always valid, full
        // and with zero remaining.
        if (acikMiktar is not { } kalan)
        {
            return new KismiKapatKarari(true, false, null, 0m);
        }

        var miktar = MiktarOku(metin);
        // With kalan 100, 100.0000005 is valid but not partial. 60 is partial and leaves 40. Zero,
        // negative and unreadable input are invalid.
        var gecerli = miktar is > 0m && miktar.Value <= kalan + Tolerans;
        var kismi = gecerli && miktar!.Value < kalan - Tolerans;
        return new KismiKapatKarari(gecerli, kismi, miktar, kismi ? kalan - miktar!.Value : 0m);
    }

    /// <summary>
    /// Girilen metinden miktar okuma. Boşluklar atılır. Virgül varsa ondalık
    /// ayırıcıdır ve noktalar binlik sayılır (`"1.500,50"`); virgül yoksa
    /// nokta, TR binlik desenine uyuyorsa binlik, değilse ondalık ayırıcıdır.
    /// Geçerli sayı yoksa <c>null</c>.
    /// </summary>
    public static decimal? MiktarOku(string? metin)
    {
        var ham = (metin ?? string.Empty).Trim().Replace(" ", string.Empty);
        if (ham.Length == 0)
        {
            return null;
        }

        // "1.500,50" becomes 1500.50. "1.500" matching the TR thousands pattern becomes 1500,
        // while "1.5" stays 1.5.
        var temiz = ham.Contains(',')
            ? ham.Replace(".", string.Empty).Replace(',', '.')
            : SafBinlikMi(ham) ? ham.Replace(".", string.Empty) : ham;
        return decimal.TryParse(temiz, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var tutar)
            ? tutar : null;
    }

    /// <summary>
    /// The leading minus is stripped so "-1.500" is judged by the same thousands pattern.
    /// </summary>
    private static bool SafBinlikMi(string ham) =>
        TutarGirdi.TrBinlikDeseni(ham.StartsWith('-') ? ham[1..] : ham);
}
