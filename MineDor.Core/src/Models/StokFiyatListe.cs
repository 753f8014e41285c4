using System.Globalization;
using System.Linq;

namespace MineDor.Core.Models;

/// Tek bir fiyat listesinin bilgisi — fiyatlar.liste_no uzerinden.
public sealed record StokFiyatListe(
    int ListeNo,
    string ListeAdi,
    decimal BrutFiyat,
    string IskontoKodu,
    IReadOnlyList<decimal> IskontoOranlari,
    int DovizCinsi,
    string? GuncellemeTarihi)
{
    /// <summary>
    /// The bounds themselves are excluded: list 1 and list 1000 are never sales lists.
    /// </summary>
    public const int ListeSatis = 1;
    public const int ListeAlis = 1000;

    /// Liste adi "insert" ile basliyorsa true.
    public bool InsertMi => ListeAdi?.TrimStart().StartsWith("insert", StringComparison.OrdinalIgnoreCase) ?? false;

    /// Satis listeleri: ListeNo ListeSatis'ten buyuk ve ListeAlis'ten kucuk, yalniz TL
    /// (DovizCinsi 0) olanlar.
    public static IReadOnlyList<StokFiyatListe> TumSatis(IReadOnlyList<StokFiyatListe> hepsi) =>
        hepsi.Where(l => l.ListeNo > ListeSatis && l.ListeNo < ListeAlis && l.DovizCinsi == 0).ToList();

    /// TumSatis'ten once en fazla donemAdet tane insert-* olmayan liste, ardindan en
    /// fazla 3 tane insert-* liste.
    public static IReadOnlyList<StokFiyatListe> Secilebilir(IReadOnlyList<StokFiyatListe> hepsi, int donemAdet = 3)
    {
        var satisCanli = TumSatis(hepsi);
        // Input order decides which lists survive Take; non-insert lists always come before insert
        // lists in the result.
        return satisCanli.Where(l => !l.InsertMi).Take(donemAdet)
            .Concat(satisCanli.Where(l => l.InsertMi).Take(3))
            .ToList();
    }

    /// Liste adi bossa "Liste {ListeNo}".
    public string GosterimAdi => !string.IsNullOrWhiteSpace(ListeAdi)
        ? ListeAdi.Trim()
        : $"Liste {ListeNo}";

    /// tr-TR, 2 ondalik basamak.
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");
    public string GosterimFiyat => BrutFiyat.ToString("N2", Tr);

    /// `%20+%15+%10` gosterimi; sifirdan buyuk oran yoksa "-".
    public string GosterimIskonto
    {
        get
        {
            // A null rate list is treated as empty; zero and negative rates are dropped, so
            // all-zero rates display as "-".
            var parcalar = (IskontoOranlari ?? Array.Empty<decimal>())
                .Where(o => o > 0).Select(Yuzde).ToList();
            return parcalar.Count == 0 ? "-" : "%" + string.Join("+", parcalar);
        }
    }

    /// Tam sayilar ondaliksiz (15.00 -> "15"), digerleri tr-TR ile tek ondalik
    /// basamakla (12.50 -> "12,5").
    private static string Yuzde(decimal o) =>
        o == Math.Truncate(o)
            ? ((long)o).ToString(CultureInfo.InvariantCulture)
            : o.ToString("0.#", Tr);

    /// Brut fiyati kurus bazinda verilen fiyata esit olan satis listesini bulur;
    /// birden fazla aday varsa insert-* olmayan tercih edilir.
    public static StokFiyatListe? Eslesen(IReadOnlyList<StokFiyatListe> hepsi, decimal fiyat)
    {
        // A zero or negative amount never matches, so such an amount is never treated as a list's
        // gross price.
        if (fiyat <= 0m) return null;
        var adaylar = hepsi.Where(l => EslesmeAdayi(l, fiyat)).ToList();
        if (adaylar.Count == 0) return null;
        // Several lists can share a price; a non-insert list wins, otherwise the first candidate
        // in input order.
        return adaylar.FirstOrDefault(l => !l.InsertMi) ?? adaylar[0];
    }

    /// <summary>
    /// Uses the same sales-list rules as TumSatis (number between 1 and 1000, both excluded,
    /// currency 0), so a purchase or foreign-currency list never matches.
    /// </summary>
    private static bool EslesmeAdayi(StokFiyatListe l, decimal fiyat) =>
        l.ListeNo > ListeSatis && l.ListeNo < ListeAlis && l.DovizCinsi == 0 && Kurus(l.BrutFiyat) == Kurus(fiyat);

    /// <summary>
    /// Both sides are rounded to 2 places, halves away from zero, so 12.345 and 12.35 both become
    /// 12.35 and match.
    /// </summary>
    private static decimal Kurus(decimal v) => Math.Round(v, 2, MidpointRounding.AwayFromZero);
}
