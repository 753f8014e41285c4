/*
 * Backs two owner-facing report screens: an expense-card summary and a project profitability
 * summary. Each view model wraps a PatronRaporYukleyici, which is built from a repository call, an
 * opening parameter and PatronHata.Mesaj, and passes it to the PatronRaporEkrani base. The public
 * selection methods change the loader's parameter. Yansit, an override of the base hook, resets
 * every bindable output and rebuilds it from the loader's current Veri, which may be null. It then
 * raises change notifications for the scalar properties by name. The constructor calls Yansit once
 * so bindings start in a defined state.
 */
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;

namespace MineDor.Desktop.ViewModels;

/// <summary>Patronun doğrudan açtığı saf <b>Masraf Kartları</b> özeti — masraf kartlarına (<c>cha_tip=1</c>) yazılan
/// giderler ile aynı kartlara düşen iade/düzeltmeler (<c>cha_tip=0</c>). Net masraf = Gider − İade.</summary>
public sealed class PatronMasrafViewModel : PatronRaporEkrani
{
    /// <summary>
    /// Single source for Yansit: Parametre holds the requested period and breakdown, and Veri holds
    /// the last loaded PatronMasraf.
    /// </summary>
    private readonly PatronRaporYukleyici<MasrafParametresi, PatronMasraf> _yukleyici;
    /// <summary>
    /// Turns a firm code into a display name for consolidated rows, the intra-group card and the
    /// firm error text.
    /// </summary>
    private readonly Func<string, string> _firmaAdi;

    /// <summary>
    /// Builds a loader bound to this repository and firm, then chains to the private constructor.
    /// </summary>
    public PatronMasrafViewModel(IPatronRepository repository, string firma, Func<string, string> firmaAdi)
        : this(Yukleyici(repository, firma), firmaAdi) { }

    public string Baslik => "Masraf Kartları";
    /// <summary>
    /// Read straight from the loader's parameter, so it follows DonemSecAsync, but bindings only
    /// see the change when Yansit raises it.
    /// </summary>
    public PatronDonemi Donem => _yukleyici.Parametre.Donem;
    public IReadOnlyList<CipGorunumu> KirilimCipleri { get; private set; } = Array.Empty<CipGorunumu>();
    public ObservableCollection<PatronTutarSatiri> OzetSatirlari { get; } = [];
    public ObservableCollection<PatronRaporSatiri> UstSatirlar { get; } = [];
    public ObservableCollection<PatronRaporSatiri> Satirlar { get; } = [];
    /// <summary>
    /// Depends on collection contents that raise no notification for this property, so Yansit
    /// raises it by name after refilling.
    /// </summary>
    public bool UstSatirlarGorunur => UstSatirlar.Count > 0;
    public string AralikMetni { get; private set; } = string.Empty;
    public bool AralikGorunur => AralikMetni.Length > 0;
    /// <summary>
    /// Constant text, which is why it is absent from Yansit's notification list.
    /// </summary>
    public string OzetNotu => "İade gidere eklenmez, giderden düşülür: net = gider − iade, dönemin gerçek masraf yükü. Gider: masraf kartlarına yazılan gider hareketleri (cha_tip=1); iade / düzeltme: cha_tip=0.";
    public string FirmaHatalariMetni { get; private set; } = string.Empty;
    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;

    public bool GrafiklerGorunur { get; private set; }
    public string PayBasligi { get; private set; } = string.Empty;
    public string PayAciklamasi { get; private set; } = string.Empty;
    public PayListesi KirilimPaylari { get; private set; } = PayListesi.Bos;
    public IReadOnlyList<Nokta> AylikNoktalar { get; private set; } = Array.Empty<Nokta>();
    public IReadOnlyList<Nokta> KumulatifNoktalar { get; private set; } = Array.Empty<Nokta>();

    /// <summary>
    /// Copies the current parameter and replaces only Donem, so the selected breakdown survives a
    /// period change.
    /// </summary>
    public Task DonemSecAsync(PatronDonemi donem) => _yukleyici.GuncelleAsync(p => p with { Donem = donem });

