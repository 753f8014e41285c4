/*
 * Maps a report period to a label and to an inclusive pair of ISO day strings. The bugun parameter
 * lets a caller fix the day for repeatable results.
 */
using MineDor.Core.Zaman;

namespace MineDor.Core.Patron;

/// <summary>
/// Karşılaştırma ve kırılım raporlarının ortak dönemi.
/// </summary>
public static class RaporDonemleri
{
    private const string Iso = "yyyy-MM-dd";

    public static string Etiket(this RaporDonemi donem) => donem switch
    {
        RaporDonemi.GecenAy => "Geçen ay",
        RaporDonemi.Son3Ay => "Son 3 ay",
        RaporDonemi.BuYil => "Bu yıl",
        _ => "Bu ay"
    };

    public static DateOnly Bugun() => TrZaman.Bugun();

    /// <summary>Dönemin [ilk, son] günleri; "bugün" verilmezse Türkiye saatine göre bugün alınır.</summary>
    public static (string Bas, string Bit) Aralik(RaporDonemi donem, DateOnly? bugun = null)
    {
        var gun = bugun ?? Bugun();
        // Son3Ay moves two months back and then to day 1, so it spans the current month and the
        // two before it. The default arm, labelled "Bu ay", starts on the current month's first
        // day.
        return donem switch
        {
            RaporDonemi.GecenAy => GecenAy(gun),
            RaporDonemi.Son3Ay => (Gun(gun.AddMonths(-2).AddDays(1 - gun.AddMonths(-2).Day)), Gun(gun)),
            RaporDonemi.BuYil => (Gun(new DateOnly(gun.Year, 1, 1)), Gun(gun)),
            _ => (Gun(new DateOnly(gun.Year, gun.Month, 1)), Gun(gun))
        };
    }

    private static (string, string) GecenAy(DateOnly gun)
    {
        var otekiAy = gun.AddMonths(-1);
        // Gün sabiti değil, o ayın gerçek son günü.
        var bas = new DateOnly(otekiAy.Year, otekiAy.Month, 1);
        // The end day comes from DaysInMonth, so February in a leap year is covered.
        var bit = new DateOnly(otekiAy.Year, otekiAy.Month, System.DateTime.DaysInMonth(otekiAy.Year, otekiAy.Month));
        return (Gun(bas), Gun(bit));
    }

    /// <summary>
    /// Invariant culture keeps the digits fixed, so these strings compare and sort as ISO.
    /// </summary>
    public static string Gun(DateOnly gun) => gun.ToString(Iso, System.Globalization.CultureInfo.InvariantCulture);
}
