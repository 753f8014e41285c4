/*
 * Formats and parses due dates typed as free text in dd.MM.yyyy form. Bicimle keeps up to eight
 * digits, each only if HaneGecerli accepts it in its position, and inserts the dots. Coz and
 * Tamamla accept either four digits (day and month, completed with a given year) or eight.
 * VarsayilanYil supplies that year as today plus 60 days.
 */
using System.Globalization;
using System.Text;

namespace MineDor.Core.Util;

/// <summary>
/// Vade tarihi alanı için giriş biçimleyici.
/// Yalnız tarih metnini işler.
/// </summary>
public static class VadeTarihGirdi
{
    private const int TamHaneSayisi = 8;
    public const int KisaUzunluk = 5;
    public const int TamUzunluk = 10;

    public static string Bicimle(string girdi)
    {
        var hane = new StringBuilder(TamHaneSayisi);
        foreach (var ch in (girdi ?? string.Empty).Where(char.IsDigit))
        {
            // Stops at the first digit not allowed in its position, which also drops every later
            // digit: "45" yields an empty string because a day cannot start with 4.
            if (!HaneGecerli(hane, ch - '0'))
                break;
            hane.Append(ch);
            if (hane.Length == TamHaneSayisi)
                break;
        }
        var cikti = new StringBuilder(TamUzunluk);
        for (var i = 0; i < hane.Length; i++)
        {
            // Dots go before the third and fifth digit, so "0102" becomes "01.02" and "01022024"
            // becomes "01.02.2024".
            if (i == 2 || i == 4)
                cikti.Append('.');
            cikti.Append(hane[i]);
        }
        return cikti.ToString();
    }

    public static DateOnly? Coz(string metin, int varsayilanYil)
    {
        var hane = new string((metin ?? string.Empty).Where(char.IsDigit).ToArray());
        var yil = hane.Length switch
        {
            4 => varsayilanYil.ToString("0000", CultureInfo.InvariantCulture),
            8 => hane[4..],
            _ => null,
        };
        if (yil is null)
            return null;
        var dizge = $"{hane[..2]}.{hane[2..4]}.{yil}";
        // Digit rules alone let impossible days such as 31.02 through; this exact parse rejects
        // them and returns null.
        return DateOnly.TryParseExact(dizge, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var tarih)
            ? tarih
            : null;
    }

    /// <summary>
    /// Metni biçimler; 4 haneli gün ve ay girdisini verilen yılla tamamlar.
    /// </summary>
    public static string Tamamla(string metin, int varsayilanYil)
    {
        var hane = new string((metin ?? string.Empty).Where(char.IsDigit).ToArray());
        return hane.Length != 4 ? Bicimle(metin) : Bicimle(hane + varsayilanYil.ToString("0000", CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// <paramref name="bugun"/>den 60 gün sonrasının yılı.
    /// </summary>
    public static int VarsayilanYil(DateOnly bugun) => bugun.AddDays(60).Year;

    public static string Yaz(DateOnly tarih) => tarih.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);

    /// <summary>
    /// Rules by position: day tens 0–3; day units 1–9 after 0 and 0–1 after 3; month tens 0–1;
    /// month units 1–9 after 0 and 0–2 after 1; year's first digit 1 or 2. Month length is not
    /// checked here.
    /// </summary>
    private static bool HaneGecerli(StringBuilder haneler, int d) => haneler.Length switch
    {
        0 => d <= 3,
        1 => haneler[0] switch
        {
            '0' => d >= 1,
            '3' => d <= 1,
            _ => true,
        },
        2 => d <= 1,
        3 => haneler[2] switch
        {
            '0' => d >= 1,
            '1' => d <= 2,
            _ => false,
        },
        4 => d is 1 or 2,
        >= TamHaneSayisi => false,
        _ => true,
    };
}