    /// <summary>
    /// Copies the parameter and replaces only Kirilim, so the period is kept.
    /// </summary>
    public Task KirilimSecAsync(string kirilim) => _yukleyici.GuncelleAsync(p => p with { Kirilim = kirilim });

    /// <summary>
    /// Both fields are assigned before Yansit runs because it reads both of them.
    /// </summary>
    private PatronMasrafViewModel(PatronRaporYukleyici<MasrafParametresi, PatronMasraf> yukleyici, Func<string, string> firmaAdi)
        : base(yukleyici)
    {
        _yukleyici = yukleyici;
        _firmaAdi = firmaAdi;
        Yansit();
    }

    /// <summary>
    /// The load delegate resolves the period against RaporDonemleri.Bugun() on every call, not once
    /// at construction, so the same relative period maps to the dates current at load time.
    /// </summary>
    private static PatronRaporYukleyici<MasrafParametresi, PatronMasraf> Yukleyici(IPatronRepository repository, string firma) =>
        new(MasrafParametresi.Acilis,
            (p, yenile, ct) =>
            {
                (string baslangic, string bitis) = PatronRaporKurallari.Parametreler(p.Donem, RaporDonemleri.Bugun());
                // The yenile flag and the cancellation token are passed to the repository
                // unchanged.
                return repository.MasrafAsync(firma, baslangic, bitis, p.Kirilim, yenile, ct);
            },
            PatronHata.Mesaj);

    /// <summary>
    /// When no data is loaded, this reports a non-consolidated state with nothing eliminated.
    /// </summary>
    protected override (bool Konsolide, PatronGrupIci? Elenen) ElemeDurumu =>
        (_yukleyici.Veri?.Konsolide ?? false, _yukleyici.Veri?.GrupIciElenen);

    protected override void Yansit()
    {
        PatronMasraf? m = _yukleyici.Veri;
        // The chip list is fixed, and the selected chip is resolved from both the requested
        // breakdown and the one the data actually came back with, which may be null.
        KirilimCipleri = PatronRaporYardimcisi.Cipler(PatronRaporKurallari.MasrafKirilimlari, PatronRaporKurallari.SeciliKirilim(_yukleyici.Parametre.Kirilim, m?.Kirilim));
        // Runs even when m is null, so the card falls back to the non-consolidated state.
        GrupIciKarti = PatronGrupIciKarti.Kur(m?.Konsolide ?? false, m?.GrupIciElenen, _firmaAdi, GrupIciKarti);
        // Every output is reset first, so a reload with no data or a shorter result leaves no
        // stale rows, charts or texts.
        OzetSatirlari.Clear();
        UstSatirlar.Clear();
        Satirlar.Clear();
        AralikMetni = string.Empty;
        FirmaHatalariMetni = string.Empty;
        GrafiklerGorunur = false;
        PayBasligi = PayAciklamasi = string.Empty;
        KirilimPaylari = PayListesi.Bos;
        AylikNoktalar = KumulatifNoktalar = Array.Empty<Nokta>();
        // With no data, the screen keeps the empty state set above.
        if (m is not null)
        {
            string kirilimAdi = PatronRaporKurallari.Etiketi(PatronRaporKurallari.MasrafKirilimlari, m.Kirilim);
            // The suffix is added only when the breakdown label is non-blank; a label "Kart"
            // yields " · Kart kırılımı".
            AralikMetni = PatronRaporYardimcisi.Aralik(m.Baslangic, m.Bitis, m.Konsolide, "",
                string.IsNullOrWhiteSpace(kirilimAdi) ? string.Empty : " · " + kirilimAdi + " kırılımı");
            // Net comes first and in bold; per the class note, a gider of 1,000 and an iade of 150
            // give 850.
            OzetSatirlari.Add(new PatronTutarSatiri("Net masraf", m.Net, kalin: true));
            OzetSatirlari.Add(new PatronTutarSatiri("Gider", m.ToplamGider));
            // The refund row is green only when it is non-zero, and a zero amount keeps the
            // default brush.
            OzetSatirlari.Add(new PatronTutarSatiri("İade / düzeltme", m.ToplamIade, firca: m.ToplamIade != 0 ? PatronFircalari.Yesil : null));
            // A null result becomes empty, which hides the error banner through
            // FirmaHatalariGorunur.
            FirmaHatalariMetni = PatronMetin.FirmaHatalari(m.FirmaHatalari, _firmaAdi) ?? string.Empty;
            // The empty flag controls the explanatory note and whether charts are built; the item
            // rows are built either way.
            bool bos = PatronRaporKurallari.MasrafBosMu(m);
            UstSatirlariKur(m, bos);
            if (!bos)
                GrafikleriKur(m);
            SatirlariKur(m);
        }
        // The ObservableCollections notify on their own, but these plain and computed properties
        // do not, so each is raised only after all assignments are done.
        foreach (string ad in new[] { nameof(Donem), nameof(KirilimCipleri), nameof(AralikMetni), nameof(AralikGorunur),
            nameof(FirmaHatalariMetni), nameof(FirmaHatalariGorunur), nameof(UstSatirlarGorunur), nameof(GrafiklerGorunur),
            nameof(PayBasligi), nameof(PayAciklamasi),
            nameof(KirilimPaylari), nameof(AylikNoktalar), nameof(KumulatifNoktalar) }) OnPropertyChanged(ad);
    }

