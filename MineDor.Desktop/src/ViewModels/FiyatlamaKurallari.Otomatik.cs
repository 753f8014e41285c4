using System.Text.RegularExpressions;
using MineDor.Core.Fiyatlama;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Fiyatlama sayfası otomatik fiyatlama kuralları. WinUI'ye bağlı olmadan
/// test edilebilmesi için FiyatlamaViewModel'den ayrı tutuluyor. Brüt yazımı
/// FiyatlamaSatirGirdi'nin kendi yollarıyla (BaglantiUygula/MarkaIskontoYaz/
/// LavaboFiyatiYaz) yapılır.
/// </summary>
public static class FiyatlamaKurallari
{
    /// <summary>Tam sayıları ondalıksız, diğerlerini en çok dört ondalıkla
    /// TR gösterim biçiminde yazar.</summary>
    public static string TrToText(decimal v)
    {
        var r = Math.Round(v, 4, MidpointRounding.AwayFromZero);
        // Whole values print through long with invariant culture, so 12.00004 rounds to 12 and
        // prints as "12" with no grouping separator; others keep up to four decimals with a comma,
        // e.g. 1.23456 gives "1,2346".
        return r % 1 == 0 && r == Math.Truncate(r)
            ? ((long)r).ToString(System.Globalization.CultureInfo.InvariantCulture)
            : r.ToString("0.####", Tr);
    }

    private static readonly System.Globalization.CultureInfo Tr =
        System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// “Bağlantı” alanındaki bir şart satırı: “STOK_ÖN_EKİ LİSTE %iskonto1+iskonto2+iskonto3”.
    /// Liste token'ı bir rakamla başlar; İskonto 2 ve 3 isteğe bağlıdır.
    /// </summary>
    private static readonly Regex BaglantiDesen = new(
        @"^(.+?)\s+(\d\S*)\s+%\s*(\d{1,3}(?:[.,]\d+)?)(?:\s*\+\s*(\d{1,3}(?:[.,]\d+)?))?(?:\s*\+\s*(\d{1,3}(?:[.,]\d+)?))?$",
        RegexOptions.Compiled);

    public static BaglantiSarti? BaglantiSartiParse(string satir)
    {
        if (string.IsNullOrWhiteSpace(satir))
        {
            return null;
        }

        var m = BaglantiDesen.Match(satir.Trim());
        if (!m.Success)
        {
            return null;
        }

        var onEk = m.Groups[1].Value.Trim();
        var liste = m.Groups[2].Value;
        var isk1 = TeklifOlusturViewModel.TeklifParse(m.Groups[3].Value);
        var isk2 = m.Groups[4].Success && m.Groups[4].Value.Length > 0
            ? TeklifOlusturViewModel.TeklifParse(m.Groups[4].Value)
            : 0m;
        var isk3 = m.Groups[5].Success && m.Groups[5].Value.Length > 0
            ? TeklifOlusturViewModel.TeklifParse(m.Groups[5].Value)
            : 0m;
        // The first discount must be above zero and each discount at most 100; the second and
        // third may be zero because an absent group parses as 0.
        if (onEk.Length == 0 || isk1 <= 0m || isk1 > 100m || isk2 > 100m || isk3 > 100m)
        {
            return null;
        }

        return new BaglantiSarti(onEk, liste, isk1, isk2, isk3);
    }

    /// <summary>
    /// Aynı markanın farklı yazılışları (Turkuaz = Cerastyle). Bağlantı
    /// şartının stok ismi ön ekleri ve marka gruplaması bunları tek marka sayar.
    /// </summary>
    private static readonly IReadOnlyList<HashSet<string>> MarkaEsAnlamlilar =
    [
        new(StringComparer.Ordinal) { "turkuaz", "cerastyle" },
    ];

    public static IReadOnlyCollection<string> MarkaEsPrefiksler(string onEk)
    {
        var grup = MarkaEsAnlamlilar.FirstOrDefault(g => g.Any(s => onEk.StartsWith(s, StringComparison.Ordinal)));
        // The prefix itself is always included, so a prefix longer than the synonym it starts with
        // still matches its own stock names.
        return grup is null ? [onEk] : new HashSet<string>(grup, StringComparer.Ordinal) { onEk };
    }

