/*
 * Computes an amount-weighted average due date for CekSenet records and counts the records flagged
 * TeslimBekliyor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MineDor.Core.Models;

public static class CekSenetOzetHesap
{
    public static DateOnly? OrtalamaVade(IEnumerable<CekSenet> kayitlar, DateOnly referans)
    {
        decimal toplam = 0m, ağırlık = 0m;
        foreach (var çekSenet in kayitlar)
        {
            if (çekSenet.Tutar <= 0m)
                continue;
            var vade = çekSenet.ParseTarih(CekSenetTarihTipi.Vade);
            if (vade is not { } v)
                continue;
            toplam += çekSenet.Tutar;
            // Each record weighs its amount times its days from referans, e.g. 100 due in 10 days
            // and 300 due in 2 days give (1000+600)/400 = 4 days.
            ağırlık += çekSenet.Tutar * (v.DayNumber - referans.DayNumber);
        }

        if (toplam <= 0m)
            return null;
        // Truncation drops the fraction toward zero, so an average of -2.5 days becomes -2.
        var gün = decimal.Truncate(ağırlık / toplam);
        return referans.AddDays((int)gün);
    }

    public static int TeslimBekleyen(IEnumerable<CekSenet> kayitlar) => kayitlar.Count(k => k.TeslimBekliyor);
}
