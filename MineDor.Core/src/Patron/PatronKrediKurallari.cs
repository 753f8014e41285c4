/*
 * Builds the display pieces of the loan page: chart points and table rows for the installment
 * calendar, pie slices of remaining principal, label texts for each contract, summary boxes and
 * data-warning rows. Contracts whose currency has a label from DovizEtiketi are left out of every
 * pie share through TlMi. Foreign amounts are kept as separate formatted strings and never added
 * to TL sums. All members are static and stateless, reading a PatronKrediSozlesmeleri or a single
 * contract. Formatting goes to PatronBicim, PatronSayi and PatronTarih, and currency handling goes
 * to PatronKrediTaksitKurallari.
 */
using MineDor.Core.Grafik;
using MineDor.Core.Models;

namespace MineDor.Core.Patron;

/// <summary>Krediler sayfasının kural kapısı — USD sözleşmelerinde TL toplamı göstermeme kurallarının yeni sayfadaki bağlayıcısı.</summary>
public static class PatronKrediKurallari
{
    /// <summary>
    /// Shown with the stacked calendar. Planned and estimated values sit in one stack, so the top
    /// of the stack must not be read as a firm debt.
    /// </summary>
    public const string KrediTakvimNotu =
        "Planlanan tutar sözleşmenin KESİN taksit planından gelir. Tahmini tutar, taksit planı eksik "
        + "sözleşmelerden uzatılmış bir öngörüdür; ikisi TOPLANMAZ ve yığının tepesi kesin bir borç değildir.";

    public const string KrediUyariNotu =
        "Aşağıdaki rakamlar yukarıdaki borç toplamına GİRMEZ; birer borç kalemi değil, birer veri işaretidir.";

    /// <summary>Yığın grafiği noktaları — yalnız yyyy-AA biçimli anahtarı olan aylar.</summary>
    public static IReadOnlyList<Nokta> TakvimNoktalari(IReadOnlyList<PatronTaksitAyi> takvim)
    {
        ArgumentNullException.ThrowIfNull(takvim);
        // Months whose key does not match the yyyy-MM shape are dropped from the chart only. The
        // third value passed to each point is null.
        return GrafikOlcek.NoktalariKur(takvim.Where(t => AyAnahtariMi(t.Ay)).Select(t => new HamNokta(
            PatronBicim.AyEtiketi(t.Ay), t.Planlanan, t.Tahmini, null)).ToList());
    }

    /// <summary>Aria yolu için takvim tablosu (etiket, planlanan, tahmini, adet).</summary>
    public static GrafikTabloVerisi TakvimTablosu(IReadOnlyList<PatronTaksitAyi> takvim)
    {
        ArgumentNullException.ThrowIfNull(takvim);
        var satirlar = new List<IReadOnlyList<string>>(takvim.Count);
        // Every month is listed here, including those with malformed keys, so the table can have
        // more rows than the chart has points.
        foreach (var t in takvim)
            satirlar.Add(new[]
            {
                PatronBicim.AyUzunEtiketi(t.Ay),
                PatronSayi.TlFormat(t.Planlanan),
                PatronSayi.TlFormat(t.Tahmini),
                PatronBicim.AdetFormat(t.Adet),
            });
        return new GrafikTabloVerisi("Ay", new[] { "Planlanan (kesin)", "Tahmini (kesin değil)", "Taksit" }, satirlar);
    }

    /// <summary>
    /// A contract counts as TL exactly when its currency code gets no label from DovizEtiketi.
    /// </summary>
    private static bool TlMi(PatronKrediSozlesmesi s) => PatronKrediTaksitKurallari.DovizEtiketi(s.DovizCinsi) is null;

    /// <summary>TL pay hesabına giren sözleşmeler — dövizli sözleşmeler TL paylarına katılmaz.</summary>
    public static IReadOnlyList<PatronKrediSozlesmesi> TlSozlesmeleri(IReadOnlyList<PatronKrediSozlesmesi> sozlesmeler)
    {
        ArgumentNullException.ThrowIfNull(sozlesmeler);
        return sozlesmeler.Where(TlMi).ToList();
    }

    public static string KrediSozlesmeEtiketi(PatronKrediSozlesmesi s)
    {
        ArgumentNullException.ThrowIfNull(s);
        // A blank or whitespace-only description falls back to the raw, untrimmed Kod.
        return string.IsNullOrWhiteSpace(s.Aciklama) ? s.Kod : s.Aciklama!.Trim();
    }

