/*
 * Groups payment items into a tree of OdemeGrubu nodes, either company then account or bank name
 * then company, and computes for each node a total, a count, an amount-weighted average due date
 * and a bar ratio. Grouping keys pass through Katla, so spellings that differ only in letter case
 * or spacing share a group. DokumSatirlari flattens the tree into display rows, following the
 * paths listed in an open set. AcKapat returns a new open set with one row toggled. Both methods
 * build the same slash-joined path strings, starting from YolKoku. The remaining helpers produce
 * the texts shown beside a group or under a list.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

// Ödeme tarafı için evrak dökümü: firma ya da banka bazlı kırılım, açılıp kapanan satırlar.
public static partial class PatronCekSenetDokumu
{
    /// <summary>
    /// Used as the label when an item has neither HesapAd nor HesapKod, which is also when the bank
    /// and account keys fold to an empty string.
    /// </summary>
    public const string BankasizEtiketi = "Banka hesabı yok";
    public const string Baslik = "Ödeme yükü";
    public const string Aciklama = "Satıra tıklayınca alt kırılım, en altta çekler açılır. Sağdaki tarih tutara göre ağırlıklı ortalama vadedir.";
    public const string VadeListesiBasligi = "Vade sırasıyla";

    /// <summary>
    /// Any value other than Banka, including an undefined enum value, gets the company label.
    /// </summary>
    public static string Etiket(this OdemeKirilimi kirilim) => kirilim == OdemeKirilimi.Banka ? "Banka bazlı" : "Firma bazlı";

    // Aynı ad farklı büyük/küçük harf ya da boşlukla yazılınca iki parti olmasın; sözcük sırası korunur
    private static string Katla(string? s) => string.Join(' ', (s ?? string.Empty).Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries)).ToUpper(PatronSayi.Tr);

    /// <summary>
    /// Takes a four-digit year and a one- or two-digit month and day, with an optional ignored tail
    /// after T or a space. For example, "2026-3-5T10:00" gives 2026, 3 and 5. A month such as 13
    /// still matches here and is rejected later by DateOnly.
    /// </summary>
    [GeneratedRegex(@"^([0-9]{4})-([0-9]{1,2})-([0-9]{1,2})(?:[T ].*)?$", RegexOptions.CultureInvariant)]
    private static partial Regex IsoGun();

    // Y-M-D biçimindeki tarih, 1970-01-01'den itibaren gün sayısına çevrilir
    private static readonly int UnixGunu = new DateOnly(1970, 1, 1).DayNumber;

    /// <summary>
    /// Returns days since 1970-01-01, so "1970-01-11" gives 10. It returns null for a null input, a
    /// string that does not match after trimming, or an impossible calendar date.
    /// </summary>
    private static long? GunNumarasi(string? iso)
    {
        if (iso is null)
        {
            return null;
        }

        Match eslesme = IsoGun().Match(iso.Trim());
        if (!eslesme.Success)
        {
            return null;
        }

        // The groups hold at most four digits, so these parses cannot overflow. Year 0000 parses
        // here but fails in DateOnly and ends up as null.
        int yil = int.Parse(eslesme.Groups[1].ValueSpan, CultureInfo.InvariantCulture);
        int ay = int.Parse(eslesme.Groups[2].ValueSpan, CultureInfo.InvariantCulture);
        int gun = int.Parse(eslesme.Groups[3].ValueSpan, CultureInfo.InvariantCulture);
        try
        {
            return new DateOnly(yil, ay, gun).DayNumber - UnixGunu;
        }
        catch (ArgumentOutOfRangeException)
        {
            // 2026-2-30 gibi takvimde olmayan gün sessizce yok sayılır
            return null;
        }
    }

    // Vadeli ve pozitif tutarlı evraklar üzerinde tutar ağırlıklı vade günü
    public static string? OrtalamaVade(IEnumerable<PatronCekSenetKalemi> kalemler)
    {
        ArgumentNullException.ThrowIfNull(kalemler);
        // pay sums amount times day number and payda sums amount. An item with an unusable due
        // date or a non-positive amount is left out of both. For example, 100 due on day 10 and
        // 300 due on day 20 give 7000/400 = 17.5.
        double pay = 0;
        double payda = 0;
        foreach (PatronCekSenetKalemi kalem in kalemler)
        {
            if (GunNumarasi(kalem.Vade) is long gun && kalem.Tutar > 0)
            {
                pay += kalem.Tutar * gun;
                payda += kalem.Tutar;
            }
        }

        // With no qualifying item the result is null, which avoids dividing by zero.
        if (payda <= 0)
        {
            return null;
        }

        // Adding 0.5 before Floor rounds halves upward, so 17.5 becomes day 18 and the result is
        // "1970-01-19".
        long ortalama = (long)Math.Floor(pay / payda + 0.5);
        return DateOnly.FromDayNumber((int)(ortalama + UnixGunu)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Picks the debtor name that occurs most often among the items and returns its first-seen
    /// trimmed spelling. When no item has a non-blank Borclu, it falls back to the trimmed company
    /// code, then to a fixed placeholder.
    /// </summary>
    public static string FirmaEtiketi(string? firmaKod, IEnumerable<PatronCekSenetKalemi> kalemler)
    {
        ArgumentNullException.ThrowIfNull(kalemler);

        // Sayım büyük/küçük harf ve boşluk farkına göre yapılsa aynı borçlu iki taraf olur
        var sayimlar = new Dictionary<string, (string Ad, int Sayi)>(StringComparer.Ordinal);
        // Records first-seen order so that the selection below does not depend on dictionary
        // order.
        var sira = new List<string>();
        foreach (PatronCekSenetKalemi kalem in kalemler)
        {
            if (string.IsNullOrWhiteSpace(kalem.Borclu))
            {
                continue;
            }

            string kat = Katla(kalem.Borclu);
            if (sayimlar.TryGetValue(kat, out (string Ad, int Sayi) mevcut))
            {
                sayimlar[kat] = (mevcut.Ad, mevcut.Sayi + 1);
            }
            else
            {
                // Only the first spelling is kept for display; later variants only raise the
                // count.
                sayimlar[kat] = (kalem.Borclu.Trim(), 1);
                sira.Add(kat);
            }
        }

        (string Ad, int Sayi)? enSik = null;
        foreach (string kat in sira)
        {
            (string Ad, int Sayi) aday = sayimlar[kat];
            // Strict > means a tie goes to the name seen first. With "Acme", "ACME ", "Beta",
            // "Beta", both names have 2 and "Acme" is returned.
            if (enSik is null || aday.Sayi > enSik.Value.Sayi)
            {
                enSik = aday;
            }
        }

        if (enSik is { } secilen)
        {
            return secilen.Ad;
        }

        string kod = (firmaKod ?? string.Empty).Trim();
        return kod.Length > 0 ? kod : "(firma yok)";
    }

    private static string HesapAnahtari(PatronCekSenetKalemi k) => Katla(k.HesapKod);

    /// <summary>
    /// The bank grouping falls back to the account code when there is no account name. If both are
    /// null, the key is empty.
    /// </summary>
    private static string BankaAdAnahtari(PatronCekSenetKalemi k) => Katla(k.HesapAd ?? k.HesapKod);

    private static string FirmaAnahtari(PatronCekSenetKalemi k) => Katla(k.FirmaKod);

    private static string HesapEtiketi(PatronCekSenetKalemi k) => k.HesapAd ?? k.HesapKod ?? BankasizEtiketi;

    /// <summary>
    /// CubukOrani starts at 0 and is set by Sirala. Tutar is the plain sum of the items, so
    /// negative amounts lower it.
    /// </summary>
    private static OdemeGrubu Grup(string anahtar, string etiket, string? ek, IReadOnlyList<PatronCekSenetKalemi> kalemler, IReadOnlyList<OdemeGrubu> altGruplar, bool bankasiz = false) => new(
        anahtar,
        etiket,
        ek,
        kalemler.Sum(k => k.Tutar),
        kalemler.Count,
        OrtalamaVade(kalemler),
        0,
        bankasiz,
        altGruplar,
        kalemler);

    // Büyükten küçüğe tutar sırası; çubuk oranı mutlak tutarın en büyük mutlak tutara oranıdır
    private static IReadOnlyList<OdemeGrubu> Sirala(IEnumerable<OdemeGrubu> gruplar)
    {
        // The sort uses the signed total, so negative groups come last. Equal totals are ordered
        // by label with the Turkish-culture comparer.
        List<OdemeGrubu> liste = gruplar.OrderByDescending(g => g.Tutar).ThenBy(g => g.Etiket, TrSirasi).ToList();
        // The bar ratio divides by the largest absolute total. Totals 200 and -50 give ratios 1
        // and 0.25, and an all-zero list gives 0 everywhere.
        double enBuyuk = liste.Count == 0 ? 0 : liste.Max(g => Math.Abs(g.Tutar));
        return liste.Select(g => g with { CubukOrani = enBuyuk > 0 ? Math.Abs(g.Tutar) / enBuyuk : 0 }).ToList();
    }

    private static readonly StringComparer TrSirasi = StringComparer.Create(PatronSayi.Tr, ignoreCase: false);

    /// <summary>
    /// Builds leaf groups, one per folded account code, labelled from the group's first item. An
    /// empty key marks the group as having no bank. Ek shows the code only when a name is shown
    /// instead of it, so the code never appears twice.
    /// </summary>
    private static IReadOnlyList<OdemeGrubu> HesapGruplari(IReadOnlyList<PatronCekSenetKalemi> kalemler) => Sirala(
        kalemler.GroupBy(HesapAnahtari, StringComparer.Ordinal)
            .Select(g =>
            {
                List<PatronCekSenetKalemi> liste = g.ToList();
                PatronCekSenetKalemi k = liste[0];
                bool bankasiz = g.Key.Length == 0;
                string? ek = bankasiz || k.HesapAd is null ? null : k.HesapKod;
                return Grup(g.Key, HesapEtiketi(k), ek, liste, [], bankasiz);
            }));

    public static IReadOnlyList<OdemeGrubu> OdemeDokumu(IReadOnlyList<PatronCekSenetKalemi> kalemler, OdemeKirilimi kirilim,
        bool konsolide)
    {
        ArgumentNullException.ThrowIfNull(kalemler);

        // Aynı firmayı farklı yazımlarla girenler tek ad altında toplanır
        var firmaAdlari = kalemler.GroupBy(FirmaAnahtari, StringComparer.Ordinal)
            .ToDictionary(g => g.Key, g => FirmaEtiketi(g.First().FirmaKod, g), StringComparer.Ordinal);

        // Company breakdown: each company group has account groups beneath it. firmaAdlari is
        // keyed by the same folded company key, so the lookup always finds an entry.
        if (kirilim == OdemeKirilimi.Firma)
        {
            return Sirala(kalemler.GroupBy(FirmaAnahtari, StringComparer.Ordinal).Select(g =>
            {
                List<PatronCekSenetKalemi> liste = g.ToList();
                PatronCekSenetKalemi firma = liste[0];
                string adi = firmaAdlari[g.Key];
                // The company code is added as Ek only in the consolidated view, and only when the
                // code is non-empty and differs from the display name after folding.
                string? ek = konsolide && firma.FirmaKod.Length > 0 && Katla(adi) != Katla(firma.FirmaKod)
                    ? firma.FirmaKod
                    : null; // Ad ile kod aynıysa tekrar yazılmasın
                return Grup(g.Key, adi, ek, liste, HesapGruplari(liste));
            }));
        }

        // Bank breakdown: groups by folded bank name, or by account code when the name is missing.
        return Sirala(kalemler.GroupBy(BankaAdAnahtari, StringComparer.Ordinal).Select(g =>
        {
            List<PatronCekSenetKalemi> liste = g.ToList();
            PatronCekSenetKalemi k = liste[0];
            bool bankasiz = g.Key.Length == 0;

            List<IGrouping<string, PatronCekSenetKalemi>> firmaKovalari = liste.GroupBy(FirmaAnahtari, StringComparer.Ordinal).ToList();
            int hesapCesidi = liste.Select(HesapAnahtari).Distinct(StringComparer.Ordinal).Count();
            // When several companies share the bank, the children are company groups. A child
            // shows its account code only if it uses exactly one account and that account has a
            // name. The parent then gets no Ek.
            if (firmaKovalari.Count > 1)
            {
                IReadOnlyList<OdemeGrubu> altGruplar = Sirala(firmaKovalari.Select(f =>
                {
                    List<PatronCekSenetKalemi> fk = f.ToList();
                    PatronCekSenetKalemi firma = fk[0];
                    int hesapSayisi = fk.Select(HesapAnahtari).Distinct(StringComparer.Ordinal).Count();
                    string? ek = !bankasiz && hesapSayisi == 1 && firma.HesapAd is not null ? firma.HesapKod : null;
                    return Grup(f.Key, firmaAdlari[f.Key], ek, fk, []);
                }));
                return Grup(g.Key, HesapEtiketi(k), null, liste, altGruplar, bankasiz);
            }

            // Tek firma varsa Ek, konsolide görünümde firmanın adı ve tek hesaplıysa hesap kodudur
            var parcalar = new List<string>();
            // With a single company, Ek joins the company name (consolidated view only) with the
            // account code (only when one named account exists). For example, this gives "Acme ·
            // H1". When neither applies, the joined text is empty and Ek is null.
            if (konsolide)
            {
                parcalar.Add(firmaAdlari[firmaKovalari[0].Key]);
            }

            if (!bankasiz && hesapCesidi == 1 && k.HesapAd is not null && k.HesapKod is not null)
            {
                parcalar.Add(k.HesapKod);
            }

            string? ekMetni = string.Join(" · ", parcalar);
            return Grup(g.Key, HesapEtiketi(k), ekMetni.Length > 0 ? ekMetni : null, liste, [], bankasiz);
        }));
    }

    // Borçlu boş değilse ve başlıkla aynı değilse gösterilir; ödenecek evrakta yalnız konsolide görünümde
    public static bool BorcluGosterilir(PatronCekSenetKalemi kalem, string baslik, bool odenecek, bool konsolide)
    {
        // Comparison is on folded text, so a Borclu of " acme " is hidden under the heading
        // "ACME". Items to be paid show the debtor only in the consolidated view.
        ArgumentNullException.ThrowIfNull(kalem);
        return !string.IsNullOrWhiteSpace(kalem.Borclu) && Katla(kalem.Borclu) != Katla(baslik)
            && (!odenecek || konsolide);
    }

    // Açık grupların alt grupları, alt grubu olmayanların kalemleri satır olarak eklenir
    public static IReadOnlyList<DokumSatiri> DokumSatirlari(IReadOnlyList<OdemeGrubu> gruplar, OdemeKirilimi kirilim, IReadOnlySet<string> acik)
    {
        ArgumentNullException.ThrowIfNull(gruplar);
        ArgumentNullException.ThrowIfNull(acik);

        var satirlar = new List<DokumSatiri>();

        // Walks the tree depth-first, appending "/" and the group key to the parent path. An item
        // row's path is the group path plus "#" and the item's index. With root "FIRMA" and key
        // "ACME", the second item is "FIRMA/ACME#1".
        void Gez(IReadOnlyList<OdemeGrubu> liste, string ust, int derinlik)
        {
            foreach (OdemeGrubu grup in liste)
            {
                string yol = ust + "/" + grup.Anahtar;
                bool grupAcik = acik.Contains(yol);
                satirlar.Add(new DokumSatiri.GrupSatiri(derinlik, yol, grup, grupAcik));
                // Descendants of a closed group are never emitted, even if their own paths are in
                // the open set.
                if (!grupAcik)
                {
                    continue;
                }

                // A group that has subgroups lists only those subgroups, never its items directly.
                if (grup.AltGruplar.Count > 0)
                {
                    Gez(grup.AltGruplar, yol, derinlik + 1);
                }
                else
                {
                    for (int i = 0; i < grup.Kalemler.Count; i++)
                    {
                        satirlar.Add(new DokumSatiri.KalemSatiri(derinlik + 1, $"{yol}#{i}", grup.Kalemler[i]));
                    }
                }
            }
        }

        Gez(gruplar, YolKoku(kirilim), 0);
        return satirlar;
    }

    /// <summary>
    /// Using the enum name as the root keeps the paths of the two breakdowns apart within one open
    /// set.
    /// </summary>
    public static string YolKoku(OdemeKirilimi kirilim) => kirilim.ToString().ToUpperInvariant();

    // Açık satır kapanınca altındaki düğümler de kapanır; kapalı satır açılır
    public static IReadOnlySet<string> AcKapat(IReadOnlySet<string> acik, DokumSatiri.GrupSatiri satir)
    {
        ArgumentNullException.ThrowIfNull(acik);
        ArgumentNullException.ThrowIfNull(satir);

        // Works on a copy, so the caller's set is left as it was and a new set is returned.
        var sonuc = new HashSet<string>(acik, StringComparer.Ordinal);
        if (satir.Acik)
        {
            // Closing removes the row and every path beneath it. The "/" suffix keeps "X/A" from
            // also removing "X/AB".
            sonuc.RemoveWhere(y => y == satir.Yol || y.StartsWith(satir.Yol + "/", StringComparison.Ordinal));
        }
        else
        {
            sonuc.Add(satir.Yol);
        }

        return sonuc;
    }

    public static string? EkMetni(OdemeGrubu g)
    {
        ArgumentNullException.ThrowIfNull(g);
        // OfType drops a null Ek, so only the count text remains. Otherwise the result is, for
        // example, "H1 · 3 evrak".
        return string.Join(" · ", new[] { g.Ek, PatronBicim.AdetFormat(g.Adet) + " evrak" }.OfType<string>());
    }

    public static string VadeMetni(OdemeGrubu g)
    {
        ArgumentNullException.ThrowIfNull(g);
        // Shows the weighted average due date in Turkish form, or a fixed text when the group has
        // no usable due dates.
        return g.OrtalamaVade is { } vade ? "Ort. vade " + PatronTarih.IsoToTrTarih(vade) : "vade yok";
    }

    public static string? KirpmaNotu(PatronCekSenetYonu yon)
    {
        ArgumentNullException.ThrowIfNull(yon);
        // Returned only when the item list was cut short. It states that the breakdown covers the
        // listed items while the total above covers everything.
        return yon.KalemlerKirpildi
            ? "Döküm yalnız listelenen " + PatronBicim.AdetFormat(yon.Kalemler.Count) + " evrakı kapsar (liste kırpıldı); yukarıdaki toplam portföyün tamamıdır."
            : null;
    }
}

/// <summary>
/// Pairs a key and label with separate collection and payment amount-and-count values.
/// </summary>
public sealed record UcKova(string Anahtar, string Etiket, PatronTutarAdet Tahsil, PatronTutarAdet Odeme);
