/*
 * Turns per-firm data-status rows from the repository into display-ready cards and an optional
 * overview chart. VeriyiCekAsync fetches the list, stores it, derives the unreadable-firm text,
 * builds the overview only when the rules allow it, and then rebuilds the card collection with one
 * card per row. AlanlariYansit raises change notifications for the values that VeriyiCekAsync sets
 * but that do not notify on their own. Each card class computes its strings, brushes and chart
 * points once in its constructor. All formatting and decisions are delegated to
 * PatronVeriDurumuKurallari.
 */
namespace MineDor.Desktop.ViewModels;

using System.Collections.ObjectModel;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls.Grafik;

/// <summary>
/// YÖNETİCİ PANOSU · VERİ DURUMU sekmesi.
/// <para>
/// Veri API'dedir; VM yalnız boru: satırı alır, <see cref="PatronVeriDurumuKurallari.RaporHazirligi"/> ile "hangi rapor
/// bugün çıkar" sorusunu süzer, sayaçları dizer.
/// </para>
/// </summary>
public sealed class PatronVeriDurumuViewModel : PatronEkranTabani {
    private readonly IPatronRepository _repository;
    private readonly string _firma;
    /// <summary>
    /// Null until the first fetch completes; an empty list still counts as loaded, which is how
    /// BosGorunur tells "no firms" apart from "not loaded yet".
    /// </summary>
    private IReadOnlyList<PatronFirmaVeriDurumu>? _veri;

    /// <summary>Firma kartları; VM kurar.</summary>
    public ObservableCollection<PatronVeriDurumuKarti> Kartlar { get; } = [];

    /// <summary>
    /// Kept as an empty string rather than null so that OkunamayanGorunur can simply test Length.
    /// </summary>
    public string OkunamayanMetni { get; private set; } = string.Empty;

    public PatronVeriDurumuViewModel(IPatronRepository repository, string firma) {
        _repository = repository;
        _firma = firma;
    }

    public override bool VeriVar => _veri is not null;

    public string Baslik => "Veri Durumu";

    /// <summary>Kabukta sekmenin altına yazılan satır.</summary>
    public string? AltBaslik { get; init; }

    public bool AltBaslikGorunur => !string.IsNullOrWhiteSpace(AltBaslik);
    public string Aciklama =>
        "Hangi raporun bugün çıkacağını ve çıkmayan rapor için hangi alanın doldurulması gerektiğini gösterir. "
        + "Sayaçlar son 12 ayı kapsar.";
    public bool OkunamayanGorunur => OkunamayanMetni.Length > 0;
    public bool BosGorunur => VeriVar && Kartlar.Count == 0;
    public string BosMetni => "Bu kapsamda firma yok.";

    /// <summary>Sekmenin üstündeki genel bakış grafikleri; çizilecek veri yoksa null.</summary>
    public PatronVeriDurumuGenelBakis? GenelBakis { get; private set; }

    public bool GenelBakisGorunur => GenelBakis is not null;

    /// <summary>
    /// ConfigureAwait(true) resumes on the captured context, which matters because Kartlar, a bound
    /// collection, is cleared and refilled after the await.
    /// </summary>
    protected override async Task VeriyiCekAsync(bool yenile, CancellationToken ct) {
        IReadOnlyList<PatronFirmaVeriDurumu> veri =
            await _repository.VeriDurumuAsync(_firma, yenile, ct).ConfigureAwait(true);
        _veri = veri;

        // The rule returns null when there is nothing to report; that null becomes an empty
        // string, which hides the text.
        OkunamayanMetni = PatronVeriDurumuKurallari.OkunamayanFirmaMetni(veri) ?? string.Empty;
        // GenelBakis stays null when the rule says nothing can be drawn, so GenelBakisGorunur
        // turns false and no overview object is built.
        GenelBakis = PatronVeriDurumuKurallari.GenelBakisCizilir(veri) ? new PatronVeriDurumuGenelBakis(veri) : null;

        // Every fetch replaces all cards. Rows with an error still get a card, which shows the
        // error in place of content.
        Kartlar.Clear();
        foreach (PatronFirmaVeriDurumu f in veri) {
            Kartlar.Add(new PatronVeriDurumuKarti(f));
        }
    }

    /// <summary>
    /// Kartlar notifies through its own collection events, so it is not listed here; BosGorunur is
    /// listed because it depends on Kartlar.Count and VeriVar.
    /// </summary>
    protected override void AlanlariYansit() {
        OnPropertyChanged(nameof(OkunamayanMetni));
        OnPropertyChanged(nameof(OkunamayanGorunur));
        OnPropertyChanged(nameof(BosGorunur));
        OnPropertyChanged(nameof(GenelBakis));
        OnPropertyChanged(nameof(GenelBakisGorunur));
    }
}

