namespace MineDor.Core.Util;

using System;
using System.Collections.Generic;

/// <summary>
/// Pazartesi-başlangıçlı, DateOnly tabanlı takvim ızgarası matematiği ve
/// seçilebilirlik kuralları; görsel katmandan bağımsız, zaman diliminden bağımsız.
/// </summary>
public static class TakvimIzgarasi
{
    /// <summary>Varsayılan görünen hafta sayısı.</summary>
    public const int VarsayilanGorunenHafta = 5;

    /// <summary>
    /// Used only when no earliest date is given.
    /// </summary>
    public const int VarsayilanHaftaSayisi = 18;

    /// <summary>
    /// En erken günün haftasının pazartesisinden bugünün haftasına kadar tam haftalar;
    /// her biri pazartesi→pazar 7 gün. En erken gün verilmemişse bugünün haftası dahil
    /// <paramref name="haftaSayisi"/> hafta döner.
    /// </summary>
    public static IReadOnlyList<IReadOnlyList<DateOnly>> Haftalar(
        DateOnly bugun,
        DateOnly? enErken = null,
        int haftaSayisi = VarsayilanHaftaSayisi)
    {
        DateOnly bugunHaftasi = HaftaBasi(bugun);
        // Fewer than one week is raised to one; 18 weeks start 17 Mondays before this week's.
        DateOnly ilkHafta = enErken is { } c ? HaftaBasi(c) : bugunHaftasi.AddDays(-7 * (Math.Max(haftaSayisi, 1) - 1));
        // Whole weeks between Mondays; an earliest date after today still gives a single row.
        int sayi = Math.Max(1, (bugunHaftasi.DayNumber - ilkHafta.DayNumber) / 7 + 1);

        var satirlar = new List<IReadOnlyList<DateOnly>>(sayi);
        for (int i = 0; i < sayi; i++)
        {
            var satir = new DateOnly[7];
            DateOnly basi = ilkHafta.AddDays(7 * i);
            for (int g = 0; g < 7; g++)
                satir[g] = basi.AddDays(g);
            satirlar.Add(satir);
        }

        return satirlar;
    }

    /// <summary>Tarihin (Pazartesi-başlangıçlı) haftasının pazartesisi.</summary>
    public static DateOnly HaftaBasi(DateOnly gun)
    {
        // DayOfWeek has Sunday as 0; shifting by 6 mod 7 makes Monday 0 and Sunday 6.
        int ofset = ((int)gun.DayOfWeek + 6) % 7; // Pazartesi = 0 … Pazar = 6
        return gun.AddDays(-ofset);
    }

    /// <summary>
    /// Seçilebilirlik: bugünden sonrası kapalı; en erken gün verilmişse ondan öncesi de kapalı.
    /// </summary>
    public static bool Secilebilir(DateOnly gun, DateOnly bugun, DateOnly? enErken) =>
        gun <= bugun && (enErken is not { } en || gun >= en);
}

/// <summary>
/// Şirket kasa tarih penceresinin kuralı: pencerenin yalnız alt sınırı vardır, üst sınır bugündür.
/// </summary>
public static class KasaTarihPenceresi
{
    /// <summary>Pencerenin en eski tarihi: bugünün ayının 1'inden bir ay öncesi.</summary>
    public static DateOnly AltSinir(DateOnly bugun)
        => new DateOnly(bugun.Year, bugun.Month, 1).AddMonths(-1);
}