    /// <summary>
    /// Lavabo set kuralının uygulandığı satır indeksleri (stok ismi, miktar
    /// ve siparişten gelip gelmediğine göre LavaboSetKurali belirler).
    /// </summary>
    public static HashSet<int> LavaboSetIndeksleri(IList<FiyatlamaSatirGirdi> satirlar) =>
        LavaboSetKurali.SetIndeksleri(satirlar
            .Select(s => new LavaboSetKurali.LavaboSetSatir(s.StokIsim, s.Miktar, s.Siparisten))
            .ToList());

    /// <summary>
    /// Set kuralına giren ve birim fiyatı zaten "0,10" olan satırlar; diğer
    /// otomatik yazımlar bu satırlara dokunmaz.
    /// </summary>
    public static HashSet<int> KorunanLavaboIndeksleri(IList<FiyatlamaSatirGirdi> satirlar)
    {
        var korunan = new HashSet<int>();
        foreach (var i in LavaboSetIndeksleri(satirlar))
        {
            // A row counts as protected only when its price text is exactly "0,10", the text the
            // sink price write leaves, so any other formatting of the same amount is not
            // protected.
            if (satirlar[i].BirimFiyatText == "0,10")
            {
                korunan.Add(i);
            }
        }

        return korunan;
    }

    /// <summary>
    /// Satır için Bağlantı şartının hedef fiyat listesini seçer; bulunamazsa null.
    /// </summary>
    public static StokFiyatListe? BaglantiHedefListe(FiyatlamaSatirGirdi s, IReadOnlyCollection<string> esPrefiksler, string token, bool insertKurali, string insertHedef, IReadOnlyList<StokFiyatListe> listeler) =>
        BaglantiListeSecici.Sec(s.StokIsim, esPrefiksler, token, insertKurali, insertHedef, listeler);

    /// <summary>
    /// Satıra uyan Bağlantı şartlarından insert olmayanı tercih eder; yoksa
    /// ilk uyan şartı ve çözülen listeyi döndürür.
    /// </summary>
    public static (BaglantiSarti Sart, StokFiyatListe Liste)? BaglantiEnUygunSart(FiyatlamaSatirGirdi s, IReadOnlyList<BaglantiSarti> sartlar, IReadOnlyList<StokFiyatListe> listeler)
    {
        var adaylar = new List<(BaglantiSarti Sart, StokFiyatListe Liste, bool InsertKurali)>();
        foreach (var sart in sartlar)
        {
            var onEk = TurkceArama.Normalize(sart.StokOnEk);
            var token = TurkceArama.Normalize(sart.ListeToken);
            // A condition whose stock prefix normalizes to "insert" targets the "insert <token>"
            // list instead of a brand prefix; such conditions lose to any brand condition that
            // also resolves a list.
            var insertKurali = onEk == "insert";
            var liste = BaglantiHedefListe(s, MarkaEsPrefiksler(onEk), token, insertKurali,
                "insert " + token, listeler);
            if (liste is not null)
            {
                adaylar.Add((sart, liste, insertKurali));
            }
        }

        if (adaylar.Count == 0)
        {
            return null;
        }

        // FirstOrDefault on a tuple list yields default with a null Liste when every candidate is
        // an insert rule, which is what the null check below detects.
        var (enUygunSart, enUygunListe, _) = adaylar.FirstOrDefault(c => !c.InsertKurali);
        if (enUygunListe is null)
        {
            (enUygunSart, enUygunListe, _) = adaylar[0];
        }

        return (enUygunSart, enUygunListe);
    }

    #pragma warning disable MA0048
    /// <summary>Bağlantı otomatik yazımının sonucu: işlenen satırların guid'leri
    /// ve fiyat yazılan satır sayısı.</summary>
    public sealed record BaglantiOtomatikSonuc(IReadOnlyList<string> Bitenler, int Uygulanan);
    #pragma warning restore MA0048