    private void UstSatirlariKur(PatronMasraf m, bool bos)
    {
        // The empty note is added before the fill rows so it appears at the top.
        if (bos)
            UstSatirlar.Add(PatronRaporSatiri.Not(
                PatronGrupIciKurallari.BosNotu(m.Konsolide, m.GrupIciElenen, "Bu dönemde masraf kartlarına yazılmış hareket yok.")));
        // Fill rows are added whether or not the period is empty, with an expense-specific
        // summary.
        PatronRaporYardimcisi.DolulukEkle(UstSatirlar, m.Doluluk, true, true, "Kırılım doluluğu", null, PatronRaporGrafikleri.MasrafDolulukOzeti(m));
    }

    private void GrafikleriKur(PatronMasraf m)
    {
        // Reached only for a non-empty result, so charts are never shown over empty data.
        GrafiklerGorunur = true;
        PayBasligi = PatronRaporGrafikleri.MasrafPayBasligi(m.Kirilim);
        PayAciklamasi = PatronRaporGrafikleri.MasrafPayAciklamasi(m.Kirilim);
        // The slices are built with the arguments 10 and "Diğer".
        KirilimPaylari = GrafikOlcek.PaylariKur(PatronRaporGrafikleri.MasrafKirilimPaylari(m), 10, "Diğer");
        AylikNoktalar = GrafikOlcek.NoktalariKur(PatronRaporGrafikleri.MasrafAylikNoktalari(m.AylikSeri));
        KumulatifNoktalar = GrafikOlcek.NoktalariKur(PatronRaporGrafikleri.MasrafKumulatifNoktalari(m.AylikSeri));
    }