/// <summary>
/// Sekme ÜSTÜNDEKİ grafikler: firmalar genelinde doluluk ve hacim eğrileri.
/// </summary>
public sealed class PatronVeriDurumuGenelBakis {
    /// <summary>
    /// Axis labels and full values use different number formats but share the leading "%" sign.
    /// </summary>
    public Func<double, string> DolulukEksenBicimi { get; } = d => "%" + PatronSayi.MiktarFormat(d);

    public Func<double, string> DolulukTamBicimi { get; } = d => "%" + PatronSayi.PatronYuzdeFormat(d);

    public Func<double, string> HacimTamBicimi { get; } = d => PatronSayi.MiktarFormat(d) + " satır";

    public Brush HacimRengi { get; } = GrafikRenkleri.Seri(3);

    /// <summary>
    /// Throws on a null list; everything else is computed once here, and the chart points are
    /// scaled through GrafikOlcek.NoktalariKur.
    /// </summary>
    public PatronVeriDurumuGenelBakis(IReadOnlyList<PatronFirmaVeriDurumu> firmalar) {
        ArgumentNullException.ThrowIfNull(firmalar);

        // Finds the oldest slip date across all firms first, then turns that single date into
        // display text.
        EnEskiFisMetni = PatronVeriDurumuKurallari.EnEskiFisMetni(PatronVeriDurumuKurallari.EnEskiFisTarihi(firmalar));
        OkunamayanMetni = PatronVeriDurumuKurallari.GenelBakisOkunamayanMetni(firmalar) ?? string.Empty;
        DolulukNoktalari = GrafikOlcek.NoktalariKur(PatronVeriDurumuKurallari.DolulukNoktalari(firmalar));
        HacimNoktalari = GrafikOlcek.NoktalariKur(PatronVeriDurumuKurallari.HacimNoktalari(firmalar));
    }

    public string EnEskiFisMetni { get; }
    public string OkunamayanMetni { get; }
    public bool OkunamayanGorunur => OkunamayanMetni.Length > 0;

    public IReadOnlyList<Nokta> DolulukNoktalari { get; }
    public IReadOnlyList<Nokta> HacimNoktalari { get; }
}

public sealed class PatronVeriDurumuKarti {
    /// <summary>
    /// Throws on a null row. A row carrying Hata takes an early exit, so no rule runs on data that
    /// could not be read.
    /// </summary>
    public PatronVeriDurumuKarti(PatronFirmaVeriDurumu f) {
        ArgumentNullException.ThrowIfNull(f);

        FirmaAd = f.FirmaAd;
        FirmaKod = f.FirmaKod;

        // Every list is set empty and AyrismaGorunur and FarkGrafigiGorunur keep their default
        // false; IcerikGorunur then hides the content and HataNotu explains why.
        if (f.Hata is { } hata) {
            HataMetni = "Bu firmanın verisi okunamadı. " + hata;
            FisTarihiMetni = string.Empty;
            FisTarihiFircasi = PatronFircalari.Ikincil;
            Hazirlik = [];
            Doluluklar = [];
            SayacSatirlari = [];
            Paneller = [];
            FarkNoktalari = [];
            Notlar = [];
            return;
        }

        HataMetni = string.Empty;
        FisTarihiMetni = PatronVeriDurumuKurallari.FirmaFisTarihiMetni(f);
        // A missing MuhasebeSonFisTarihi is highlighted in amber; any present date uses the
        // secondary brush.
        FisTarihiFircasi = f.MuhasebeSonFisTarihi is null ? PatronFircalari.Amber : PatronFircalari.Ikincil;

        Hazirlik = PatronVeriDurumuKurallari.RaporHazirligi(f)
            .Select(h => new PatronVeriDurumuHazirlikSatiri(h)).ToList();

        // Each entry passes a (coded count, total count) pair over the last 12 months. The third
        // entry measures masraf cards rather than movements, so it overrides the unit with "kart".
        Doluluklar = [
            new("Proje kodu", PatronVeriDurumuKurallari.DolulukOrani(f.ProjeKodluHareket12Ay, f.CariHareket12Ay),
                "Proje kodlu", "Proje kodu yok", "Son 12 ayda cari hareket yok; doluluk ölçülemiyor."),
            new("Sorumluluk merkezi kodu",
                PatronVeriDurumuKurallari.DolulukOrani(f.SrmKodluHareket12Ay, f.CariHareket12Ay),
                "Merkez kodlu", "Merkez kodu yok", "Son 12 ayda cari hareket yok; doluluk ölçülemiyor."),
            new("Masraf kartı grup kodu", PatronVeriDurumuKurallari.DolulukOrani(f.GrupKodluMasrafKarti, f.MasrafKarti),
                "Grup kodlu kart", "Grup kodu yok", "Tanımlı masraf kartı yok.", "kart"),
        ];

        // Chunk(2) pairs the counters into rows of a two-column grid. With 5 counters this gives 3
        // rows, and the third row has a null right cell, which hides that column.
        SayacSatirlari = PatronVeriDurumuKurallari.VeriDurumuSayaclari(f)
            .Chunk(2)
            .Select(c => new PatronVeriDurumuSayacSatiri(c[0], c.Length > 1 ? c[1] : null)).ToList();

        // Muhasebe ↔ Ticari panel kartları + AYRIŞMA işareti.
        Paneller = f.HesapPanelleri.Select(p => new PatronVeriDurumuPaneli(p)).ToList();
        // A single diverging panel is enough to show the card-level divergence note.
        AyrismaGorunur = Paneller.Any(p => p.Ayrisiyor);

        // Fark eğrisi yalnız en az bir panel ölçüldüyse kurulur.
        FarkGrafigiGorunur = Paneller.Any(p => p.Olculdu);
        // The points are built from the raw HesapPanelleri rather than the view panels. When no
        // panel was measured, the list is left empty instead of being scaled.
        FarkNoktalari = FarkGrafigiGorunur
            ? GrafikOlcek.NoktalariKur(PatronVeriDurumuKurallari.FarkNoktalari(f.HesapPanelleri))
            : Array.Empty<Nokta>();

        // Each note is prefixed with a bullet for display.
        Notlar = f.Notlar.Select(n => "• " + n).ToList();
    }

