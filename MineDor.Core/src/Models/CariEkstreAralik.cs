using System;

namespace MineDor.Core.Models;

/// <summary>
/// Cari ekstresinin yıl aralığı filtresi: aralığın ilk hareketini bulur, öncesinden
/// devreden bakiyeyi hesaplar ve aralığın başına eklenen "Devreden" satırını üretir.
/// </summary>
public static class CariEkstreAralik
{
    /// <summary>Hareketin yılı (<c>FormatlanmisTarih</c>'ten). Sayıya çevrilemezse null.</summary>
    public static int? Yil(CariHareket h)
    {
        string[] parcalar = h.FormatlanmisTarih.Split('.');
        // Expects a day.month.year text, e.g. "05.03.2024" gives 2024; fewer than three parts or a
        // non-numeric year gives null.
        return parcalar.Length >= 3 && int.TryParse(parcalar[2], out int y) ? y : null;
    }

    /// <summary>
    /// Yılı başlangıç yılına eşit ya da sonraki ilk hareketin konumu; böyle bir
    /// hareket yoksa -1.
    /// </summary>
    public static int IlkIndex(System.Collections.Generic.IReadOnlyList<CariHareket> kronolojik, int baslangicYili)
    {
        for (int i = 0; i < kronolojik.Count; i++)
        {
            var y = Yil(kronolojik[i]);
            // Moves with an unreadable year are skipped rather than stopping the search, so the
            // list is assumed to be in time order.
            if (y.HasValue && y.Value >= baslangicYili)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// İlk eşleşen hareketin Bakiye'sinden çıkarılarak o hareketin öncesindeki bakiyeyi
    /// bulur (Bakiye'si yoksa 0); eşleşen yoksa son hareketin bakiyesi, o da yoksa 0.
    /// </summary>
    public static decimal Devir(System.Collections.Generic.IReadOnlyList<CariHareket> kronolojik, int ilkIndex)
    {
        if (ilkIndex < 0)
        {
            // No move reaches the start year, so everything lies before the range and the last
            // balance carries over whole.
            return kronolojik.Count > 0 ? (kronolojik[^1].Bakiye ?? 0m) : 0m;
        }

        var ilk = kronolojik[ilkIndex];
        // Undoes the first move's own effect to get the balance before it, e.g. Bakiye 500, Borc
        // 200, Alacak 50 gives 500 - 200 + 50 = 350.
        return ilk.Bakiye.HasValue ? ilk.Bakiye.Value - ilk.Borc + ilk.Alacak : 0m;
    }

    /// <summary>
    /// Seçilen aralığın en başına eklenen, açılış bakiyesini taşıyan satır.
    /// </summary>
    public static CariHareket DevirSatiri(int baslangicYili, decimal devir) => new(
        FaturaGuid: null,
        FormatlanmisTarih: $"01.01.{baslangicYili}",
        EvrakTip: CariHareket.DevirEvrakTip,
        Seri: null,
        Sira: 0,
        BelgeNo: null,
        Aciklama: "Devreden",
        Cinsi: null,
        Meblag: Math.Abs(devir),
        Tip: devir > 0 ? 1 : 0,
        Bakiye: devir,
        IsBorc: devir > 0,
        HamBorc: null,
        HamAlacak: null,
        EBelgeGonderildi: null);
}