    private void SatirlariKur(PatronMasraf m)
    {
        // The reordered list feeds both the amounts and the rows, so paylar[i] lines up with
        // kalemler[i].
        IReadOnlyList<PatronMasrafKalemi> kalemler = PatronRaporKurallari.KirilimsizSona(m.Kalemler, k => k.Kirilimsiz);
        var tutarlar = kalemler.Select(k => k.Tutar).ToList();
        // When the list is truncated, Net is passed as the base so shares cover the whole period,
        // as the note below states; otherwise null.
        IReadOnlyList<double> paylar = PatronRaporKurallari.PayOranlari(tutarlar, m.KalemlerKirpildi ? m.Net : null);
        // The group name is shown only under the "kart" breakdown.
        bool grup = m.Kirilim == "kart";
        // The heading is added only when at least one item exists.
        if (kalemler.Count > 0)
            Satirlar.Add(PatronRaporSatiri.Baslik(PatronRaporKurallari.Etiketi(PatronRaporKurallari.MasrafKirilimlari, m.Kirilim) + " bazında"));
        for (int i = 0; i < kalemler.Count; i++)
        {
            PatronMasrafKalemi k = kalemler[i];
            var parcalar = new List<string>();
            // The code is shown only when it adds information: a real breakdown item, a non-blank
            // code, and a code that differs from the name.
            if (!k.Kirilimsiz && !string.IsNullOrWhiteSpace(k.Kod) && k.Kod != k.Ad) parcalar.Add(k.Kod!);
            parcalar.Add(PatronBicim.AdetFormat(k.Adet) + " hareket");
            // GrupAd is preferred over GrupKod, and the part is skipped when both are null.
            if (grup && (k.GrupAd ?? k.GrupKod) is { } g) parcalar.Add("grup " + g);
            // The firm name is added only for consolidated results, where rows can come from
            // different firms.
            if (m.Konsolide) parcalar.Add(_firmaAdi(k.FirmaKod));
            if (k.Kirilimsiz) parcalar.Add("kırılım girilmemiş");
            // Parts join as, for example, "M01 · 3 hareket · grup Ofis", and the share bar colour
            // depends on whether the item has a breakdown.
            Satirlar.Add(PatronRaporSatiri.Kart(k.Ad, string.Join(" · ", parcalar), PatronSayi.TlFormat(k.Tutar))
                with { Pay = paylar[i], PayFircasi = PatronRaporYardimcisi.PayFircasi(k.Kirilimsiz) });
        }
        // This note gives the number of items shown, and the totals above still cover the full
        // period.
        if (m.KalemlerKirpildi)
            Satirlar.Add(PatronRaporSatiri.Not("Liste en büyük " + PatronBicim.AdetFormat(kalemler.Count) + " kalemle sınırlandı; toplamlar ve paylar dönemin tamamını kapsar."));
    }
}

/// <summary>Patronun doğrudan açtığı saf <b>Proje Kârlılığı</b> özeti — projeli gelir−gider; &quot;muhasebe kârı&quot; demez
/// (amortisman ve genel gider dağıtımı yok).</summary>
public sealed class PatronProjeViewModel : PatronRaporEkrani
{
    /// <summary>
    /// The parameter is only the period, since this screen has no breakdown choice.
    /// </summary>
    private readonly PatronRaporYukleyici<PatronDonemi, PatronProje> _yukleyici;
    private readonly Func<string, string> _firmaAdi;

    public PatronProjeViewModel(IPatronRepository repository, string firma, Func<string, string> firmaAdi)
        : this(Yukleyici(repository, firma), firmaAdi) { }

    public string Baslik => "Proje Kârlılığı";
    public PatronDonemi Donem => _yukleyici.Parametre;
    public ObservableCollection<PatronTutarSatiri> OzetSatirlari { get; } = [];
    public ObservableCollection<PatronRaporSatiri> UstSatirlar { get; } = [];
    public ObservableCollection<PatronRaporSatiri> Satirlar { get; } = [];
    public bool UstSatirlarGorunur => UstSatirlar.Count > 0;
    public string AralikMetni { get; private set; } = string.Empty;
    public bool AralikGorunur => AralikMetni.Length > 0;
    /// <summary>
    /// Unlike the expense screen, this note depends on the project count, so it is settable and
    /// raised in Yansit.
    /// </summary>
    public string OzetNotu { get; private set; } = string.Empty;
    public string FirmaHatalariMetni { get; private set; } = string.Empty;
    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;

    public bool GrafiklerGorunur { get; private set; }
    public IReadOnlyList<Nokta> GelirGiderNoktalari { get; private set; } = Array.Empty<Nokta>();
    public string AynaAciklamasi { get; private set; } = string.Empty;
    public IReadOnlyList<Nokta> NetNoktalari { get; private set; } = Array.Empty<Nokta>();
    public PayListesi GiderPaylari { get; private set; } = PayListesi.Bos;
    public Brush GelirFircasi => PatronFircalari.Yesil;
    public Brush GiderFircasi => PatronFircalari.Kirmizi;

    /// <summary>
    /// Replaces the whole parameter, because the period is its only field.
    /// </summary>
    public Task DonemSecAsync(PatronDonemi donem) => _yukleyici.ParametreDegistirAsync(donem);

    protected override (bool Konsolide, PatronGrupIci? Elenen) ElemeDurumu =>
        (_yukleyici.Veri?.Konsolide ?? false, _yukleyici.Veri?.GrupIciElenen);

