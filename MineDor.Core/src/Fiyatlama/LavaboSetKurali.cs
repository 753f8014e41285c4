using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MineDor.Core.Models;

namespace MineDor.Core.Fiyatlama;

/// <summary>
/// Set dolaplarla birlikte satılan lavabo satırlarını ölçü ve miktar
/// eşleşmesine göre bulur.
/// </summary>
public static class LavaboSetKurali
{
    /// <summary>Set dolapların stok adı bu marka ile başlar.</summary>
    public const string SetDolapMarka = "adepto";
    /// <summary>
    /// A sink this many units larger than the cabinet size still pairs with it, for example a 60
    /// cabinet with a 65 sink.
    /// </summary>
    public const int LavaboOlcuTolerans = 5;

    /// <summary>İki ya da üç basamaklı tek bir ölçü.</summary>
    private static readonly Regex OlcuDeseni =
        new(@"(?<!\d)\d{2,3}(?!\d)", RegexOptions.Compiled);

    /// <summary>"60x45" gibi birden çok boyutlu ölçü; ilk boyut yakalanır.</summary>
    private static readonly Regex CiftOlcuDeseni =
        new(@"(?<!\d)(\d{2,3})(?:\s*[xX×*]\s*\d{2,3})+(?!\d)", RegexOptions.Compiled);

    /// <summary>Adında "lavabo" geçse de lavabo sayılmayan aksesuarlar.</summary>
    private static readonly string[] LavaboAksesuarlari =
        ["batarya", "sifon", "valf", "koruk", "korug", "gider", "tapa", "supap"];

    /// <summary>
    /// Stok adındaki ölçüler; çok boyutlu ölçülerden yalnız ilk boyut alınır.
    /// </summary>
    public static HashSet<int> Olculer(string isim)
    {
        // A null or empty name gives an empty set, so the row has no sizes to match.
        if (string.IsNullOrEmpty(isim))
            return new HashSet<int>();

        // "60x45" is first collapsed to "60" so that the depth 45 is not read as a separate size.
        var tekBoyutlu = CiftOlcuDeseni.Replace(isim, m => m.Groups[1].Value);
        return OlcuDeseni.Matches(tekBoyutlu)
            .Select(m => int.Parse(m.Value, CultureInfo.InvariantCulture))
            .ToHashSet();
    }

    /// <summary>Satır bir ayak aksesuarı mı.</summary>
    public static bool AyakAksesuariMi(string normalAd)
        => normalAd.Contains("ayak") || normalAd.Contains("ayag");

    /// <summary>Satır bir dolap mı.</summary>
    public static bool DolapMu(string normalAd)
        => normalAd.Contains("dolap") || normalAd.Contains("dolab");

    /// <summary>Satır bir lavabo mu; lavabosuz ürünler, ayaklar ve aksesuarlar hariç.</summary>
    public static bool LavaboMu(string normalAd)
        => normalAd.Contains("lavabo")
           && !normalAd.Contains("lavabosuz")
           && !AyakAksesuariMi(normalAd)
           && !LavaboAksesuarlari.Any(normalAd.Contains);

