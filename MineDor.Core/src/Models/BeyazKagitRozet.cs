/*
 * Decides whether a badge should light up, using the current count, the last seen count, when it
 * was seen, and a daily 04:00 local-time reminder boundary.
 */
using MineDor.Core.Zaman;

namespace MineDor.Core.Models;

public static class BeyazKagitRozet
{
    public const int Gorulmedi = -1;
    public const int HatirlatmaSaati = 4;

    public static long HatirlatmaSiniri(long simdiMs)
    {
        var trSimdi = TrZaman.Yerel(DateTimeOffset.FromUnixTimeMilliseconds(simdiMs));
        // Before 04:00 the boundary is the previous day's 04:00; for example, at 02:30 it is
        // yesterday's 04:00.
        var arifeGun = trSimdi.TimeOfDay < TimeSpan.FromHours(HatirlatmaSaati)
            ? trSimdi.Date.AddDays(-1)
            : trSimdi.Date;
        var sinir = TrZaman.YerelAndan(arifeGun.AddHours(HatirlatmaSaati));
        return sinir.ToUnixTimeMilliseconds();
    }

    public static BeyazKagitRozetKarari Karar(int sayi, int gorulen, long gorulenAnMs, long simdiMs)
    {
        // A negative seen count (Gorulmedi) returns the current count as the threshold and
        // requests a timestamp, with the badge off.
        if (gorulen < 0)
            return new BeyazKagitRozetKarari(sayi, true, false);

        // A lower count resets the threshold to that count.
        var yeniEsik = sayi >= gorulen ? (int?)null : sayi;
        var yeniSayi = sayi > gorulen;
        var hatirlat = sayi > 0 && gorulenAnMs < HatirlatmaSiniri(simdiMs);
        return new BeyazKagitRozetKarari(yeniEsik, false, yeniSayi || hatirlat);
    }
}

public readonly record struct BeyazKagitRozetKarari(
    int? YeniEsik,
    bool AnDamgala,
    bool Yaniyor);