    public string FirmaAd { get; }
    public string FirmaKod { get; }

    public string HataMetni { get; }
    public bool HataGorunur => HataMetni.Length > 0;
    public string HataNotu =>
        "Sayaçlar ve hazırlık listesi bu firma için GÖSTERİLMİYOR: okunamayan veri, “veri yok” demek değildir.";

    public bool IcerikGorunur => !HataGorunur;

    public string FisTarihiMetni { get; }
    public Brush FisTarihiFircasi { get; }

    public IReadOnlyList<PatronVeriDurumuHazirlikSatiri> Hazirlik { get; }
    public bool HazirlikGorunur => Hazirlik.Count > 0;

    public IReadOnlyList<PatronVeriDurumuDolulugu> Doluluklar { get; }

    /// <summary>Sayaçlar iki sütunlu ızgarada.</summary>
    public IReadOnlyList<PatronVeriDurumuSayacSatiri> SayacSatirlari { get; }

    public IReadOnlyList<PatronVeriDurumuPaneli> Paneller { get; }
    /// <summary>
    /// Also true for error cards, because their panel list is empty; there the content, including
    /// this message, is hidden by IcerikGorunur.
    /// </summary>
    public bool PanelYokGorunur => Paneller.Count == 0;

    public string PanelYokMetni =>
        "Bu firmada tanımlı hesap paneli yok; kasa/banka kartları panolarda görünmez.";

    /// <summary>Panellerden biri ayrışıyorsa işaret görünür.</summary>
    public bool AyrismaGorunur { get; }

    public string AyrismaNotu =>
        "Muhasebe bakiyesi ile kasa/banka kartlarının ticari bakiyesi AYRIŞIYOR. Panolardaki rakam muhasebeden okunur; "
        + "Mikro’nun kasa/banka ekranındaki rakam ticari taraftan. Aradaki fark kapanmadan iki ekran aynı sayıyı "
        + "göstermez.";

    public IReadOnlyList<Nokta> FarkNoktalari { get; }

    /// <summary>En az bir panel ölçüldüyse fark eğrisi çizilir.</summary>
    public bool FarkGrafigiGorunur { get; }
    public Brush FarkRengi => GrafikRenkleri.Seri(5);

    public IReadOnlyList<string> Notlar { get; }
    public bool NotlarGorunur => Notlar.Count > 0;
}

public sealed class PatronVeriDurumuHazirlikSatiri {
    /// <summary>
    /// Throws on null. Title and description are copied as they are, and the badge text comes from
    /// the rules' label for h.Durum.
    /// </summary>
    public PatronVeriDurumuHazirlikSatiri(RaporHazirligi h) {
        ArgumentNullException.ThrowIfNull(h);

        Baslik = h.Baslik;
        Aciklama = h.Aciklama;
        RozetMetni = PatronVeriDurumuKurallari.Etiket(h.Durum);
        // Green means the report is ready, amber means it is limited, and every other state is red.
        RozetRengi = h.Durum == HazirlikDurumu.Hazir
            ? PatronFircalari.Yesil
            : h.Durum == HazirlikDurumu.Kisitli ? PatronFircalari.Amber : PatronFircalari.Kirmizi;
    }