    /// <summary>
    /// Pay grafiğinin sözleşme dilimi etiketi — açıklama boşsa ya da kodla birebir aynıysa yalın kod,
    /// farklıysa "açıklama · kod"; kod boşsa yalnız açıklama.
    /// </summary>
    public static string PaySozlesmeEtiketi(PatronKrediSozlesmesi s)
    {
        ArgumentNullException.ThrowIfNull(s);
        string kod = s.Kod.Trim();
        // When the description is blank this returns Kod, which equals kod after trimming, so the
        // next check yields the plain code. For example, Kod "K1" with Aciklama "Tesis" gives
        // "Tesis · K1", while Aciklama " K1 " gives "K1". A blank code with a blank description
        // gives an empty string.
        string aciklama = KrediSozlesmeEtiketi(s).Trim();
        if (kod.Length == 0) return aciklama;
        if (aciklama.Length == 0 || string.Equals(aciklama, kod, StringComparison.Ordinal)) return kod;
        return aciklama + " · " + kod;
    }

    /// <summary>Sözleşme pastası dilimleri — yalnız TL sözleşmelerinin kalan anaparası (<see cref="TlSozlesmeleri"/>).</summary>
    public static PayListesi AnaparaPaylari(IReadOnlyList<PatronKrediSozlesmesi> sozlesmeler) =>
        GrafikOlcek.PaylariKur(TlSozlesmeleri(sozlesmeler).Select(s => new HamPay(PaySozlesmeEtiketi(s), s.KalanAnapara)).ToList(), 8, "Diğer sözleşmeler");

    /// <summary>
    /// Firma dağılımı: TL sözleşmeleri firma koduna göre toplanıp ayrı dilimlere dönüşür.
    /// <paramref name="firmaAdi"/> verilmezse firma kodu etiket olarak kullanılır.
    /// </summary>
    public static PayListesi AnaparaFirmaPaylari(IReadOnlyList<PatronKrediSozlesmesi> sozlesmeler, Func<string, string>? firmaAdi = null)
    {
        var ad = firmaAdi ?? (k => k);
        // Grouping is ordinal on the trimmed code, so " F1" and "F1" merge but "f1" stays
        // separate. Blank codes form one slice labelled "(firma kodu yok)" without calling
        // firmaAdi. A null list is rejected inside TlSozlesmeleri.
        return GrafikOlcek.PaylariKur(TlSozlesmeleri(sozlesmeler).GroupBy(s => s.FirmaKod.Trim(), StringComparer.Ordinal)
            .Select(g => new HamPay(g.Key.Length == 0 ? "(firma kodu yok)" : ad(g.Key), g.Sum(s => s.KalanAnapara))).ToList(), 8, "Diğer firmalar");
    }

