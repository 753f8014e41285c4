/*
 * Groups pricing records by the date part of their timestamp, totals each day and lists days
 * newest first. Days are open by override or from the latest Saturday on; a header in a flat list
 * expands by inserting its records after it and collapses by removing the records that follow.
 */
using System.Globalization;

namespace MineDor.Api.Client.Dtos;

public sealed record FiyatlamaGunOzeti(
    string GunAnahtari,
    IReadOnlyList<FiyatlamaListeDto> Kayitlar,
    decimal ToplamTutar);

public static class FiyatlamaArsiv
{
    public static string GunAnahtari(string? tarih)
        => tarih?.Split('T')[0].Trim() ?? string.Empty;

    public static string AcikPencereBaslangici(DateTime bugun)
    {
        // Counts days back to the latest Saturday: a Wednesday gives (3-6+7)%7 = 4, and a Saturday
        // gives 0.
        int gerigeGit = (((int)bugun.DayOfWeek - (int)DayOfWeek.Saturday) + 7) % 7;
        return bugun.Date.AddDays(-gerigeGit).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    public static bool GunAcikMi(
        string gunAnahtari,
        string pencereBaslangici,
        IReadOnlyDictionary<string, bool>? gunOverride = null)
    {
        if (gunOverride is not null && gunOverride.TryGetValue(gunAnahtari, out bool ozel))
            return ozel;

        // Ordinal comparison follows date order because both keys are yyyy-MM-dd strings; an empty
        // key or empty window start counts as closed.
        return gunAnahtari.Length > 0 &&
               pencereBaslangici.Length > 0 &&
               string.CompareOrdinal(gunAnahtari, pencereBaslangici) >= 0;
    }

    public static IReadOnlyList<FiyatlamaGunOzeti> GunlereAyir(
        IEnumerable<FiyatlamaListeDto> kagitlar)
        => kagitlar
            .GroupBy(k => GunAnahtari(k.Tarih))
            .Select(g =>
            {
                var liste = g.ToList();
                return new FiyatlamaGunOzeti(
                    g.Key,
                    liste,
                    liste.Sum(k => k.ToplamTutar));
            })
            .OrderByDescending(g => g.GunAnahtari, StringComparer.Ordinal)
            .ToList();

    public static bool AkordeonAc(
        IList<object> liste,
        object baslik,
        IReadOnlyList<FiyatlamaListeDto> kayitlar)
    {
        int index = liste.IndexOf(baslik);
        if (index < 0)
            return false;

        for (int i = 0; i < kayitlar.Count; i++)
            liste.Insert(index + 1 + i, kayitlar[i]);

        return true;
    }

    public static int AkordeonKapat(IList<object> liste, object baslik)
    {
        int index = liste.IndexOf(baslik);
        if (index < 0)
            return 0;

        int kaldirilan = 0;
        // Removal stops at the first item that is not a record, such as the next header, or at the
        // end of the list.
        while (index + 1 < liste.Count && liste[index + 1] is FiyatlamaListeDto)
        {
            liste.RemoveAt(index + 1);
            kaldirilan++;
        }

        return kaldirilan;
    }
}
