/*
 * Turns raw pricing values into display text for tr-TR: money and plain numbers, labels for status
 * and queue codes, and ISO timestamps cut into day-first strings by splitting the text rather than
 * parsing dates. All members are stateless, and IsoGunSaat builds on IsoGun.
 */
using System.Globalization;

namespace MineDor.Api.Client.Dtos;

internal static class FiyatlamaGosterim
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// The tr-TR N2 format uses dot thousands and comma decimals, so 1234.5 becomes "₺1.234,50".
    /// </summary>
    public static string Tl(decimal v) => "₺" + v.ToString("N2", Tr);

    /// <summary>
    /// Rounds to at most two decimals and drops trailing zeros, so 2.50 becomes "2,5".
    /// </summary>
    public static string Sayi(decimal v) => v.ToString("0.##", Tr);

    /// <summary>
    /// FIYAT_BEKLIYOR and FIYATLANDI share one label; unknown codes pass through as they are and
    /// null yields an empty string.
    /// </summary>
    public static string DurumEtiket(string durum) => durum switch
    {
        "FIYAT_BEKLIYOR" => "Bekliyor",
        "FIYATLANDI" => "Bekliyor",
        "ONAYLANDI" => "Yazım bekliyor",
        "GONDERILDI" => "Onaylandı",
        _ => durum ?? string.Empty,
    };

    /// <summary>Kuyruk: sırada N / gönderiliyor / belirsiz / hata.</summary>
    public static string? KuyrukRozeti(string? durum, int? sira) => durum switch
    {
        "SIRADA" when sira is { } n => $"{n}. Sırada",
        "SIRADA" => "Sırada",
        "GONDERILIYOR" => "Gönderiliyor…",
        "HATA" => "Gönderilemedi",
        "BELIRSIZ" => "Belirsiz",
        _ => null,
    };

    /// <summary>ISO `yyyy-MM-dd[THH:MM...]` → `dd.MM.yyyy`.</summary>
    public static string IsoGun(string? iso)
    {
        if (string.IsNullOrWhiteSpace(iso))
            return string.Empty;
        // Only the part before 'T' is split on '-'; no part is checked to be numeric, and only day
        // and month are padded, so a day of "5" becomes "05".
        var parcalar = iso.Split('T')[0].Split('-');
        if (parcalar.Length != 3)
            return string.Empty;
        return $"{parcalar[2].PadLeft(2, '0')}.{parcalar[1].PadLeft(2, '0')}.{parcalar[0]}";
    }

    /// <summary>ISO `yyyy-MM-dd[THH:MM:ss]` → `dd.MM.yyyy HH:mm` (saat varsa).</summary>
    public static string IsoGunSaat(string? iso)
    {
        if (string.IsNullOrWhiteSpace(iso))
            return string.Empty;
        var tarih = IsoGun(iso);
        if (tarih.Length == 0)
            return string.Empty;
        var parcalar = iso.Split('T');
        // The time part needs at least five characters (HH:mm), otherwise only the date is
        // returned.
        if (parcalar.Length <= 1 || parcalar[1].Length < 5)
            return tarih;
        // Two spaces separate date and time.
        return $"{tarih}  {parcalar[1][..5]}";
    }
}