    /// <summary>True ise konsolide görünümde TL sözleşmeleri birden çok firmadan gelmektedir.</summary>
    public static bool FirmaKirilimiVarMi(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);
        // Only TL contracts are counted. A blank firm code counts as one distinct value, so one
        // firm plus a blank code already gives true.
        return k.Konsolide && TlSozlesmeleri(k.Sozlesmeler).Select(s => s.FirmaKod.Trim()).Distinct(StringComparer.Ordinal).Count() > 1;
    }

    public static bool KrediVeriUyarisiVar(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);
        // Any positive TL-level count answers true. Otherwise the foreign totals decide, and there
        // only unrecorded installments and expired contracts are checked, not incomplete plans.
        if (k.KayitsizGecmisTaksit.Adet <= 0 && k.VadesiBitmisAcikSozlesme.Adet <= 0 && k.PlaniEksikSozlesme <= 0)
            return k.DovizliToplamlar.Any(d => d.KayitsizGecmisTaksit.Adet > 0 || d.VadesiBitmisAcikSozlesme.Adet > 0);
        return true;
    }

    /// <summary>Para birimine göre gruplanmış bir tutar toplamı — "USD'yi TL'ye hiç katma" kuralını nominal toplam düzeyinde de tutar.</summary>
    private static BirimliToplam? BirimliToplamKur(
        PatronTutarAdet tl, IReadOnlyList<PatronKrediDovizToplami> dovizliler, Func<PatronKrediDovizToplami, PatronTutarAdet> alan)
    {
        // Currencies with a zero count are skipped, so no zero amount is shown. The count adds TL
        // and every remaining currency: TL with 2 items plus USD with 1 gives 3 and two amount
        // strings. The result is null when nothing is counted.
        var parcalar = dovizliler.Where(d => alan(d).Adet > 0).ToList();
        int adet = tl.Adet + parcalar.Sum(d => alan(d).Adet);
        if (adet <= 0) return null;
        var tutarlar = new List<string>();
        if (tl.Adet > 0) tutarlar.Add(PatronSayi.TlFormat(tl.Tutar));
        tutarlar.AddRange(parcalar.Select(d => PatronKrediTaksitKurallari.SozlesmeTutari(alan(d).Tutar, d.DovizCinsi)));
        return new BirimliToplam(adet, tutarlar);
    }

    public static BirimliToplam? KrediKayitsizOzeti(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);
        return BirimliToplamKur(k.KayitsizGecmisTaksit, k.DovizliToplamlar, d => d.KayitsizGecmisTaksit);
    }

    public static BirimliToplam? KrediVadesiBitmisOzeti(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);
        return BirimliToplamKur(k.VadesiBitmisAcikSozlesme, k.DovizliToplamlar, d => d.VadesiBitmisAcikSozlesme);
    }

    /// <summary>
    /// A window of zero or less drops the day count and uses the generic sentence.
    /// </summary>
    public static string KrediKayitsizAciklamasi(int pencereGun) =>
        $"{(pencereGun > 0 ? "Vadesi " + PatronBicim.AdetFormat(pencereGun) + " günden eski olduğu hâlde ödeme kaydı yok. " : "Vadesi geçtiği hâlde ödeme kaydı yok. ")}"
        + "Ödenmemiş de olabilir, girilmemiş de — ayrımı veri yapamaz.";

    public static string? KrediDovizliNotu(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);
        // Only the first note from KrediDovizliNotlari is used, and only when some currency total
        // has a positive count. The null result means no foreign contracts, and KrediOzetKutulari
        // relies on that.
        return k.DovizliToplamlar.Any(d => d.Adet > 0) ? PatronKrediTaksitKurallari.KrediDovizliNotlari(k)[0] : null;
    }

    public static string TaksitMetni(PatronKrediSozlesmesi s)
    {
        ArgumentNullException.ThrowIfNull(s);
        string odendi = PatronBicim.AdetFormat(s.OdenenTaksit);
        // With 3 of 12 paid this gives "3 / 12 taksit ödendi". A plan count of zero or less
        // switches to the "(plan yok)" form.
        return s.TaksitSayisi > 0 ? $"{odendi} / {PatronBicim.AdetFormat(s.TaksitSayisi)} taksit ödendi" : $"{odendi} taksit ödendi (plan yok)";
    }

    public static string SonrakiTaksitMetni(PatronKrediSozlesmesi s)
    {
        ArgumentNullException.ThrowIfNull(s);
        string? vade = s.SonrakiVade;
        // Four texts come from whether the amount and the due date are known. ISO dates are
        // converted to Turkish form, and an estimated amount is marked "(tahmini)".
        if (s.SonrakiTaksit is not { } tutar)
            return vade is null ? "Sonraki taksit: bilinmiyor" : $"Sonraki taksit {PatronTarih.IsoToTrTarih(vade)}: tutar bilinmiyor";
        string tl = PatronKrediTaksitKurallari.SozlesmeTutari(tutar, s.DovizCinsi) + (s.SonrakiTahmini ? " (tahmini)" : string.Empty);
        return vade is null ? $"Sonraki taksit {tl} · tarih bilinmiyor" : $"Sonraki taksit {PatronTarih.IsoToTrTarih(vade)} · {tl}";
    }

    /// <summary>Konsolide görünümde, firma kodu varsa firma adı da başa eklenir.</summary>
    public static string KrediKimlikMetni(PatronKrediSozlesmesi s, bool konsolide, Func<string, string> firmaAdi)
    {
        ArgumentNullException.ThrowIfNull(s);
        ArgumentNullException.ThrowIfNull(firmaAdi);
        var parca = new List<string>();
        // The firm name is added only in the consolidated view and only for a non-blank code. Bank
        // and use date are skipped when null, so the parts join with " · " without gaps.
        if (konsolide && !string.IsNullOrWhiteSpace(s.FirmaKod)) parca.Add(firmaAdi(s.FirmaKod));
        parca.Add(s.Kod);
        if (s.BankaAd is not null) parca.Add(s.BankaAd);
        if (s.KullanimTarihi is not null) parca.Add("Kullanım " + PatronTarih.IsoToTrTarih(s.KullanimTarihi));
        return string.Join(" · ", parca);
    }

    public static string KrediTutarMetni(PatronKrediSozlesmesi s)
    {
        ArgumentNullException.ThrowIfNull(s);
        return "Kredi tutarı " + PatronKrediTaksitKurallari.SozlesmeTutari(s.KrediTutari, s.DovizCinsi) + " · " + TaksitMetni(s);
    }

    /// <summary>
    /// Krediler sayfasının özet kutuları — para birimi başına kalan anapara
    /// (<see cref="PatronKrediTaksitKurallari.KrediKalanSatirlari"/>) ve aktif sözleşme sayısı.
    /// </summary>
    public static IReadOnlyList<KrediOzetKutusu> KrediOzetKutulari(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);
        // With no foreign contracts each currency box gets the generic subtitle; otherwise it
        // shows that row's count of running contracts. The active-contract box is always appended
        // last.
        bool dovizliYok = KrediDovizliNotu(k) is null;
        var kutular = PatronKrediTaksitKurallari.KrediKalanSatirlari(k)
            .Select(s => new KrediOzetKutusu(
                s.Etiket,
                PatronKrediTaksitKurallari.SozlesmeTutari(s.Tutar, s.DovizCinsi),
                dovizliYok ? "Ödenmemiş ana para toplamı" : PatronBicim.AdetFormat(s.Adet) + " süren sözleşme"))
            .ToList();
        kutular.Add(new KrediOzetKutusu(
            "Aktif sözleşme",
            PatronBicim.AdetFormat(k.AktifSozlesme),
            "Listede " + PatronBicim.AdetFormat(k.Sozlesmeler.Count) + " sözleşme var"));
        return kutular;
    }

    /// <summary>Krediler sayfasının veri-tutarsızlığı uyarı bandının satırları.</summary>
    public static IReadOnlyList<KrediVeriUyarisi> KrediVeriUyarilari(PatronKrediSozlesmeleri k)
    {
        ArgumentNullException.ThrowIfNull(k);
        var uyarilar = new List<KrediVeriUyarisi>();
        // Rows come in a fixed order: unrecorded installments, expired open contracts, then
        // incomplete plans. Each row appears only when its count is positive, and the last row
        // carries no amount.
        var kayitsiz = KrediKayitsizOzeti(k);
        if (kayitsiz is not null)
            uyarilar.Add(new KrediVeriUyarisi(
                "Kayıtsız geçmiş taksit", string.Join(", ", kayitsiz.Tutarlar), PatronBicim.AdetFormat(kayitsiz.Adet) + " taksit",
                KrediKayitsizAciklamasi(k.GecikmisPencereGun)));
        var vadesiBitmis = KrediVadesiBitmisOzeti(k);
        if (vadesiBitmis is not null)
            uyarilar.Add(new KrediVeriUyarisi(
                "Vadesi bitmiş açık sözleşme", string.Join(", ", vadesiBitmis.Tutarlar), PatronBicim.AdetFormat(vadesiBitmis.Adet) + " sözleşme",
                "Son taksidin vadesi geçmiş ama hesabında bakiye kalmış: büyük olasılıkla kalıntı kayıt, yani veri temizliği işi."));
        if (k.PlaniEksikSozlesme > 0)
            uyarilar.Add(new KrediVeriUyarisi(
                "Taksit planı eksik sözleşme", null, PatronBicim.AdetFormat(k.PlaniEksikSozlesme) + " sözleşme",
                "Bu sözleşmelerin takvimdeki payı TAHMİNİDİR; kesin taksit planı ERP'de yok."));
        return uyarilar;
    }

    /// <summary>
    /// The list pattern requires exactly seven characters, so null and any other length fail.
    /// IsAsciiDigit rejects non-ASCII digits. The month digits are not range-checked, so 00 or 13
    /// pass.
    /// </summary>
    private static bool AyAnahtariMi(string? ay) =>
        ay is [var y1, var y2, var y3, var y4, '-', var a1, var a2]
        && char.IsAsciiDigit(y1) && char.IsAsciiDigit(y2) && char.IsAsciiDigit(y3) && char.IsAsciiDigit(y4)
        && char.IsAsciiDigit(a1) && char.IsAsciiDigit(a2);
}