    private PatronProjeViewModel(PatronRaporYukleyici<PatronDonemi, PatronProje> yukleyici, Func<string, string> firmaAdi)
        : base(yukleyici)
    {
        _yukleyici = yukleyici;
        _firmaAdi = firmaAdi;
        Yansit();
    }

    /// <summary>
    /// Opens on PatronDonemi.Pano and, like the expense loader, resolves dates against today's date
    /// on each load.
    /// </summary>
    private static PatronRaporYukleyici<PatronDonemi, PatronProje> Yukleyici(IPatronRepository repository, string firma) =>
        new(PatronDonemi.Pano,
            (donem, yenile, ct) =>
            {
                (string baslangic, string bitis) = PatronRaporKurallari.Parametreler(donem, RaporDonemleri.Bugun());
                return repository.ProjeAsync(firma, baslangic, bitis, yenile, ct);
            },
            PatronHata.Mesaj);

    protected override void Yansit()
    {
        PatronProje? pr = _yukleyici.Veri;
        // Runs even when pr is null, so the card falls back to the non-consolidated state.
        GrupIciKarti = PatronGrupIciKarti.Kur(pr?.Konsolide ?? false, pr?.GrupIciElenen, _firmaAdi, GrupIciKarti);
        OzetSatirlari.Clear();
        UstSatirlar.Clear();
        Satirlar.Clear();
        // Chained assignment resets all three texts at once.
        AralikMetni = OzetNotu = FirmaHatalariMetni = string.Empty;
        GrafiklerGorunur = false;
        GelirGiderNoktalari = NetNoktalari = Array.Empty<Nokta>();
        AynaAciklamasi = string.Empty;
        GiderPaylari = PayListesi.Bos;
        if (pr is not null)
        {
            // Totals are computed here from pr.Projeler, which per OzetNotu includes project-less
            // movements.
            ProjeToplami toplam = PatronRaporKurallari.ProjeToplamiHesapla(pr.Projeler);
            AralikMetni = PatronRaporYardimcisi.Aralik(pr.Baslangic, pr.Bitis, pr.Konsolide);
            // Both the label word and the brush follow the sign of the total net.
            OzetSatirlari.Add(new PatronTutarSatiri("Net (" + PatronRaporKurallari.NetSozcugu(toplam.Net) + ")", toplam.Net, kalin: true, firca: PatronRaporYardimcisi.IsaretFircasi(toplam.Net)));
            OzetSatirlari.Add(new PatronTutarSatiri("Gelir", toplam.Gelir, firca: PatronFircalari.Yesil));
            OzetSatirlari.Add(new PatronTutarSatiri("Gider", toplam.Gider));
            // The current-account and stock rows appear only when non-zero, which keeps the
            // summary to three rows in the common case.
            if (toplam.CariBakiye != 0) OzetSatirlari.Add(new PatronTutarSatiri("Cari bakiye (dönemin hareketleri)", toplam.CariBakiye));
            if (toplam.StokHareketTutari != 0) OzetSatirlari.Add(new PatronTutarSatiri("Stok hareketi (çıkış − giriş)", toplam.StokHareketTutari));
            OzetNotu = PatronBicim.AdetFormat(toplam.ProjeSayisi) + " proje; toplamlara projesiz hareketler de dahil. Net gelir eksi giderdir, muhasebe kârı değil (amortisman ve genel gider dağıtımı yok).";
            FirmaHatalariMetni = PatronMetin.FirmaHatalari(pr.FirmaHatalari, _firmaAdi) ?? string.Empty;
            // Unlike the expense screen, no empty note is added here; the empty message goes into
            // Satirlar instead.
            PatronRaporYardimcisi.DolulukEkle(UstSatirlar, pr.Doluluk, true, true, "Kırılım doluluğu");
            // Charts are built only when at least one project row exists.
            if (pr.Projeler.Count > 0)
                GrafikleriKur(pr);
            SatirlariKur(pr);
        }
        foreach (string ad in new[] { nameof(Donem), nameof(AralikMetni), nameof(AralikGorunur), nameof(OzetNotu),
            nameof(FirmaHatalariMetni), nameof(FirmaHatalariGorunur), nameof(UstSatirlarGorunur), nameof(GrafiklerGorunur),
            nameof(GelirGiderNoktalari), nameof(AynaAciklamasi), nameof(NetNoktalari), nameof(GiderPaylari) }) OnPropertyChanged(ad);
    }

