/*
 * Builds the stock value and sales report screen from a single loaded report. A loader fetches the
 * report for the selected period and breakdown, and Yansit rebuilds every bound text, flag and row
 * collection from it. The summary is rebuilt on every pass, while group or card rows are built
 * only for the active tab. Changing the tab or the pie measure re-runs the build from the loaded
 * data with no new request. Changing the period or the breakdown goes through the loader, which
 * requests the report again.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Stok değeri ve satış: özet/gruplar/kartlar. Sekmeler yüklü rapordan
/// kurulduğu için sekme geçişi istek başlatmaz.
/// </summary>
public sealed class PatronStokViewModel : PatronRaporEkrani
{
    /// <summary>
    /// Holds the current request parameter (period and breakdown) and the last loaded report in
    /// Veri. The base class receives the same instance.
    /// </summary>
    private readonly PatronRaporYukleyici<StokParametresi, PatronStok> _yukleyici;
    private readonly Func<string, string> _firmaAdi;
    /// <summary>
    /// The requested pie measure, defaulting to value. It survives reloads, but the chart shows
    /// whatever EtkinOlcut resolves from it for the loaded report.
    /// </summary>
    private StokOlcutu _olcut = StokOlcutu.Deger;

    /// <summary>Bitmiş ev kimi durumlar ana grupta mı kategoride mi: kırılım.</summary>
    public IReadOnlyList<CipGorunumu> KirilimCipleri { get; private set; } = [];

    /// <summary>
    /// Tab chips are keyed "0" to "2", matching the range SekmeSec accepts.
    /// </summary>
    public IReadOnlyList<CipGorunumu> SekmeCipleri { get; private set; } = [];

    /// <summary>
    /// These three summary collections are cleared and refilled by every Yansit call.
    /// </summary>
    public ObservableCollection<PatronTutarSatiri> DegerSatirlari { get; } = [];
    public ObservableCollection<PatronTutarSatiri> MiktarSatirlari { get; } = [];
    public ObservableCollection<PatronTutarSatiri> CiroSatirlari { get; } = [];

    /// <summary>
    /// UstSatirlar holds notes shown above the tab content, such as the empty-report note and
    /// breakdown fill rows. Satirlar holds the rows of the groups or cards tab.
    /// </summary>
    public ObservableCollection<PatronRaporSatiri> UstSatirlar { get; } = [];
    public ObservableCollection<PatronRaporSatiri> Satirlar { get; } = [];

    public PatronStokViewModel(
        IPatronRepository repository, string firma, Func<string, string> firmaAdi)
        : this(Yukleyici(repository, firma), firmaAdi)
    {
    }

    /// <summary>
    /// Yansit runs here so bound properties start from their empty-state values while Veri is still
    /// null.
    /// </summary>
    private PatronStokViewModel(
        PatronRaporYukleyici<StokParametresi, PatronStok> yukleyici, Func<string, string> firmaAdi)
        : base(yukleyici)
    {
        _yukleyici = yukleyici;
        _firmaAdi = firmaAdi;
        Yansit();
    }

    private static PatronRaporYukleyici<StokParametresi, PatronStok> Yukleyici(
        IPatronRepository repository, string firma) =>
        new(
            StokParametresi.Acilis,
            (p, yenile, ct) =>
            {
                // The period is resolved against today's date each time the request runs, so a
                // later refresh uses the date at that moment.
                var (baslangic, bitis) = PatronRaporKurallari.Parametreler(
                    p.Donem, RaporDonemleri.Bugun());
                // The refresh flag and cancellation token come from the loader unchanged.
                return repository.StokAsync(firma, baslangic, bitis, p.Kirilim, yenile, ct);
            },
            PatronHata.Mesaj);

    public string Baslik => "Stok Değeri ve Satış";
    /// <summary>
    /// Reads the loader's current parameter rather than the loaded report.
    /// </summary>
    public PatronDonemi Donem => _yukleyici.Parametre.Donem;
    public int Sekme { get; private set; }
    public bool OzetSekmesi => Sekme == 0;
    public string KirilimNotu =>
        "“Satılabilir bitmiş ev” gibi bir sınıfın hangi kolonda tutulduğu kurulumdan " +
        "kuruluma değişir: kimi ana grupta, kimi kategoride ya da markada tutar. " +
        "Kırılımı değiştirince aynı stok başka bir eksende gruplanır; miktar, " +
        "değer ve ciro TOPLAMLARI değişmez.";
    public string AralikMetni { get; private set; } = string.Empty;
    /// <summary>
    /// Computed from the collection count; Yansit raises its change notification after the rows are
    /// added.
    /// </summary>
    public bool UstSatirlarGorunur => UstSatirlar.Count > 0;
    public bool AralikGorunur => AralikMetni.Length > 0;
    public string DegerNotu { get; private set; } = string.Empty;
    public bool DegerNotuGorunur => DegerNotu.Length > 0;
    public string KapsamNotu { get; private set; } = string.Empty;
    public bool KapsamNotuGorunur => KapsamNotu.Length > 0;
    public string KurNotu { get; private set; } = string.Empty;
    public bool KurNotuGorunur => KurNotu.Length > 0;
    public string BirimUyarisi { get; private set; } = string.Empty;
    public bool BirimUyarisiGorunur => BirimUyarisi.Length > 0;
    public GrafikTabloVerisi BirimTablosu { get; private set; } = GrafikTabloVerisi.Bos;
    public bool BirimTablosuGorunur { get; private set; }
    public string DonemNotu { get; private set; } = string.Empty;
    public string KirilimSatiri { get; private set; } = string.Empty;
    public bool KirilimSatiriGorunur => KirilimSatiri.Length > 0;
    public string FirmaHatalariMetni { get; private set; } = string.Empty;
    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;

    // ----- Dağılım ve aylık gidiş -----
    public bool GrafiklerGorunur { get; private set; }
    public IReadOnlyList<CipGorunumu> OlcutCipleri { get; private set; } = [];
    public bool OlcutCipleriGorunur { get; private set; }
    public string PayBasligi { get; private set; } = string.Empty;
    public string PayAciklamasi { get; private set; } = string.Empty;
    public PayListesi GrupPaylari { get; private set; } = PayListesi.Bos;
    /// <summary>
    /// Currency formatter used for pie values; the false argument is passed to every total shown in
    /// TL here.
    /// </summary>
    private static string TlBicimi(double tutar) =>
        PatronSayi.TlFormat(tutar, false);

    /// <summary>
    /// Returns a formatter that captures the unit, so each call with a different unit yields a
    /// separate function.
    /// </summary>
    private static Func<double, string> MiktarBicimi(string? birim) =>
        m => PatronRaporKurallari.StokMiktarMetni(m, birim);
    public Func<double, string> PayTamBicimi { get; private set; } = TlBicimi;
    public IReadOnlyList<Nokta> CiroNoktalari { get; private set; } = [];
    public IReadOnlyList<Nokta> MiktarNoktalari { get; private set; } = [];
    public string MiktarGrafikBasligi { get; private set; } = "Aylık satış miktarı";
    /// <summary>
    /// Uses the chart palette entry at index 2 for the quantity series.
    /// </summary>
    public Brush MiktarFircasi => global::MineDor.Desktop.Controls.Grafik.GrafikRenkleri.Seri(2);
    public Func<double, string> MiktarEksenBicimi { get; } =
        PatronRaporGrafikleri.MiktarEksenMetni;
    public Func<double, string> MiktarTamBicimi { get; private set; } = MiktarBicimi(null);

    /// <summary>
    /// The record copy changes only the period and keeps the current breakdown; the loader performs
    /// the new request.
    /// </summary>
    public Task DonemSecAsync(PatronDonemi donem) =>
        _yukleyici.GuncelleAsync(p => p with { Donem = donem });

    /// <summary>
    /// Same as the period change, but only the breakdown key changes.
    /// </summary>
    public Task KirilimSecAsync(string kirilim) =>
        _yukleyici.GuncelleAsync(p => p with { Kirilim = kirilim });

    public void SekmeSec(int sekme)
    {
        // Repeating the current tab or passing a value outside 0 to 2 does nothing, so no rebuild
        // happens.
        if (Sekme == sekme || sekme < 0 || sekme > 2)
        {
            return;
        }
        Sekme = sekme;
        Yansit();   // İSTEK YOK: yüklü rapordan kurulur
    }

    public void OlcutSec(string anahtar)
    {
        // With no report loaded there are no options to match, and the measure stays as it was.
        var s = _yukleyici.Veri;
        if (s is null)
        {
            return;
        }
        // Only keys among the options available for this report are accepted. An unknown key
        // changes nothing and raises no notifications.
        foreach (var o in PatronRaporGrafikleri.OlcutSecenekleri(s))
        {
            if (!string.Equals(OlcutAnahtari(o), anahtar, StringComparison.Ordinal))
            {
                continue;
            }
            _olcut = o;
            // Yeni istek yok: yüklü rapordan kurulur.
            PayGrafiginiKur(s, PatronRaporKurallari.TekBirim(s));
            // Only the pie-related properties change here, so only they are announced instead of
            // the full Yansit list.
            foreach (var p in new[]
            {
                nameof(OlcutCipleri), nameof(OlcutCipleriGorunur),
                nameof(PayBasligi), nameof(PayAciklamasi),
                nameof(GrupPaylari), nameof(PayTamBicimi),
            })
            {
                OnPropertyChanged(p);
            }
            return;
        }
    }

    /// <summary>
    /// Gives false and null while no report is loaded.
    /// </summary>
    protected override (bool Konsolide, PatronGrupIci? Elenen) ElemeDurumu =>
        (_yukleyici.Veri?.Konsolide ?? false, _yukleyici.Veri?.GrupIciElenen);

    protected override void Yansit()
    {
        var s = _yukleyici.Veri;
        // The highlighted chip comes from both the requested breakdown and the one the loaded
        // report reports.
        KirilimCipleri = PatronRaporYardimcisi.Cipler(
            PatronRaporKurallari.StokKirilimlari,
            PatronRaporKurallari.SeciliKirilim(_yukleyici.Parametre.Kirilim, s?.Kirilim));
        // The previous card is passed back in together with the report's consolidation and
        // elimination data.
        GrupIciKarti = PatronGrupIciKarti.Kur(
            s?.Konsolide ?? false, s?.GrupIciElenen, _firmaAdi, GrupIciKarti);
        // Counts show 0 before a report is loaded.
        SekmeCipleri =
        [
            new("0", "Özet", Sekme == 0),
            new("1", "Gruplar (" + PatronBicim.AdetFormat(s?.Gruplar.Count ?? 0) + ")",
                Sekme == 1),
            new("2", "Kartlar (" + PatronBicim.AdetFormat(s?.Kalemler.Count ?? 0) + ")",
                Sekme == 2),
        ];

        // Clearing first keeps rows from piling up across tab switches and reloads.
        DegerSatirlari.Clear();
        MiktarSatirlari.Clear();
        CiroSatirlari.Clear();
        UstSatirlar.Clear();
        Satirlar.Clear();

        // Every text is reset to empty so its matching visibility flag turns false whenever a note
        // is absent or no report is loaded.
        AralikMetni = DegerNotu = KapsamNotu = KurNotu = BirimUyarisi = DonemNotu =
            KirilimSatiri = FirmaHatalariMetni = string.Empty;
        BirimTablosu = GrafikTabloVerisi.Bos;
        BirimTablosuGorunur = false;
        GrafiklerGorunur = false;
        OlcutCipleri = [];
        OlcutCipleriGorunur = false;
        PayBasligi = PayAciklamasi = string.Empty;
        GrupPaylari = PayListesi.Bos;
        PayTamBicimi = TlBicimi;
        CiroNoktalari = MiktarNoktalari = [];
        MiktarGrafikBasligi = "Aylık satış miktarı";
        MiktarTamBicimi = MiktarBicimi(null);
        // The summary is built on every tab once a report exists. Group or card rows are built
        // only for the active tab.
        if (s is not null)
        {
            var degerVar = PatronRaporKurallari.DegerYuzeyiVar(s);
            var birim = PatronRaporKurallari.TekBirim(s);
            OzetiKur(s, degerVar, birim);
            if (Sekme == 1)
            {
                GruplariKur(s, degerVar, birim);
            }
            else if (Sekme == 2)
            {
                KartlariKur(s, degerVar);
            }
        }

        // These properties use plain setters, so each one and each derived visibility flag is
        // announced by name. The observable collections notify on their own.
        foreach (var p in new[]
        {
            nameof(Donem), nameof(KirilimCipleri),
            nameof(Sekme), nameof(SekmeCipleri), nameof(OzetSekmesi),
            nameof(AralikMetni), nameof(AralikGorunur),
            nameof(DegerNotu), nameof(DegerNotuGorunur),
            nameof(KapsamNotu), nameof(KapsamNotuGorunur),
            nameof(KurNotu), nameof(KurNotuGorunur),
            nameof(BirimUyarisi), nameof(BirimUyarisiGorunur),
            nameof(BirimTablosu), nameof(BirimTablosuGorunur),
            nameof(DonemNotu), nameof(KirilimSatiri), nameof(KirilimSatiriGorunur),
            nameof(FirmaHatalariMetni), nameof(FirmaHatalariGorunur),
            nameof(UstSatirlarGorunur),
            nameof(GrafiklerGorunur), nameof(OlcutCipleri), nameof(OlcutCipleriGorunur),
            nameof(PayBasligi), nameof(PayAciklamasi), nameof(GrupPaylari), nameof(PayTamBicimi),
            nameof(CiroNoktalari), nameof(MiktarNoktalari),
            nameof(MiktarGrafikBasligi), nameof(MiktarTamBicimi),
        })
        {
            OnPropertyChanged(p);
        }
    }

    /// <summary>
    /// Özet sekmesi: değer, miktar ve ciro satırları, notlar ve grafikler.
    /// Değer hesaplanamıyorsa değer satırı "Hesaplanamadı" gösterir.
    /// </summary>
    private void OzetiKur(PatronStok s, bool degerVar, string? birim)
    {
        // Builds the date range text with the "Satış dönemi " prefix, taking consolidation into
        // account.
        AralikMetni = PatronRaporYardimcisi.Aralik(
            s.Baslangic, s.Bitis, s.Konsolide, "Satış dönemi ");
        // When value can be computed, the label gains "(eksik)" for a partial status and a null
        // total shows as 0. Otherwise an amber row is added whose formatter always returns
        // "Hesaplanamadı".
        DegerSatirlari.Add(degerVar
            ? new PatronTutarSatiri(
                s.DegerDurumu == PatronStokDegerDurumu.Kismi
                    ? "Stok değeri (eksik)" : "Stok değeri",
                s.ToplamDeger ?? 0,
                s.MaliyetliKalem,
                "kartın maliyeti biliniyor")
            : new PatronTutarSatiri(
                "Stok değeri", 0, null, "kayıt", PatronFircalari.Amber, true,
                _ => "Hesaplanamadı"));
        // The value note is suppressed only when the status is Hazir.
        DegerNotu = s.DegerDurumu == PatronStokDegerDurumu.Hazir
            ? string.Empty : PatronRaporKurallari.DegerNotu(s) ?? string.Empty;
        KapsamNotu = PatronRaporKurallari.KapsamNotu(s) ?? string.Empty;
        KurNotu = PatronRaporKurallari.KurNotu(s) ?? string.Empty;
        // The card count covers both costed and uncosted cards. The label warns about mixed units
        // when the report is multi-unit.
        MiktarSatirlari.Add(new PatronTutarSatiri(
            s.CokBirimli ? "Eldeki (karışık birim)" : "Eldeki",
            s.ToplamMiktar, s.MaliyetliKalem + s.MaliyetsizKalem, "kart", null, false,
            miktar => PatronRaporKurallari.StokMiktarMetni(miktar, birim)));
        BirimUyarisi = PatronRaporKurallari.BirimUyarisi(s) ?? string.Empty;
        // The unit table is shown only when the report yields one.
        if (PatronRaporGrafikleri.BirimTablosu(s) is { } birimTablo)
        {
            BirimTablosu = birimTablo;
            BirimTablosuGorunur = true;
        }
        CiroSatirlari.Add(new PatronTutarSatiri(
            "Dönem cirosu (KDV hariç)", s.ToplamCiro, null, "kayıt", PatronFircalari.Yesil, false));
        CiroSatirlari.Add(new PatronTutarSatiri(
            "Dönem satış miktarı", s.ToplamSatisMiktari, null, "kayıt", null, false,
            miktar => PatronRaporKurallari.StokMiktarMetni(miktar, birim)));
        DonemNotu = PatronRaporKurallari.DonemNotu(s);
        KirilimSatiri = PatronRaporGrafikleri.KirilimSatiri(s) ?? string.Empty;
        FirmaHatalariMetni = PatronMetin.FirmaHatalari(s.FirmaHatalari, _firmaAdi)
            ?? string.Empty;
        // For an empty report the note is added and fill rows are still listed. The method then
        // returns before the charts, so GrafiklerGorunur stays false.
        var bosMu = PatronRaporKurallari.BosMu(s);
        if (bosMu)
        {
            UstSatirlar.Add(PatronRaporSatiri.Not(
                PatronGrupIciKurallari.BosNotu(
                    s.Konsolide, s.GrupIciElenen, "Seçilen depolarda stok ve dönemde satış yok."), null));
        }
        PatronRaporYardimcisi.DolulukEkle(
            UstSatirlar, s.Doluluk, false, false, "Kırılım doluluğu", null,
            PatronRaporGrafikleri.GrupsuzKovaNotu(s));
        if (bosMu)
        {
            return;
        }

        // Charts are enabled only past the empty check.
        GrafiklerGorunur = true;
        PayGrafiginiKur(s, birim);
        CiroNoktalari = GrafikOlcek.NoktalariKur(PatronRaporGrafikleri.CiroNoktalari(s));
        MiktarNoktalari = GrafikOlcek.NoktalariKur(
            PatronRaporGrafikleri.SatisMiktariNoktalari(s));
        // For example, unit "kg" gives "Aylık satış miktarı (kg)", while a null unit keeps the
        // plain title.
        MiktarGrafikBasligi = "Aylık satış miktarı" + (birim is null ? "" : " (" + birim + ")");
        MiktarTamBicimi = MiktarBicimi(birim);
    }

    /// <summary>
    /// Shared by OzetiKur and OlcutSec, so the pie is rebuilt the same way on a full build or a
    /// measure change.
    /// </summary>
    private void PayGrafiginiKur(PatronStok s, string? birim)
    {
        // Çipler ve pay grafiği seçilen değil, etkin ölçütü gösterir.
        var etkin = PatronRaporGrafikleri.EtkinOlcut(s, _olcut);
        var secenekler = PatronRaporGrafikleri.OlcutSecenekleri(s);
        OlcutCipleri = secenekler
            .Select(o => new CipGorunumu(
                OlcutAnahtari(o), PatronRaporGrafikleri.Etiket(o), o == etkin))
            .ToList();
        // Chips appear only when the report offers more than one measure.
        OlcutCipleriGorunur = secenekler.Count > 1;
        PayBasligi = PatronRaporGrafikleri.StokPayBasligi(s.Kirilim);
        PayAciklamasi = PatronRaporGrafikleri.PayAciklamasi(etkin);
        // The group shares are passed on with a limit of 8 and the label "Diğer".
        GrupPaylari = GrafikOlcek.PaylariKur(
            PatronRaporGrafikleri.GrupPaylari(s, etkin), 8, "Diğer");
        // A quantity measure formats with the single unit; value and revenue format as TL.
        PayTamBicimi = etkin == StokOlcutu.Miktar ? MiktarBicimi(birim) : TlBicimi;
    }

    /// <summary>
    /// Every measure other than value and quantity maps to "ciro". These keys become chip keys and
    /// are compared ordinally in OlcutSec.
    /// </summary>
    private static string OlcutAnahtari(StokOlcutu olcut) => olcut switch
    {
        StokOlcutu.Deger => "deger",
        StokOlcutu.Miktar => "miktar",
        _ => "ciro",
    };

    private void GruplariKur(PatronStok s, bool degerVar, string? birim)
    {
        // Moves the bucket with no breakdown entry to the end before shares are computed.
        var gruplar = PatronRaporKurallari.KirilimsizSona(s.Gruplar, g => g.Kirilimsiz);
        // Shares use value when it is available (a null value counts as 0) and quantity otherwise.
        // The list lines up index by index with gruplar.
        var oranlar = PatronRaporKurallari.PayOranlari(
            gruplar.Select(g => degerVar ? g.Deger ?? 0 : g.Miktar).ToList());
        // An empty list gets a note, and the loop below does nothing.
        if (gruplar.Count == 0)
        {
            Satirlar.Add(PatronRaporSatiri.Not("Kırılıma girecek kova yok.", null));
        }
        for (var i = 0; i < gruplar.Count; i++)
        {
            var g = gruplar[i];
            var parcalar = new List<string>();
            // The code is shown only for real buckets whose code is non-blank and differs from the
            // name.
            if (!g.Kirilimsiz && !string.IsNullOrWhiteSpace(g.Kod) && g.Kod != g.Ad)
            {
                parcalar.Add(g.Kod);
            }
            parcalar.Add(PatronBicim.AdetFormat(g.KalemSayisi) + " kart");
            if (s.Konsolide)
            {
                // The firm name is added only in consolidated reports, where groups can come from
                // several firms.
                parcalar.Add(_firmaAdi(g.FirmaKod));
            }
            if (g.Kirilimsiz)
            {
                parcalar.Add("kırılım girilmemiş");
            }
            var detay = new List<string>();
            // When value is the headline figure, on-hand quantity moves into the detail line.
            // Otherwise quantity is already the headline.
            if (degerVar)
            {
                detay.Add("Eldeki " + PatronRaporKurallari.StokMiktarMetni(g.Miktar, birim));
            }
            detay.Add("Ciro " + PatronSayi.TlFormat(g.Ciro, false));
            detay.Add("Satış " + PatronRaporKurallari.StokMiktarMetni(g.SatisMiktari, birim));
            Satirlar.Add(PatronRaporSatiri.Kart(
                g.Ad,
                string.Join(" · ", parcalar),
                degerVar ? (g.Deger is { } d ? PatronSayi.TlFormat(d, false)
                           : "maliyet bilinmiyor")
                         : PatronRaporKurallari.StokMiktarMetni(g.Miktar, birim),
                degerVar && g.Deger is null ? PatronFircalari.Amber : null) with
            {
                Detay = string.Join(" · ", detay),
                Pay = oranlar[i],
                PayFircasi = PatronRaporYardimcisi.PayFircasi(g.Kirilimsiz),
            });
        }
        // Signals that only part of the buckets are listed while the totals still cover them all.
        if (s.GruplarKirpildi)
        {
            Satirlar.Add(PatronRaporSatiri.Not(
                "Kova listesi en büyüklerle sınırlandı; toplamlar bütün kovaları kapsar.",
                null));
        }
    }

    private void KartlariKur(PatronStok s, bool degerVar)
    {
        // An empty card list gets a note, and the loop adds nothing.
        if (s.Kalemler.Count == 0)
        {
            Satirlar.Add(PatronRaporSatiri.Not("Listelenecek stok kartı yok.", null));
        }
        foreach (var k in s.Kalemler)
        {
            var parcalar = new List<string> { k.Kod };
            // Falls back to the group code when the group name is blank; nothing is added if both
            // are blank.
            var grup = string.IsNullOrWhiteSpace(k.GrupAd) ? k.GrupKod : k.GrupAd;
            if (!string.IsNullOrWhiteSpace(grup))
            {
                parcalar.Add(grup);
            }
            if (s.Konsolide)
            {
                parcalar.Add(_firmaAdi(k.FirmaKod));
            }
            var detay = new List<string>();
            // Value and unit cost go into the detail only when the report can compute value.
            if (degerVar)
            {
                detay.Add("Değer " + (k.Deger is { } d
                    ? PatronSayi.TlFormat(d, false) : "maliyet bilinmiyor"));
                if (k.BirimMaliyet is { } bm)
                {
                    // Unit cost is formatted with the true flag, unlike the other TL amounts here.
                    detay.Add("birim " + PatronSayi.TlFormat(bm, true));
                }
            }
            detay.Add("Ciro " + PatronSayi.TlFormat(k.Ciro, false));
            detay.Add("Satış " + PatronRaporKurallari.StokMiktarMetni(k.SatisMiktari, k.Birim));
            // The card headline is always the on-hand quantity in the card's own unit.
            Satirlar.Add(PatronRaporSatiri.Kart(
                k.Ad,
                string.Join(" · ", parcalar),
                PatronRaporKurallari.StokMiktarMetni(k.Miktar, k.Birim)) with
            {
                Detay = string.Join(" · ", detay),
            });
        }
        // Notes that the card list is trimmed while the totals cover every card.
        if (s.KalemlerKirpildi)
        {
            Satirlar.Add(PatronRaporSatiri.Not(
                "Kart listesi sınırlandı; toplamlar bütün kartları kapsar.", null));
        }
    }
}