    public string Baslik { get; }
    public string Aciklama { get; }
    public string RozetMetni { get; }
    public Brush RozetRengi { get; }
}

public sealed class PatronVeriDurumuDolulugu {
    /// <summary>
    /// Throws only when d is null. When d is not measured, Liste is the shared empty PayListesi and
    /// Aciklama is empty, so no percentage appears.
    /// </summary>
    public PatronVeriDurumuDolulugu(string baslik, Doluluk d, string kodluEtiket, string kodsuzEtiket,
        string olculemezMetni, string birim = "hareket") {
        ArgumentNullException.ThrowIfNull(d);

        Baslik = baslik;
        Olculdu = d.Olculdu;
        OlculemezMetni = olculemezMetni;
        Liste = d.Olculdu ? PatronVeriDurumuKurallari.DolulukPaylari(d, kodluEtiket, kodsuzEtiket) : PayListesi.Bos;
        Aciklama = d.Olculdu ? "Doluluk %" + PatronSayi.PatronYuzdeFormat(d.Yuzde) : string.Empty;
        // The closure captures birim, so value tooltips read as a formatted amount followed by
        // "hareket" or, for the masraf card entry, "kart".
        TamBicim = deger => PatronSayi.MiktarFormat(deger) + " " + birim;
        // Requires Olculdu, so an unmeasured ratio never shows the low-fill warning, whatever
        // Dusuk holds.
        DusukGorunur = d.Olculdu && d.Dusuk;
    }

    public string Baslik { get; }

    /// <summary>Ölçülemezse yüzde gösterilmez.</summary>
    public bool Olculdu { get; }

    public bool OlculemezGorunur => !Olculdu;
    public string OlculemezMetni { get; }

    public PayListesi Liste { get; }
    public string Aciklama { get; }
    public Func<double, string> TamBicim { get; }
    public bool DusukGorunur { get; }
    public string DusukNotu => PatronVeriDurumuKurallari.DusukDolulukNotu;
}

public sealed class PatronVeriDurumuSayacSatiri {
    /// <summary>
    /// The left counter is required. A null right counter leaves the right label and value empty
    /// and sets SagGorunur to false, which is the odd-count case from Chunk(2).
    /// </summary>
    public PatronVeriDurumuSayacSatiri(VeriDurumuSayaci sol, VeriDurumuSayaci? sag) {
        ArgumentNullException.ThrowIfNull(sol);

        SolEtiket = sol.Etiket;
        SolDeger = PatronBicim.AdetFormat(sol.Deger);
        SagEtiket = sag?.Etiket ?? string.Empty;
        SagDeger = sag is not null ? PatronBicim.AdetFormat(sag.Deger) : string.Empty;
        SagGorunur = sag is not null;
    }

    public string SolEtiket { get; }
    public string SolDeger { get; }
    public string SagEtiket { get; }
    public string SagDeger { get; }
    public bool SagGorunur { get; }
}

public sealed class PatronVeriDurumuPaneli {
    public PatronVeriDurumuPaneli(PatronHesapPaneliDurumu p) {
        ArgumentNullException.ThrowIfNull(p);

        // Olculdu and Ayrisiyor both come from this single comparison of the accounting balance
        // with TicariBakiye.
        BakiyeAyrimi ayrim = PatronVeriDurumuKurallari.BakiyeAyrimi(p.Bakiye, p.TicariBakiye);

        Baslik = PatronVeriDurumuKurallari.PanelBasligi(p);
        AltMetin = PatronVeriDurumuKurallari.PanelAltMetni(p);
        BakiyeMetni = PatronSayi.TlFormat(p.Bakiye, false);
        KiyasMetni = PatronVeriDurumuKurallari.PanelKiyasMetni(p);
        Olculdu = ayrim.Olculdu;
        Ayrisiyor = ayrim.Ayrisiyor;
        // A diverging panel draws its comparison text in red; otherwise the secondary brush is
        // used.
        KiyasFircasi = ayrim.Ayrisiyor ? PatronFircalari.Kirmizi : PatronFircalari.Ikincil;
    }

    public string Baslik { get; }
    public string AltMetin { get; }
    public string BakiyeMetni { get; }

    /// <summary>Muhasebe bakiyesinin Mikro'nun ticari tarafıyla kıyas metni.</summary>
    public string KiyasMetni { get; }

    public Brush KiyasFircasi { get; }

    /// <summary>Bakiye ayrımı ölçülebildi mi.</summary>
    public bool Olculdu { get; }

    /// <summary>Muhasebe ve ticari bakiye ayrışıyor mu.</summary>
    public bool Ayrisiyor { get; }
}