    private void GrafikleriKur(PatronProje pr)
    {
        GrafiklerGorunur = true;
        // The same limit of 10 goes to the chart, to the count of projects left out and to the
        // notes in SatirlariKur, so all of them agree on which projects are charted.
        GelirGiderNoktalari = GrafikOlcek.NoktalariKur(PatronRaporGrafikleri.ProjeGelirGiderNoktalari(pr.Projeler, pr.Konsolide, _firmaAdi, 10));
        AynaAciklamasi = PatronRaporGrafikleri.ProjeAynaAciklamasi(PatronRaporGrafikleri.GrafigeGirmeyenProjeSayisi(pr.Projeler, 10), 10);
        NetNoktalari = GrafikOlcek.NoktalariKur(PatronRaporGrafikleri.ProjeNetNoktalari(pr.Projeler, pr.Konsolide, _firmaAdi, 10));
        // The expense share chart uses 8 instead of 10.
        GiderPaylari = GrafikOlcek.PaylariKur(PatronRaporGrafikleri.ProjeGiderPaylari(pr.Projeler, pr.Konsolide, _firmaAdi), 8, "Diğer");
    }

    private void SatirlariKur(PatronProje pr)
    {
        IReadOnlyList<PatronProjeKalemi> adaGore = PatronRaporKurallari.KirilimsizSona(pr.Projeler, p => p.Kirilimsiz);
        // Chart notes are added before anything else, even when the list is empty.
        foreach (string n in PatronRaporGrafikleri.ProjeGrafikNotlari(pr.Projeler, 10)) Satirlar.Add(PatronRaporSatiri.Not(n));
        // The empty message points to the fill measurement above when one exists, and otherwise
        // says that nothing was linked to a project.
        if (adaGore.Count == 0)
        {
            Satirlar.Add(PatronRaporSatiri.Not(
                pr.Doluluk.Count > 0 ? "Bu dönemde listelenecek satır yok — sebebi yukarıdaki doluluk ölçümünde." : "Bu dönemde projeye bağlanmış hareket yok."));
            return;
        }
        Satirlar.Add(PatronRaporSatiri.Baslik("Projeler"));
        foreach (PatronProjeKalemi k in adaGore)
        {
            var ustSatir = new List<string>();
            // The code is shown only for a real project with a name and a non-blank code; it is
            // not compared with the name as on the expense screen.
            if (!k.Kirilimsiz && k.Ad is not null && !string.IsNullOrWhiteSpace(k.Kod)) ustSatir.Add(k.Kod!);
            if (k.Durum is not null) ustSatir.Add(k.Durum);
            if (pr.Konsolide) ustSatir.Add(_firmaAdi(k.FirmaKod));
            if (k.Kirilimsiz) ustSatir.Add("proje kodu girilmemiş");
            string detay = "Gelir " + PatronSayi.TlFormat(k.Gelir) + " · Gider " + PatronSayi.TlFormat(k.Gider);
            // The second detail line appears only when the current-account or stock amount is
            // non-zero.
            if (k.CariBakiye != 0 || k.StokHareketTutari != 0)
                detay += "\nCari " + PatronSayi.TlFormat(k.CariBakiye) + " · Stok hareketi " + PatronSayi.TlFormat(k.StokHareketTutari);
            // Intra-group text becomes a further detail line only when ProjeMetni returns a value.
            if (PatronGrupIciKurallari.ProjeMetni(pr.Konsolide, k) is { } grup) detay += "\n" + grup!;
            // The value column shows the net, coloured by its sign, with the composed detail
            // attached through a with-copy.
            Satirlar.Add(PatronRaporSatiri.Kart(PatronRaporKurallari.GorunenAd(k), string.Join(" · ", ustSatir),
                    PatronSayi.TlFormat(k.Net), PatronRaporYardimcisi.IsaretFircasi(k.Net)) with { Detay = detay });
        }
    }
}
