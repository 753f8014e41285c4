/*
 * Builds the screen state for a report of upcoming collections and payments (cash flow) over a
 * date window, filtered by breakdown, project and responsibility centre. A loader holds the
 * current parameter record and the last fetched PatronNakitAkis, and the select methods change
 * that parameter through `with` expressions. Yansit rebuilds every derived value from the loader's
 * data and the selected tab. It clears the collections, resets the chart fields, builds the
 * summary and charts, fills rows for one of four tabs, then raises PropertyChanged for each bound
 * property. The constructor calls Yansit, and SekmeSec calls it again when the tab changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;

using MineDor.Desktop.Controls.Grafik;
namespace MineDor.Desktop.ViewModels;

public sealed class PatronNakitAkisViewModel : PatronRaporEkrani
{
    /// <summary>
    /// Shared by every member: Parametre holds the active filters and Veri holds the last result,
    /// which is null until data arrives, hence the many `?.` reads.
    /// </summary>
    private readonly PatronRaporYukleyici<NakitParametresi, PatronNakitAkis> _yukleyici;
    /// <summary>
    /// Turns a company code into a display name; used for consolidated item rows, the
    /// group-internal card and the company error text.
    /// </summary>
    private readonly Func<string, string> _firmaAdi;

    /// <summary>
    /// Builds a loader bound to the given repository and company, then hands it to the private
    /// constructor.
    /// </summary>
    public PatronNakitAkisViewModel(
        IPatronRepository repository, string firma, Func<string, string> firmaAdi)
        : this(Yukleyici(repository, firma), firmaAdi)
    {
    }

    public IReadOnlyList<CipGorunumu> KirilimCipleri { get; private set; } = Array.Empty<CipGorunumu>();
    public IReadOnlyList<CipGorunumu> SekmeCipleri { get; private set; } = Array.Empty<CipGorunumu>();

    public ObservableCollection<PatronTutarSatiri> OzetSatirlari { get; } = new();
    public ObservableCollection<PatronRaporSatiri> Satirlar { get; } = new();

    public string SuzgecNotu { get; private set; } = string.Empty;

    public string AralikMetni { get; private set; } = string.Empty;
    public string FirmaHatalariMetni { get; private set; } = string.Empty;
    public string TakvimNotu { get; private set; } = string.Empty;
    public string TakvimBasligi { get; private set; } = string.Empty;

    private PatronNakitAkisViewModel(
        PatronRaporYukleyici<NakitParametresi, PatronNakitAkis> yukleyici,
        Func<string, string> firmaAdi)
        : base(yukleyici)
    {
        // Both fields must be assigned before Yansit runs, because Yansit reads them both.
        _yukleyici = yukleyici;
        _firmaAdi = firmaAdi;
        // With no data yet, this yields breakdown chips, tab chips with zero counts and empty
        // summary and chart fields.
        Yansit();
    }

    /// <summary>
    /// The starting parameter has no breakdown, project or centre, so the first fetch is
    /// unfiltered. The lambda forwards the captured company, the three parameter fields, the
    /// refresh flag and the cancellation token to the repository.
    /// </summary>
    private static PatronRaporYukleyici<NakitParametresi, PatronNakitAkis> Yukleyici(
        IPatronRepository repository, string firma) => new(
        new NakitParametresi(null, null, null),
        (p, yenile, ct) => repository.NakitAkisAsync(
            firma, p.Kirilim, p.Proje, p.Merkez, yenile, ct),
        PatronHata.Mesaj);
    public string Baslik => "Yapılacak Tahsilat / Ödeme";

    /// <summary>0 özet · 1 takvim · 2 tahsilat · 3 ödeme.</summary>
    public int Sekme { get; private set; }

    /// <summary>
    /// Only the summary tab (0) shows the summary rows block.
    /// </summary>
    public bool OzetSekmesi => Sekme == 0;

    /// <summary>
    /// A null project or centre means no filter; the labels below show "tümü" in that case.
    /// </summary>
    public string? Proje => _yukleyici.Parametre.Proje;
    public string? Merkez => _yukleyici.Parametre.Merkez;
    public string ProjeEtiketi => Proje is null ? "Proje: tümü" : "Proje: " + Proje;
    public string MerkezEtiketi => Merkez is null ? "Merkez: tümü" : "Merkez: " + Merkez;

    /// <summary>
    /// Suggestions come from the project codes of the loaded items, with the current selection
    /// passed along; before any load the source is empty.
    /// </summary>
    public IReadOnlyList<string> ProjeOnerileri =>
        PatronRaporKurallari.KodOnerileri(
            _yukleyici.Veri?.Kalemler.Select(k => k.ProjeKod) ?? [], Proje);

    public IReadOnlyList<string> MerkezOnerileri =>
        PatronRaporKurallari.KodOnerileri(
            _yukleyici.Veri?.Kalemler.Select(k => k.MerkezKod) ?? [], Merkez);

    public IReadOnlyList<string> Uyarilar { get; private set; } = Array.Empty<string>();
    public bool UyarilarGorunur => Uyarilar.Count > 0;
    public bool SuzgecNotuGorunur => SuzgecNotu.Length > 0;
    public bool AralikGorunur => AralikMetni.Length > 0;
    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;
    // --- Grafikler -----------------------------------------------------

    public IReadOnlyList<Nokta> AkisNoktalari { get; private set; } = Array.Empty<Nokta>();
    public string NetBasligi { get; private set; } = string.Empty;
    public IReadOnlyList<Nokta> NetNoktalari { get; private set; } = Array.Empty<Nokta>();
    public string KumulatifEngeli { get; private set; } = string.Empty;
    public IReadOnlyList<Nokta> KumulatifNoktalar { get; private set; } = Array.Empty<Nokta>();
    public IReadOnlyList<Nokta> AylikOzetNoktalari { get; private set; } = Array.Empty<Nokta>();
    public PayListesi TahsilatKaynaklari { get; private set; } = PayListesi.Bos;
    public PayListesi OdemeKaynaklari { get; private set; } = PayListesi.Bos;
    public GrafikTabloVerisi DisKovaTablosu { get; private set; } = GrafikTabloVerisi.Bos;
    public GrafikTabloVerisi KirilimsizTablosu { get; private set; } = GrafikTabloVerisi.Bos;
    public string KirilimsizAciklamasi { get; private set; } = string.Empty;
    public bool GrafiklerGorunur { get; private set; }
    public Brush NetFircasi => GrafikRenkleri.Seri(3);
    public bool KumulatifGorunur { get; private set; }
    public bool KumulatifEngelGorunur => KumulatifEngeli.Length > 0;
    public bool AylikOzetGorunur => AylikOzetNoktalari.Count > 0;
    public bool DisKovaGorunur { get; private set; }
    public string BosNotu { get; private set; } = string.Empty;
    public bool BosNotuGorunur => BosNotu.Length > 0;
    public Brush YesilFirca => PatronFircalari.Yesil;
    public Brush KirmiziFirca => PatronFircalari.Kirmizi;

    /// <summary>
    /// The breakdown string is passed through unchanged, while project and centre codes are
    /// normalised by Temiz first.
    /// </summary>
    public Task KirilimSecAsync(string kirilim) =>
        _yukleyici.GuncelleAsync(p => p with { Kirilim = kirilim });

    public Task ProjeSecAsync(string? kod) =>
        _yukleyici.GuncelleAsync(p => p with { Proje = Temiz(kod) });

    public Task MerkezSecAsync(string? kod) =>
        _yukleyici.GuncelleAsync(p => p with { Merkez = Temiz(kod) });

    /// <summary>
    /// Blank or whitespace input becomes null, which clears that filter; for example "  P01 "
    /// becomes "P01" and "   " becomes null.
    /// </summary>
    private static string? Temiz(string? kod) =>
            string.IsNullOrWhiteSpace(kod) ? null : kod.Trim();

    public void SekmeSec(int sekme)
    {
        // Reselecting the current tab, or any value outside 0..3, is ignored. A valid change only
        // re-runs Yansit and does not refetch, because every tab is built from the same loaded
        // data.
        if (Sekme == sekme || sekme is < 0 or > 3)
        {
            return;
        }
        Sekme = sekme;
        Yansit();
    }

    /// <summary>Henüz veri gelmediyse daraltma yok sayılır.</summary>
    protected override (bool Konsolide, PatronGrupIci? Elenen) ElemeDurumu =>
        (_yukleyici.Veri?.Konsolide ?? false, _yukleyici.Veri?.GrupIciElenen);

    // --- çizim ---------------------------------------------------------

    protected override void Yansit()
    {
        PatronNakitAkis? n = _yukleyici.Veri;
        // The highlighted chip is the breakdown in the parameter when one is set, and otherwise
        // the breakdown the data reports.
        KirilimCipleri = PatronRaporYardimcisi.Cipler(
            PatronRaporKurallari.NakitKirilimlari,
            PatronRaporKurallari.SeciliKirilim(_yukleyici.Parametre.Kirilim, n?.Kirilim));

        // The previous card is passed back in so Kur can build from it.
        GrupIciKarti = PatronGrupIciKarti.Kur(
            n?.Konsolide ?? false, n?.GrupIciElenen, _firmaAdi, GrupIciKarti);
        // Items are split by their Giris flag so both tab chips can show counts whichever tab is
        // selected; with no data both counts are 0.
        var girisler = n?.Kalemler.Where(k => k.Giris).ToList() ?? [];
        var cikislar = n?.Kalemler.Where(k => !k.Giris).ToList() ?? [];
        SekmeCipleri =
        [
            new CipGorunumu("0", "Özet", Sekme == 0),
            new CipGorunumu("1", "Takvim", Sekme == 1),
            new CipGorunumu("2", "Tahsilat (" + PatronBicim.AdetFormat(girisler.Count) + ")", Sekme == 2),
            new CipGorunumu("3", "Ödeme (" + PatronBicim.AdetFormat(cikislar.Count) + ")", Sekme == 3),
        ];

        // Both collections are cleared on every pass so rows from a previous tab or load do not
        // pile up.
        OzetSatirlari.Clear();
        Satirlar.Clear();
        SuzgecNotu = AralikMetni = FirmaHatalariMetni = TakvimNotu = string.Empty;
        // The warning list is replaced only when its text differs ordinally, so an unchanged list
        // keeps the same instance. The `?? []` guards against a null result.
        IReadOnlyList<string> uyarilar = n is null ? [] : PatronRaporKurallari.Uyarilar(n);
        IReadOnlyList<string> yeniUyarilar = uyarilar ?? [];
        if (!Uyarilar.SequenceEqual(yeniUyarilar, StringComparer.Ordinal))
        {
            Uyarilar = yeniUyarilar;
        }

        // KirilimsizTablosu, KirilimsizAciklamasi and BosNotu are reset here rather than in
        // GrafikleriSifirla, because only the summary tab sets them.
        GrafikleriSifirla();
        KirilimsizTablosu = GrafikTabloVerisi.Bos;
        BosNotu = KirilimsizAciklamasi = string.Empty;

        // Without data, this pass only leaves the reset state and then notifies.
        if (n is not null)
        {
            // The summary header and charts are built for every tab; the switch below adds only
            // the tab-specific rows.
            OzetiKur(n);
            switch (Sekme)
            {
                case 0: OzetSatirlariniKur(n); break;
                case 1: TakvimiKur(n); break;
                case 2: KalemleriKur(n, girisler); break;
                // Any value here is 3, because SekmeSec accepts only 0..3.
                default: KalemleriKur(n, cikislar); break;
            }
        }

        // Every listed property is announced whether or not it changed. A new bound property must
        // be added here, or the view will not refresh. The two ObservableCollections raise their
        // own change events.
        foreach (var alan in new[]
        {
            nameof(KirilimCipleri), nameof(Sekme), nameof(SekmeCipleri), nameof(OzetSekmesi),
            nameof(Proje), nameof(Merkez), nameof(ProjeEtiketi), nameof(MerkezEtiketi),
            nameof(ProjeOnerileri), nameof(MerkezOnerileri),
            nameof(Uyarilar), nameof(UyarilarGorunur),
            nameof(SuzgecNotu), nameof(SuzgecNotuGorunur), nameof(AralikMetni), nameof(AralikGorunur),
            nameof(FirmaHatalariMetni), nameof(FirmaHatalariGorunur), nameof(TakvimNotu),
            nameof(GrafiklerGorunur), nameof(TakvimBasligi), nameof(AkisNoktalari),
            nameof(NetBasligi), nameof(NetNoktalari), nameof(KumulatifGorunur), nameof(KumulatifEngeli),
            nameof(KumulatifEngelGorunur), nameof(KumulatifNoktalar), nameof(AylikOzetNoktalari),
            nameof(AylikOzetGorunur), nameof(TahsilatKaynaklari), nameof(OdemeKaynaklari),
            nameof(DisKovaTablosu), nameof(DisKovaGorunur), nameof(KirilimsizTablosu),
            nameof(KirilimsizAciklamasi), nameof(BosNotu), nameof(BosNotuGorunur),
        })
        {
            OnPropertyChanged(alan);
        }
    }

    private void OzetiKur(PatronNakitAkis n)
    {
        // For example, project P1 and centre M2 give "Süzgeç uygulandı: proje P1 · sorumluluk
        // merkezi M2."; with neither set, the note is empty and hidden.
        var suzgec = new List<string>();
        if (n.ProjeKod is not null) suzgec.Add("proje " + n.ProjeKod);
        if (n.MerkezKod is not null) suzgec.Add("sorumluluk merkezi " + n.MerkezKod);
        SuzgecNotu = suzgec.Count > 0
            ? "Süzgeç uygulandı: " + string.Join(" · ", suzgec) + "."
            : string.Empty;

        AralikMetni = PatronRaporYardimcisi.Aralik(
            n.Baslangic, n.Bitis, n.Konsolide, "Pencere ", "");

        // Net is rounded to two decimals with banker's rounding. For example, 100.125 becomes
        // 10012.5, which rounds to the even 10012, giving 100.12.
        double net = Math.Round((n.Giris.Toplam - n.Cikis.Toplam) * 100d, MidpointRounding.ToEven) / 100d;
        // The currency suffix is added to the payment and net labels but not to the collection
        // label.
        string tl = PatronRaporKurallari.TlEki(n);
        OzetSatirlari.Add(new PatronTutarSatiri(
            "Tahsil edilecek", n.Giris.Toplam, n.Giris.Adet, "belge", PatronFircalari.Yesil));
        OzetSatirlari.Add(new PatronTutarSatiri(
            "Ödenecek" + tl, n.Cikis.Toplam, n.Cikis.Adet, "belge"));
        // The net row gets its wording from NakitNetSozcugu and its brush from the sign of the net
        // value.
        OzetSatirlari.Add(new PatronTutarSatiri(
            $"Net{tl} ({PatronRaporGrafikleri.NakitNetSozcugu(net)})",
            net, null, "kayıt", PatronRaporYardimcisi.IsaretFircasi(net), true));
        // A missing opening balance is shown as 0 with an amber brush and a formatter that prints
        // "çözülemedi". This keeps it distinct from a real zero balance.
        OzetSatirlari.Add(n.AcilisBakiyesi is { } ac
            ? new PatronTutarSatiri("Açılış bakiyesi", ac, null, "kayıt")
            : new PatronTutarSatiri("Açılış bakiyesi", 0, null, "kayıt",
                PatronFircalari.Amber, false, _ => "çözülemedi"));

        FirmaHatalariMetni = PatronMetin.FirmaHatalari(n.FirmaHatalari, _firmaAdi) ?? string.Empty;
        TakvimNotu = PatronRaporGrafikleri.TakvimNotu(n);

        // An empty report leaves the chart fields as GrafikleriSifirla set them, so
        // GrafiklerGorunur stays false.
        if (!PatronRaporKurallari.BosMu(n))
        {
            GrafikleriKur(n);
        }
    }

    /// <summary>
    /// Must run before GrafikleriKur on each pass, because GrafikleriKur assigns the outer-bucket
    /// table only when one exists and would otherwise leave a stale table visible.
    /// </summary>
    private void GrafikleriSifirla()
    {
        GrafiklerGorunur = false;
        NetBasligi = KumulatifEngeli = TakvimBasligi = string.Empty;
        AylikOzetNoktalari = [];
        NetNoktalari = KumulatifNoktalar = AkisNoktalari = [];
        KumulatifGorunur = false;
        TahsilatKaynaklari = OdemeKaynaklari = PayListesi.Bos;
        DisKovaTablosu = GrafikTabloVerisi.Bos;
        DisKovaGorunur = false;
    }

    private void GrafikleriKur(PatronNakitAkis n)
    {
        // The flow and net charts use only forward buckets. The cumulative, monthly and
        // outer-bucket builders receive the full report or the full bucket list instead.
        IReadOnlyList<PatronNakitKovasi> kovalar = PatronRaporGrafikleri.IleriKovalar(n.Kovalar);
        string kirilim = PatronRaporGrafikleri.NakitKirilimAdi(n.Kirilim);
        GrafiklerGorunur = true;
        TakvimBasligi = "Nakit takvimi · " + kirilim;
        AkisNoktalari = GrafikOlcek.NoktalariKur(
            PatronRaporGrafikleri.NakitAkisNoktalari(kovalar));
        NetBasligi = "Dönem neti · " + kirilim;
        NetNoktalari = GrafikOlcek.NoktalariKur(
            PatronRaporGrafikleri.NakitNetNoktalari(kovalar));
        KumulatifEngeli = PatronRaporKurallari.KumulatifEngeli(n) ?? string.Empty;
        // The cumulative chart is shown only when no blocking message comes back. Its points are
        // computed either way.
        KumulatifGorunur = KumulatifEngeli.Length == 0;
        KumulatifNoktalar = GrafikOlcek.NoktalariKur(
            PatronRaporGrafikleri.KumulatifNoktalari(n));
        AylikOzetNoktalari = GrafikOlcek.NoktalariKur(
            PatronRaporGrafikleri.AylikOzetNoktalari(n));
        // Each direction keeps at most 8 named sources and folds the rest into "Diğer"; `true`
        // selects collections and `false` selects payments.
        TahsilatKaynaklari = GrafikOlcek.PaylariKur(
            PatronRaporGrafikleri.NakitKaynakPaylari(n.Kaynaklar, true), 8, "Diğer");
        OdemeKaynaklari = GrafikOlcek.PaylariKur(
            PatronRaporGrafikleri.NakitKaynakPaylari(n.Kaynaklar, false), 8, "Diğer");
        // The outer-bucket table appears only when the builder returns one; otherwise the reset
        // keeps it empty and hidden.
        if (PatronRaporGrafikleri.NakitDisKovaTablosu(n.Kovalar) is { } disKova)
        {
            DisKovaTablosu = disKova;
            DisKovaGorunur = true;
        }
    }

    private void OzetSatirlariniKur(PatronNakitAkis n)
    {
        // The source section is added only when sources exist. Each card shows collection and
        // payment totals, plus a warning with the overdue amount when it is nonzero, stating that
        // the amount is excluded from the totals.
        if (n.Kaynaklar.Count > 0)
        {
            Satirlar.Add(PatronRaporSatiri.Baslik("Nereden geliyor"));
            foreach (PatronNakitKaynakToplami kaynak in n.Kaynaklar)
            {
                Satirlar.Add(PatronRaporSatiri.Kart(
                    PatronRaporKurallari.KaynakEtiketi(kaynak.Kaynak, kaynak.KaynakHam),
                    null,
                    PatronBicim.AdetFormat(kaynak.Adet) + " belge",
                    null) with
                {
                    Detay = "Tahsil " + PatronSayi.TlFormat(kaynak.Giris, false) + " · Öde "
                        + PatronSayi.TlFormat(kaynak.Cikis, false),
                    Uyari = kaynak.Gecikmis != 0
                        ? "Vadesi geçmiş " + PatronSayi.TlFormat(kaynak.Gecikmis, false)
                            + " — toplama dahil değil"
                        : string.Empty,
                });
            }
        }

        // This header is added even when no excluded items follow. Cards for both kinds of
        // excluded item turn amber when their count is above zero.
        Satirlar.Add(PatronRaporSatiri.Baslik("Toplamlara girmeyenler"));
        foreach (AyriKalem ayri in PatronRaporKurallari.AyriKalemler(n)
            .Concat(PatronRaporKurallari.DovizliAyriKalemler(n)))
        {
            Satirlar.Add(PatronRaporSatiri.Kart(
                ayri.Baslik, $"{PatronBicim.AdetFormat(ayri.Deger.Adet)} {ayri.AdetBirimi} · {ayri.Aciklama}",
                PatronRaporKurallari.TutarMetni(ayri),
                ayri.Deger.Adet > 0 ? PatronFircalari.Amber : null) with { SolAltSatiri = 2 });
        }
        // Adds fill-rate rows for project and centre, or the given message when the server sent no
        // measurement.
        PatronRaporYardimcisi.DolulukEkle(Satirlar, n.Doluluk, true, false,
            "Proje ve sorumluluk merkezi doluluğu",
            "Sunucu bu kapsamda doluluk ölçümü göndermedi.");

        // The missing-project/centre table counts only the items on screen, and its caption says
        // so when the item list was truncated.
        KirilimsizTablosu = PatronRaporGrafikleri.KirilimsizTablosu(
            PatronRaporGrafikleri.KirilimsizSayaclar(n.Kalemler));
        KirilimsizAciklamasi = "Görünen kalemlerde proje ya da sorumluluk merkezi boş olanlar"
            + (n.KalemlerKirpildi
                ? " — liste kırpıldı, sayım yalnız görünen kalemleri kapsar."
                : ".");

        // The empty-window note is set only for an empty report, and its wording depends on
        // whether group-internal items were removed.
        BosNotu = PatronRaporKurallari.BosMu(n)
            ? PatronGrupIciKurallari.BosNotu(
                n.Konsolide, n.GrupIciElenen, "Pencerede vadesi gelen açık belge yok.")
            : string.Empty;
    }

    private void TakvimiKur(PatronNakitAkis n)
    {
        // A bucket is kept if it has any documents or any nonzero amount; for example, zero counts
        // with Giris 50 still counts as movement.
        List<PatronNakitKovasi> kovalar = n.Kovalar
            .Where(k => k.GirisAdet + k.CikisAdet > 0 || k.Giris != 0 || k.Cikis != 0)
            .ToList();
        // Uses the same condition as KumulatifGorunur, so positions appear only when the
        // cumulative chart is allowed.
        bool pozisyonGoruntulensin =
            PatronRaporKurallari.KumulatifEngeli(n) is null;
        // The lead note names the breakdown and says "aylar" when the breakdown is "ay", and
        // "günler" otherwise.
        Satirlar.Add(PatronRaporSatiri.Not(PatronRaporKurallari.Etiketi(
                PatronRaporKurallari.NakitKirilimlari, n.Kirilim) + " · yalnız hareketi olan "
                + (n.Kirilim == "ay" ? "aylar" : "günler")
                + ". Vadesi geçmiş ve pencere sonrası satırları ileri toplama girmez.",
            null) with { NotSatiri = 1 });
        if (kovalar.Count == 0)
        {
            Satirlar.Add(PatronRaporSatiri.Not("Pencerede hareket yok."));
        }
        foreach (PatronNakitKovasi kova in kovalar)
        {
            var parcalar = new List<string>();
            // Each direction appears only when it has documents or an amount, and the position
            // appears only when allowed and the bucket carries a cumulative value.
            if (kova.GirisAdet > 0 || kova.Giris != 0)
                parcalar.Add($"Giriş {PatronSayi.TlFormat(kova.Giris, false)} ({PatronBicim.AdetFormat(kova.GirisAdet)})");
            if (kova.CikisAdet > 0 || kova.Cikis != 0)
                parcalar.Add($"Çıkış {PatronSayi.TlFormat(kova.Cikis, false)} ({PatronBicim.AdetFormat(kova.CikisAdet)})");
            if (pozisyonGoruntulensin && kova.Kumulatif is { } pozisyon)
                parcalar.Add("Pozisyon " + PatronSayi.TlFormat(pozisyon, false));
            // Buckets left out of the forward total get a "(toplama dahil değil)" suffix; the
            // value is the bucket net, coloured by its sign.
            Satirlar.Add(PatronRaporSatiri.Kart(
                PatronRaporKurallari.NakitKovaEtiketi(kova.Anahtar)
                    + (kova.IleriToplamaDahil ? string.Empty : " (toplama dahil değil)"),
                string.Join(" · ", parcalar),
                PatronSayi.TlFormat(kova.Net, false),
                PatronRaporYardimcisi.IsaretFircasi(kova.Net)));
        }
    }

    private void KalemleriKur(
        PatronNakitAkis n, IReadOnlyList<PatronNakitKalemi> kalemler)
    {
        // An empty direction gets a single note row instead of cards.
        if (kalemler.Count == 0)
        {
            Satirlar.Add(PatronRaporSatiri.Not("Bu yönde vadesi gelen belge yok."));
        }
        foreach (PatronNakitKalemi kalem in kalemler)
        {
            // Due date and source always lead the detail line. Document number, project and centre
            // follow only when present, and the company name only in consolidated reports.
            var parcalar = new List<string>
            {
                "Vade " + PatronTarih.IsoToTrTarih(kalem.Vade),
                PatronRaporKurallari.KaynakEtiketi(kalem.Kaynak, kalem.KaynakHam),
            };
            if (kalem.BelgeNo is { } bno) parcalar.Add("No " + bno);
            if (kalem.ProjeKod is { } pr) parcalar.Add("proje " + pr);
            if (kalem.MerkezKod is { } m) parcalar.Add("merkez " + m);
            if (n.Konsolide) parcalar.Add(_firmaAdi(kalem.FirmaKod));
            if (kalem.Gecikmis) parcalar.Add("vadesi geçmiş");
            if (!kalem.Dahil) parcalar.Add("toplama dahil değil");
            // The title falls back from name to code to "—". Excluded items use the secondary
            // brush, included overdue items amber, and other items no brush.
            Satirlar.Add(PatronRaporSatiri.Kart(
                kalem.Ad ?? kalem.Kod ?? "—",
                string.Join(" · ", parcalar),
                PatronRaporKurallari.TutarMetni(kalem),
                kalem.Dahil
                    ? (kalem.Gecikmis ? PatronFircalari.Amber : null)
                    : PatronFircalari.Ikincil));
        }
        // The truncation note goes after the rows and states that the totals still cover every
        // document.
        if (n.KalemlerKirpildi)
        {
            Satirlar.Add(PatronRaporSatiri.Not("Liste sınırlandı; toplamlar bütün belgeleri kapsar."));
        }
    }
}