    /// <summary>
    /// <paramref name="satirlar"/> içinde set dolaplarla eşleşen, siparişten
    /// gelmeyen lavabo satırlarının indeksleri. Önce aynı ölçüde ve aynı toplam
    /// miktardaki lavabolar eşleştirilir; kalan lavabolar, dolap ölçüsünden
    /// <see cref="LavaboOlcuTolerans"/> kadar büyük ölçüde aynı toplam miktarla
    /// eşleşirse sete sayılır.
    /// </summary>
    public static HashSet<int> SetIndeksleri(IReadOnlyList<LavaboSetSatir> satirlar)
    {
        var sonuc = new HashSet<int>();
        // A match needs at least one cabinet and one sink, so fewer than two rows can never form a
        // set.
        if (satirlar.Count < 2)
            return sonuc;

        var dolapMiktarlari = new Dictionary<int, decimal>();
        var lavaboMiktarlari = new Dictionary<int, decimal>();
        var lavabolar = new List<(int Indeks, HashSet<int> Olculer, decimal Miktar)>();

        for (var i = 0; i < satirlar.Count; i++)
        {
            var satir = satirlar[i];
            // Matching runs on the normalized name, while Olculer reads the raw name; the digits
            // are taken from the raw text.
            var ad = TurkceArama.Normalize(satir.StokIsim);
            // Cabinet is checked first, so a name containing both "dolap" and "lavabo" counts only
            // as a cabinet.
            if (DolapMu(ad))
            {
                if (ad.StartsWith(SetDolapMarka, StringComparison.Ordinal) && !ad.Contains("lavabosuz"))
                {
                    foreach (var olcu in Olculer(satir.StokIsim))
                        MiktarEkle(dolapMiktarlari, olcu, satir.Miktar);
                }
            }
            else if (LavaboMu(ad) && !satir.Siparisten)
            {
                var olculer = Olculer(satir.StokIsim);
                // A sink with no size can never be matched, so it is kept out of the totals.
                if (olculer.Count == 0)
                    continue;

                // A sink with several sizes adds its quantity to each of them, so it can match
                // through any one of those sizes.
                lavabolar.Add((i, olculer, satir.Miktar));
                foreach (var olcu in olculer)
                    MiktarEkle(lavaboMiktarlari, olcu, satir.Miktar);
            }
        }

        if (lavabolar.Count == 0)
            return sonuc;

        // Aynı ölçüde, aynı toplam miktarla eşleşen ölçüler.
        var tamEslesen = new HashSet<int>();
        // Quantities are compared as totals per size, not row by row: two 60 cabinets of quantity
        // 1 match one 60 sink of quantity 2.
        foreach (var (olcu, miktar) in dolapMiktarlari)
        {
            if (miktar > 0 && lavaboMiktarlari.TryGetValue(olcu, out var lavaboMiktari) && miktar == lavaboMiktari)
                tamEslesen.Add(olcu);
        }

        foreach (var lavabo in lavabolar)
        {
            if (lavabo.Olculer.Overlaps(tamEslesen))
                sonuc.Add(lavabo.Indeks);
        }

        // The tolerance pass only sees sinks left over from the exact pass, so no sink is counted
        // twice.
        var kalanlar = lavabolar.Where(l => !sonuc.Contains(l.Indeks)).ToList();
        if (kalanlar.Count == 0)
            return sonuc;

        // Totals are rebuilt from the leftovers alone so that already matched sinks do not distort
        // the equality check.
        var kalanMiktarlari = new Dictionary<int, decimal>();
        foreach (var lavabo in kalanlar)
        {
            foreach (var olcu in lavabo.Olculer)
                MiktarEkle(kalanMiktarlari, olcu, lavabo.Miktar);
        }

        // Lavabonun dolaptan toleransla büyük olduğu eşleşmeler.
        foreach (var (olcu, miktar) in dolapMiktarlari)
        {
            // Sizes already fully matched are skipped so their cabinets are not used a second time
            // with the tolerance.
            if (miktar <= 0 || tamEslesen.Contains(olcu))
                continue;

            // Only the size exactly tolerance units larger is checked; smaller sinks or other
            // differences never match.
            var lavaboOlcusu = olcu + LavaboOlcuTolerans;
            if (!kalanMiktarlari.TryGetValue(lavaboOlcusu, out var kalanMiktari) || miktar != kalanMiktari)
                continue;

            foreach (var lavabo in kalanlar)
            {
                if (lavabo.Olculer.Contains(lavaboOlcusu))
                    sonuc.Add(lavabo.Indeks);
            }
        }

        return sonuc;

        static void MiktarEkle(Dictionary<int, decimal> kova, int olcu, decimal miktar)
            => kova[olcu] = kova.TryGetValue(olcu, out var mevcut) ? mevcut + miktar : miktar;
    }

    /// <summary>Kurala giren bir teklif satırı.</summary>
    public readonly record struct LavaboSetSatir(string StokIsim, decimal Miktar, bool Siparisten);
}
