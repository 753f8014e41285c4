/*
 * Computes a cost-plus unit sale price rounded to cents, returning null when cost is unknown or
 * the markup is negative.
 */
using System;

namespace MineDor.Core.Fiyatlama;

public static class MaliyetUstuFiyat
{
    public static decimal? BirimFiyat(decimal birimMaliyet, decimal karYuzde)
    {
        if (birimMaliyet <= 0m || karYuzde < 0m)
            return null;
        // Example: a cost of 10 with a 25 percent markup gives 10 × 1.25 = 12.50.
        var satis = Math.Round(birimMaliyet * (1m + karYuzde / 100m), 2, MidpointRounding.AwayFromZero);
        return satis > 0m ? satis : null;
    }
}
