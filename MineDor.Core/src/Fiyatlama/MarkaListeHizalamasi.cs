/*
 * Finds the one list number that all matching lines agree on, then reads that list's gross price
 * from a stock's lists.
 */
using System.Collections.Generic;
using System.Linq;
using MineDor.Core.Models;

namespace MineDor.Core.Fiyatlama;

public static class MarkaListeHizalamasi
{
    public readonly record struct TeklifliSatir(decimal BirimFiyat, IReadOnlyList<StokFiyatListe> Listeler);

    public static int? OrtakListeNo(IReadOnlyList<TeklifliSatir> teklifliler)
    {
        int? donus = null;
        foreach (var teklifli in teklifliler)
        {
            // A line with no lists makes the whole result null, even if other lines already
            // matched.
            if (teklifli.Listeler is null) return null;

            int? eslesen = StokFiyatListe.Eslesen(teklifli.Listeler, teklifli.BirimFiyat)?.ListeNo;
            // Lines whose price matches no list are skipped, but two different list numbers make
            // the result null.
            if (eslesen is null) continue;

            if (donus is null) donus = eslesen;
            else if (donus != eslesen) return null;
        }
        return donus;
    }

    public static decimal? HedefBrutFiyat(int listeNo, IReadOnlyList<StokFiyatListe> listeler)
    {
        if (listeler is null) return null;

        // Liste 1 ("SATIS 1") veya 0 şüphelidir ve üstüne yazmamalı.
        if (listeNo <= 1 || listeNo >= 1000) return null;

        // Only entries with currency type 0 are read; a missing entry falls back to 0 and
        // therefore yields null.
        var brut = listeler.FirstOrDefault(x => x.ListeNo == listeNo && x.DovizCinsi == 0)?.BrutFiyat ?? 0m;
        return brut > 0m ? brut : null;
    }
}