    /// <summary>
    /// Bekleyen satırlardan teklif uyarısı olan ve korunmayanlara, fiyat
    /// listesi bulunuyorsa en uygun Bağlantı şartının liste brüt fiyatını ve
    /// iskontolarını yazar. Uyarısız ya da korunan satırlar değiştirilmeden
    /// biten sayılır; fiyat listesi olmayan satırlar bekler.
    /// </summary>
    public static BaglantiOtomatikSonuc BaglantiOtomatikYaz(IList<FiyatlamaSatirGirdi> satirlar, IReadOnlyList<BaglantiSarti> sartlar, IReadOnlyDictionary<string, IReadOnlyList<StokFiyatListe>> fiyatListeleri, IReadOnlySet<string> bekleyen)
    {
        var korunan = KorunanLavaboIndeksleri(satirlar);
        var biten = new List<string>();
        var uygulanan = 0;
        for (var i = 0; i < satirlar.Count; i++)
        {
            var s = satirlar[i];
            if (!bekleyen.Contains(s.SthGuid))
            {
                continue;
            }

            // A pending row is finished unless it is a warned, unprotected row without a price
            // list for its stock code; that one stays pending and is retried once lists arrive.
            if (s.TeklifUyari && !korunan.Contains(i))
            {
                if (fiyatListeleri.TryGetValue(s.StokKod, out var listeler))
                {
                    var tespit = BaglantiEnUygunSart(s, sartlar, listeler);
                    // The row is finished once its price lists were available, even when no
                    // condition matched, so it is not tried again.
                    biten.Add(s.SthGuid);
                    if (tespit is { } sol)
                    {
                        uygulanan++;
                        s.BaglantiUygula(sol.Liste.BrutFiyat, sol.Sart.Iskonto1, sol.Sart.Iskonto2, sol.Sart.Iskonto3, FiyatlamaOtomatikKaynak.Baglanti);
                    }
                }

                continue;
            }

            biten.Add(s.SthGuid);
        }

        return new BaglantiOtomatikSonuc(biten, uygulanan);
    }

    private static string MarkaAnahtari(string stokIsim)
    {
        var ilk = TurkceArama.Normalize(stokIsim.Trim().Split(' ', 2)[0]);
        var grup = MarkaEsAnlamlilar.FirstOrDefault(g => g.Contains(ilk));
        // The group key is the ordinally smallest spelling in the synonym set, so every spelling
        // of the brand lands in one group regardless of which appears first.
        return grup is null ? ilk : grup.OrderBy(x => x, StringComparer.Ordinal).First();
    }

    /// <summary>
    /// Stok isimlerinin ilk kelimesine göre (eşanlamlı markalar birleştirilerek)
    /// en az iki satırı olan markaları toplu iskonto grubu olarak döndürür.
    /// </summary>
    public static IReadOnlyList<FiyatlamaIskontoGrubu> TopluIskontoGruplari(IEnumerable<string> stokIsimleri) =>
        stokIsimleri
            .Select(i => i?.Trim().Split(' ', 2)[0] ?? string.Empty)
            .Where(p => p.Length > 0)
            .GroupBy(MarkaAnahtari, StringComparer.Ordinal)
            .Where(g => g.Count() >= 2)
            .Select(g =>
            {
                // Labels are deduplicated by normalized spelling but keep the first raw spelling
                // seen, and the count includes duplicates, so "Turkuaz" twice and "Cerastyle" once
                // give two labels and count 3.
                var etiketler = g.DistinctBy(TurkceArama.Normalize, StringComparer.Ordinal).ToList();
                return new FiyatlamaIskontoGrubu(string.Join(" / ", etiketler), etiketler, g.Count());
            })
            .ToList();

    public readonly record struct IskontoZinciri(decimal Isk1, decimal Isk2, decimal Isk3)
    {
        public bool EsitMi(FiyatlamaSatirGirdi s) =>
            Math.Abs(s.Isk1 - Isk1) < 0.005m
            && Math.Abs(s.Isk2 - Isk2) < 0.005m
            && Math.Abs(s.Isk3 - Isk3) < 0.005m;
    }

    private static IskontoZinciri? TekIskontoZinciri(IReadOnlyList<FiyatlamaSatirGirdi> satirlar)
    {
        // The caller only passes non-empty groups; the first row defines the chain, and a first
        // discount of zero means the group has no chain to spread.
        var nokta = new IskontoZinciri(satirlar[0].Isk1, satirlar[0].Isk2, satirlar[0].Isk3);
        if (nokta.Isk1 <= 0m)
        {
            return null;
        }

        // Any row deviating from the first one discards the whole brand, so only a unanimous chain
        // is copied.
        return !satirlar.All(nokta.EsitMi) ? null : nokta;
    }

    private readonly record struct MarkaHedefi(IskontoZinciri Zincir, int? ListeNo);

    /// <summary>
    /// Siparişten gelen, korunmayan satırları markaya göre gruplar; grupta tek
    /// bir iskonto zinciri varsa aynı markanın teklif uyarılı, elle
    /// düzenlenmemiş satırlarına o zinciri ve (bulunursa) ortak liste
    /// numarasının brüt fiyatını yazar. Değişen satır sayısını döndürür.
    /// </summary>
    public static int MarkaIskontoHizala(IList<FiyatlamaSatirGirdi> satirlar, IReadOnlyDictionary<string, IReadOnlyList<StokFiyatListe>> fiyatListeleri)
    {
        var korunan = KorunanLavaboIndeksleri(satirlar);
        var hedefler = new Dictionary<string, MarkaHedefi>(StringComparer.Ordinal);
        foreach (var grup in satirlar
                     .Select((s, i) => (s, i))
                     .Where(x => x.s.Siparisten && !string.IsNullOrWhiteSpace(x.s.StokIsim) && !korunan.Contains(x.i))
                     .GroupBy(x => MarkaAnahtari(x.s.StokIsim)))
        {
            var satirlarInGrubu = grup.Select(x => x.s).ToList();
            var zincir = TekIskontoZinciri(satirlarInGrubu);
            if (zincir is null)
            {
                continue;
            }

            var teklifliler = satirlarInGrubu
                .Select(t => new MarkaListeHizalamasi.TeklifliSatir(t.BirimFiyat, fiyatListeleri.GetValueOrDefault(t.StokKod)))
                .ToList();
            var uygunNo = MarkaListeHizalamasi.OrtakListeNo(teklifliler);
            hedefler[grup.Key] = new MarkaHedefi(zincir.Value, uygunNo);
        }

        if (hedefler.Count == 0)
        {
            return 0;
        }

        var sayac = 0;
        for (var i = 0; i < satirlar.Count; i++)
        {
            var s = satirlar[i];
            // Only warned, unedited rows that already carry a first discount are realigned;
            // protected sink rows and manual edits keep their values.
            if (korunan.Contains(i) || s.ElleDuzenlendi || !s.TeklifUyari || s.Isk1 <= 0m)
            {
                continue;
            }

            if (!hedefler.TryGetValue(MarkaAnahtari(s.StokIsim), out var hedef))
            {
                continue;
            }

            var listeyiInan = hedef.ListeNo is { } n
                ? MarkaListeHizalamasi.HedefBrutFiyat(n, fiyatListeleri.TryGetValue(s.StokKod, out var listeler) ? listeler : null)
                : null;
            // A target gross equal to the current one is dropped so an unchanged price alone does
            // not count as a change.
            if (listeyiInan is { } h && s.BrutFiyatAyni(h))
            {
                listeyiInan = null;
            }

            // A row is written and counted only when its chain differs or a new gross price
            // applies.
            if (!hedef.Zincir.EsitMi(s) || listeyiInan is not null)
            {
                sayac++;
                s.MarkaIskontoYaz(hedef.Zincir.Isk1, hedef.Zincir.Isk2, hedef.Zincir.Isk3, listeyiInan);
            }
        }

        return sayac;
    }

    /// <summary>
    /// Set kuralına giren satırlara lavabo fiyatını yazar ve fiyatı ya da
    /// iskontosu değişen satır sayısını döndürür. uygula=false ise yalnızca
    /// zaten lavabo fiyatında olan satırları Lavabo kaynağı olarak işaretler.
    /// </summary>
    public static int LavaboOtomatikFiyat(IList<FiyatlamaSatirGirdi> satirlar, bool uygula = true)
    {
        var lavaboIndeksleri = LavaboSetIndeksleri(satirlar);
        if (lavaboIndeksleri.Count == 0)
        {
            return 0;
        }

        var sayac = 0;
        foreach (var i in lavaboIndeksleri)
        {
            var s = satirlar[i];
            // The change flag is computed before writing so the count reflects rows whose price or
            // any discount actually differed.
            var degisti = s.BirimFiyatText != "0,10" || s.Isk1 > 0m || s.Isk2 > 0m || s.Isk3 > 0m;
            if (!uygula)
            {
                // In marking-only mode rows not yet at the sink price are left untouched, not even
                // relabelled.
                if (!degisti)
                {
                    s.Otomatik = FiyatlamaOtomatikKaynak.Lavabo;
                }

                continue;
            }

            s.LavaboFiyatiYaz();
            if (degisti)
            {
                sayac++;
            }
        }

        return sayac;
    }
}
