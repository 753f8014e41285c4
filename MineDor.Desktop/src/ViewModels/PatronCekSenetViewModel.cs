/*
 * Runs the cheque and promissory-note screen. It loads one data set from the repository and turns
 * it into summary boxes, chart points, a three-bucket table, a receivable-share chart and one flat
 * row list, `Satirlar`. That list holds receivable items, a payment section header, an expandable
 * payment breakdown and then the payment items. Three pieces of state shape the output: the
 * overdue filter, the chosen breakdown and the set of open group paths. `Yansit` rebuilds
 * everything after a load or a filter toggle. `DokumuYenile` replaces only the breakdown slice of
 * `Satirlar` and keeps the rows before and after it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using MineDor.Core;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Core.Util;
using MineDor.Desktop.Controls.Grafik;

namespace MineDor.Desktop.ViewModels;

public sealed class PatronCekSenetViewModel : PatronEkranTabani
{
    private readonly IPatronRepository _repository;
    private readonly string _firma;
    private readonly System.Func<string, string> _firmaAdi;
    private readonly string _altBaslik;
    private PatronCekSenet? _veri;
    private bool _vadesiGecmis;
    private OdemeKirilimi _kirilim;
    /// <summary>
    /// Index in `Satirlar` where the payment breakdown slice starts. `SatirlariKur` sets it and
    /// `DokumuYenile` uses it to replace just that slice.
    /// </summary>
    private int _dokumBaslangic;
    /// <summary>
    /// Number of rows in the breakdown slice. It must match what is really in `Satirlar`, or the
    /// next partial refresh replaces the wrong range.
    /// </summary>
    private int _dokumSatirSayisi;
    /// <summary>
    /// The payment-load card row, which holds the breakdown chips. It is null when there are no
    /// payment items, and then `DokumuYenile` does nothing.
    /// </summary>
    private PatronCekSenetSatiri? _odemeYukuSatiri;
    /// <summary>
    /// Paths of breakdown groups that are currently expanded, compared ordinally. The set is
    /// replaced, not changed in place, each time a group is toggled.
    /// </summary>
    private IReadOnlySet<string> _acikYollar = new HashSet<string>(System.StringComparer.Ordinal);

    public ObservableCollection<PatronCekSenetSatiri> Satirlar { get; } = new();
    public IReadOnlyList<OzetKutusuVerisi> OzetKutulari { get; private set; } = System.Array.Empty<OzetKutusuVerisi>();
    public string FirmaHatalariMetni { get; private set; } = string.Empty;
    public IReadOnlyList<PatronTutarSatiri> ToplamaGirmeyenler { get; private set; } = System.Array.Empty<PatronTutarSatiri>();
    public IReadOnlyList<Nokta> VadeNoktalari { get; private set; } = System.Array.Empty<Nokta>();
    public IReadOnlyList<Nokta> KumulatifNoktalar { get; private set; } = System.Array.Empty<Nokta>();
    public GrafikTabloVerisi UcKovaTablosu { get; private set; } = GrafikTabloVerisi.Bos;
    public string TahsilBasligi { get; private set; } = string.Empty;
    public string TahsilEki { get; private set; } = string.Empty;
    public string TahsilPayBasligi { get; private set; } = string.Empty;
    public PayListesi TahsilPaylari { get; private set; } = PayListesi.Bos;

    public PatronCekSenetViewModel(IPatronRepository repository, string firma, System.Func<string, string> firmaAdi)
    {
        _repository = repository;
        _firma = firma;
        _firmaAdi = firmaAdi;
    }

    public override bool VeriVar => _veri != null;

    public string Baslik => "Çek / Senet";

    public string AltBaslik
    {
        // The raw subtitle given at init is stored unchanged; the shown text is computed here from
        // the consolidation flag and the eliminated intra-group data of the loaded set.
        get => PatronGrupIciKurallari.AltBaslik(_altBaslik, _veri?.Konsolide == true, _veri?.GrupIciElenen);
        init => _altBaslik = value;
    }

    public bool AltBaslikGorunur => !string.IsNullOrWhiteSpace(AltBaslik);

    public PatronGrupIciKarti? GrupIciKarti { get; private set; }

    public bool GrupIciKartiGorunur => GrupIciKarti != null;

    public bool Bos => _veri is { } c && PatronCekSenetKurallari.BosMu(c);

    public bool DoluGorunur => _veri != null && !Bos;

    public string BosNotu => PatronGrupIciKurallari.BosNotu(
        _veri?.Konsolide == true,
        _veri?.GrupIciElenen,
        "Bu kapsamda açık çek/senet yok; sorunlu ya da gecikmiş kâğıt da görünmüyor.");

    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;

    public bool ToplamaGirmeyenlerGorunur => DoluGorunur && ToplamaGirmeyenler.Count > 0;

    public bool UcKovaTablosuGorunur => DoluGorunur && UcKovaTablosu.Satirlar.Count > 0;

    public bool VadesiGecmis => _vadesiGecmis;

    public string VadeSuzgeciEtiketi =>
        PatronCekSenetKurallari.VadeSuzgeciEtiketi(_veri is { } c ? PatronCekSenetKurallari.VadesiGecmisAdet(c) : 0);

    public string VadeSuzgeciAciklamasi => PatronCekSenetKurallari.VadeSuzgeciAciklamasi(_vadesiGecmis);

    public Brush VadeSuzgeciFircasi => _vadesiGecmis ? PatronFircalari.Amber : PatronFircalari.Ikincil;

    public bool TahsilPayGorunur { get; private set; }

    /// <summary>
    /// Does nothing before data is loaded. A toggle calls `Yansit`, which rebuilds every derived
    /// value and row, because the filter changes both sides, their headings and the share chart.
    /// </summary>
    public void VadeSuzgeciniDegistir()
    {
        if (_veri is null)
        {
            return;
        }
        _vadesiGecmis = !_vadesiGecmis;
        Yansit();
        DurumuYansit();
    }

    public void KirilimSec(string anahtar)
    {
        // `Enum.TryParse` also accepts numeric strings, so "99" would parse to an undefined value.
        // `IsDefined` rejects that. Picking the breakdown that is already active returns early and
        // skips a needless refresh.
        if (!System.Enum.TryParse<OdemeKirilimi>(anahtar, out var yeni) ||
            !System.Enum.IsDefined(yeni) || yeni == _kirilim)
        {
            return;
        }
        _kirilim = yeni;
        // Only the chip selection on the card and the breakdown slice change here; the rest of the
        // list stays as it is.
        _odemeYukuSatiri?.CipleriAl(KirilimCipleri());
        DokumuYenile();
    }

    public void GrupAcKapat(PatronCekSenetSatiri? satir)
    {
        // Only rows that carry a breakdown group record (group rows) can be toggled; item, header
        // and note rows are ignored.
        if (satir?.Dokum is not { } g)
        {
            return;
        }
        _acikYollar = PatronCekSenetDokumu.AcKapat(_acikYollar, g);
        DokumuYenile();
    }

    protected override async Task VeriyiCekAsync(bool yenile, CancellationToken ct)
    {
        // `yenile` is passed straight to the repository. The result is stored before `Yansit`
        // runs, because `Yansit` reads `_veri`.
        PatronCekSenet s = await _repository.CekSenetAsync(_firma, yenile, ct);
        _veri = s;
        Yansit();
    }

    /// <summary>
    /// Builds one chip per enum value. The chip key is the value's name, which is what `KirilimSec`
    /// parses back, and the chip is marked selected when it equals the current breakdown.
    /// </summary>
    private IReadOnlyList<CipGorunumu> KirilimCipleri() => System.Enum.GetValues<OdemeKirilimi>()
        .Select(k => new CipGorunumu(k.ToString(), PatronCekSenetDokumu.Etiket(k), k == _kirilim))
        .ToList();

    private PatronCekSenetYonu Suz(PatronCekSenetYonu yon) => PatronCekSenetKurallari.VadeyeGoreSuz(yon, _vadesiGecmis);

    private static IReadOnlyList<OzetKutusuVerisi> OzetKutulariniKur(PatronCekSenet c)
    {
        // Receivables minus payables, e.g. 150,000 to collect and 200,000 to pay gives -50,000.
        // `FarkinYonu` classifies the sign, which selects green for the collect side, red for the
        // pay side and no brush otherwise.
        double cizgi = c.Tahsil.Toplam - c.Odeme.Toplam;
        FarkYonu yon = PatronCekSenetKurallari.FarkinYonu(cizgi);
        Brush? fark = yon switch
        {
            FarkYonu.Tahsil => PatronFircalari.Yesil,
            FarkYonu.Odeme => PatronFircalari.Kirmizi,
            _ => null,
        };
        return new OzetKutusuVerisi[]
        {
            YonKutusu("Tahsil edilecek", c.Tahsil),
            YonKutusu("Ödenecek", c.Odeme),
            new(
                "Fark",
                PatronSayi.TlFormat(cizgi),
                fark,
                new OzetAltSatiri[] { new(PatronCekSenetKurallari.FarkEtiketi(cizgi), null) }),
        };
    }

    private static OzetKutusuVerisi YonKutusu(string baslik, PatronCekSenetYonu yon)
    {
        // The first sub-line is always the document count. An amber overdue line is added only
        // when `GecikmisMetni` returns text.
        var altlar = new List<OzetAltSatiri> { new(PatronCekSenetKurallari.EvrakMetni(yon.Adet), null) };
        if (PatronCekSenetKurallari.GecikmisMetni(yon.Gecikmis) is { } g)
        {
            altlar.Add(new OzetAltSatiri(g, PatronFircalari.Amber));
        }
        return new OzetKutusuVerisi(baslik, PatronSayi.TlFormat(yon.Toplam), null, altlar);
    }

    private List<PatronCekSenetSatiri> DokumSatirlariniKur(PatronCekSenetYonu odeme, bool konsolide)
    {
        // Groups the payment items by the current breakdown, then flattens the tree into rows.
        // Only children of paths in `_acikYollar` are emitted.
        IReadOnlyList<DokumSatiri> ds = PatronCekSenetDokumu.DokumSatirlari(
            PatronCekSenetDokumu.OdemeDokumu(odeme.Kalemler, _kirilim, konsolide), _kirilim, _acikYollar);
        return ds.Select(s => s switch
        {
            DokumSatiri.GrupSatiri g => PatronCekSenetSatiri.Grup(g),
            DokumSatiri.KalemSatiri k => KalemSatiri(k.Kalem, k.Yol, k.Derinlik, musteri: false, konsolide),
            _ => throw new System.InvalidOperationException("Bilinmeyen döküm satırı: " + s.GetType().Name),
        }).ToList();
    }

    private void DokumuYenile()
    {
        // Without data or a payment card there is no breakdown slice in the list to refresh.
        if (_veri is not { } c || _odemeYukuSatiri is null)
        {
            return;
        }
        var yeniSatirlar = DokumSatirlariniKur(Suz(c.Odeme), c.Konsolide);
        // Rows are matched by `Anahtar`, so a group or item that survives a breakdown change or
        // toggle keeps its place instead of being recreated.
        ListeFarki.Uygula(Satirlar, _dokumBaslangic, _dokumSatirSayisi, yeniSatirlar, (a, b) => a.Anahtar == b.Anahtar);
        // The count is updated so the next refresh covers the new slice size.
        _dokumSatirSayisi = yeniSatirlar.Count;
        // The loop assumes that after `Uygula` the slice holds exactly `yeniSatirlar.Count` rows
        // in the same order. Matched rows may still be old instances, so `DurumuAl` copies in the
        // new group record, for example the open flag that drives the arrow glyph.
        for (int i = 0; i < yeniSatirlar.Count; i++)
        {
            PatronCekSenetSatiri mevcut = Satirlar[_dokumBaslangic + i];
            if (!ReferenceEquals(mevcut, yeniSatirlar[i]))
            {
                mevcut.DurumuAl(yeniSatirlar[i]);
            }
        }
    }

    /// <summary>
    /// The amount is amber when the item is overdue and in the primary brush otherwise. `musteri`
    /// and `konsolide` only shape the sub-text.
    /// </summary>
    private PatronCekSenetSatiri KalemSatiri(PatronCekSenetKalemi k, string anahtar, int derinlik, bool musteri, bool konsolide) => PatronCekSenetSatiri.Kalem(
        anahtar,
        derinlik,
        PatronCekSenetKurallari.SatirAdi(k),
        PatronCekSenetKurallari.KalemAltMetni(k, musteri, konsolide, _firmaAdi),
        PatronSayi.TlFormat(k.Tutar),
        k.Gecikmis ? PatronFircalari.Amber : PatronFircalari.Birincil);

    /// <summary>
    /// Appends, in order, an optional amber truncation note, an optional sub-header, and then
    /// either an empty-state note or the items. Keys come from `onEk`: "tahsil#0" becomes
    /// "k:tahsil#0" and "tahsil:bos" becomes "n:tahsil:bos", so keys stay stable across rebuilds.
    /// </summary>
    private void KalemleriEkle(PatronCekSenetYonu yon, string onEk, bool musteri, bool konsolide, string? araBaslik, string bosMetin)
    {
        string? kirpma = PatronCekSenetKurallari.ListeKirpmaNotu(yon);
        if (kirpma != null)
        {
            Satirlar.Add(PatronCekSenetSatiri.Not(onEk + ":kirpma", kirpma, PatronFircalari.Amber));
        }
        if (araBaslik != null)
        {
            Satirlar.Add(PatronCekSenetSatiri.AraBaslik(araBaslik));
        }
        if (yon.Kalemler.Count == 0)
        {
            Satirlar.Add(PatronCekSenetSatiri.Not(onEk + ":bos", bosMetin, PatronFircalari.Ikincil));
            return;
        }
        for (int i = 0; i < yon.Kalemler.Count; i++)
        {
            Satirlar.Add(KalemSatiri(yon.Kalemler[i], $"{onEk}#{i}", 0, musteri, konsolide));
        }
    }

    private void SatirlariKur(PatronCekSenet c, PatronCekSenetYonu tahsil, PatronCekSenetYonu odeme)
    {
        // Slice bounds and the card are cleared first, so a later `DokumuYenile` can never act on
        // positions left over from an earlier list.
        Satirlar.Clear();
        _dokumBaslangic = 0;
        _dokumSatirSayisi = 0;
        _odemeYukuSatiri = null;
        // An empty data set leaves the list empty; the view shows `BosNotu` instead.
        if (PatronCekSenetKurallari.BosMu(c))
        {
            return;
        }

        string bosMetin = PatronCekSenetKurallari.SuzulmusBosMetni(_vadesiGecmis);
        KalemleriEkle(tahsil, "tahsil", musteri: true, c.Konsolide, araBaslik: null, bosMetin);
        Satirlar.Add(PatronCekSenetSatiri.BolumBasligi(
            PatronCekSenetKurallari.OdemeBasligi(_vadesiGecmis),
            " · " + PatronCekSenetKurallari.EvrakMetni(odeme.Kalemler.Count)));
        // The card and breakdown appear only when there is at least one payment item. Otherwise
        // the slice stays empty and the payment section shows just the empty note.
        if (odeme.Kalemler.Count > 0)
        {
            _odemeYukuSatiri = PatronCekSenetSatiri.OdemeYuku(
                "Ödeme yükü",
                "Satıra tıklayınca alt kırılım, en altta çekler açılır. Sağdaki tarih tutara göre ağırlıklı ortalama vadedir.",
                KirilimCipleri(),
                PatronCekSenetDokumu.KirpmaNotu(odeme));
            Satirlar.Add(_odemeYukuSatiri);
            // The slice starts right after the card, e.g. a card at index 4 gives a slice starting
            // at 5.
            _dokumBaslangic = Satirlar.Count;
            foreach (PatronCekSenetSatiri d in DokumSatirlariniKur(odeme, c.Konsolide))
            {
                Satirlar.Add(d);
            }
            _dokumSatirSayisi = Satirlar.Count - _dokumBaslangic;
        }
        KalemleriEkle(
            odeme,
            "odeme",
            musteri: false,
            c.Konsolide,
            odeme.Kalemler.Count > 0 ? "Vade sırasıyla" : null,
            bosMetin);
    }

    /// <summary>
    /// Does nothing until data is loaded. Note that the line charts and the bucket table use the
    /// unfiltered sides, while headings, counts, the share chart and the rows below use the
    /// filtered sides.
    /// </summary>
    private void Yansit()
    {
        if (_veri is not { } c)
        {
            return;
        }
        GrupIciKarti = PatronGrupIciKarti.Kur(c.Konsolide, c.GrupIciElenen, _firmaAdi, GrupIciKarti);
        FirmaHatalariMetni = PatronMetin.FirmaHatalari(c.FirmaHatalari, _firmaAdi) ?? string.Empty;
        OzetKutulari = OzetKutulariniKur(c);
        // Keeps only the excluded categories that `DoluMu` accepts, each shown with its amount,
        // count and emphasis brush.
        ToplamaGirmeyenler = PatronCekSenetKurallari.ToplamaGirmeyenler(c)
            .Where(k => PatronCekSenetKurallari.DoluMu(k.Deger))
            .Select(k => new PatronTutarSatiri(k.Baslik, k.Deger.Tutar, k.Deger.Adet, "evrak", PatronFircalari.Vurgu(k.Vurgu)))
            .ToList();
        VadeNoktalari = GrafikOlcek.NoktalariKur(PatronCekSenetKurallari.VadeNoktalari(c.Tahsil, c.Odeme));
        KumulatifNoktalar = GrafikOlcek.NoktalariKur(PatronCekSenetKurallari.KumulatifNoktalar(c.Tahsil, c.Odeme));
        UcKovaTablosu = PatronCekSenetKurallari.UcKovaTablosu(PatronCekSenetKurallari.UcKovalar(c.Tahsil, c.Odeme));

        PatronCekSenetYonu tahsil = Suz(c.Tahsil);
        PatronCekSenetYonu odeme = Suz(c.Odeme);
        TahsilBasligi = PatronCekSenetKurallari.TahsilBasligi(_vadesiGecmis);
        TahsilEki = " · " + PatronCekSenetKurallari.EvrakMetni(tahsil.Kalemler.Count);
        TahsilPayBasligi = PatronCekSenetKurallari.TahsilPayBasligi(_vadesiGecmis);
        // The share chart is drawn only for a non-empty data set whose filtered receivable side
        // passes `TarafPayiCizilir`; otherwise an empty share list is kept.
        TahsilPayGorunur = !PatronCekSenetKurallari.BosMu(c) && PatronCekSenetKurallari.TarafPayiCizilir(tahsil);
        TahsilPaylari = TahsilPayGorunur
            ? GrafikOlcek.PaylariKur(PatronCekSenetKurallari.TarafPaylari(tahsil))
            : PayListesi.Bos;

        // Rows are rebuilt last, from the same filtered sides used for the headings above.
        SatirlariKur(c, tahsil, odeme);
    }

    protected override void AlanlariYansit()
    {
        // The computed properties here have private setters that do not notify, so each one is
        // announced by name. A new bound property has to be added to this list or the view will
        // not refresh it. `Satirlar` notifies on its own.
        foreach (string alan in new[]
                 {
                     "AltBaslik", "AltBaslikGorunur", "GrupIciKarti", "GrupIciKartiGorunur",
                     "Bos", "DoluGorunur", "BosNotu", "OzetKutulari", "FirmaHatalariMetni", "FirmaHatalariGorunur",
                     "ToplamaGirmeyenler", "ToplamaGirmeyenlerGorunur", "VadeNoktalari", "KumulatifNoktalar",
                     "UcKovaTablosu", "UcKovaTablosuGorunur",
                     "VadesiGecmis", "VadeSuzgeciEtiketi", "VadeSuzgeciAciklamasi", "VadeSuzgeciFircasi",
                     "TahsilBasligi", "TahsilEki", "TahsilPayBasligi", "TahsilPaylari", "TahsilPayGorunur",
                 })
        {
            OnPropertyChanged(alan);
        }
    }
}

/// <summary>
/// One row of the cheque/note list. Its kind flags and texts are fixed at creation by the factory
/// methods. Only `Dokum` and `Cipler` change later, and both raise change notifications. Each
/// factory prefixes `Anahtar` with a kind letter ("k:", "b:", "a:", "n:", "y:", "g:"), so a header
/// and a sub-header with the same text still get different keys.
/// </summary>
public sealed class PatronCekSenetSatiri : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    private DokumSatiri.GrupSatiri? _dokum;
    private IReadOnlyList<CipGorunumu> _cipler = System.Array.Empty<CipGorunumu>();

    public string Sol { get; private init; } = string.Empty;
    public string SolAlt { get; private init; } = string.Empty;
    public string Ek { get; private init; } = string.Empty;
    public string Sag { get; private init; } = string.Empty;
    public Brush SagFirca { get; private init; } = PatronFircalari.Birincil;
    public Brush NotFircasi { get; private init; } = PatronFircalari.Ikincil;
    public string KartNotu { get; private init; } = string.Empty;
    public string VadeMetni { get; private init; } = string.Empty;
    public Brush CubukFircasi { get; private init; } = PatronFircalari.Marka;
    public Brush AdFircasi { get; private init; } = PatronFircalari.Birincil;

    private PatronCekSenetSatiri(string anahtar, int derinlik)
    {
        Anahtar = anahtar;
        // Indents 16 units per depth level, e.g. depth 2 gives a left margin of 32.
        Girinti = new Thickness(derinlik * 16d, 0, 0, 0);
    }

    public static PatronCekSenetSatiri Kalem(
        string anahtar,
        int derinlik,
        string sol,
        string solAlt,
        string sag,
        Brush sagFirca) => new("k:" + anahtar, derinlik)
        {
            KalemMi = true,
            Sol = sol,
            SolAlt = solAlt,
            Sag = sag,
            SagFirca = sagFirca,
        };

    public static PatronCekSenetSatiri BolumBasligi(string metin, string ek) => new("b:" + metin, 0)
    {
        BaslikMi = true,
        Sol = metin,
        Ek = ek,
    };

    public static PatronCekSenetSatiri AraBaslik(string metin) => new("a:" + metin, 0)
    {
        AraBaslikMi = true,
        Sol = metin,
    };

    public static PatronCekSenetSatiri Not(string anahtar, string metin, Brush firca) => new("n:" + anahtar, 0)
    {
        NotMu = true,
        Sol = metin,
        NotFircasi = firca,
    };

    /// <summary>
    /// The key is fixed, which matches the single payment card that `SatirlariKur` adds to a list.
    /// </summary>
    public static PatronCekSenetSatiri OdemeYuku(string baslik, string aciklama, IReadOnlyList<CipGorunumu> cipler, string? kirpmaNotu) => new("y:odeme-yuku", 0)
    {
        OdemeYukuMu = true,
        Sol = baslik,
        SolAlt = aciklama,
        _cipler = cipler,
        KartNotu = kirpmaNotu ?? string.Empty,
    };

    /// <summary>
    /// Copies the group's label, amount and due-date text. The bar ratio is clamped to 0..1, e.g.
    /// 1.3 becomes 1. Groups without a bank use a neutral bar, a secondary name brush and italic
    /// text.
    /// </summary>
    public static PatronCekSenetSatiri Grup(DokumSatiri.GrupSatiri s)
    {
        System.ArgumentNullException.ThrowIfNull(s);
        OdemeGrubu g = s.Grup;
        return new PatronCekSenetSatiri("g:" + s.Yol, s.Derinlik)
        {
            GrupMu = true,
            _dokum = s,
            Sol = g.Etiket,
            SolAlt = PatronCekSenetDokumu.EkMetni(g),
            Sag = PatronSayi.TlFormat(g.Tutar),
            VadeMetni = PatronCekSenetDokumu.VadeMetni(g),
            CubukOrani = System.Math.Clamp(g.CubukOrani, 0, 1),
            CubukFircasi = g.Bankasiz ? PatronFircalari.Notr : PatronFircalari.Marka,
            AdFircasi = g.Bankasiz ? PatronFircalari.Ikincil : PatronFircalari.Birincil,
            AdStili = g.Bankasiz ? Windows.UI.Text.FontStyle.Italic : Windows.UI.Text.FontStyle.Normal,
        };
    }

    public string Anahtar { get; }
    public Thickness Girinti { get; }

    public bool KalemMi { get; private init; }
    public bool BaslikMi { get; private init; }
    public bool AraBaslikMi { get; private init; }
    public bool NotMu { get; private init; }
    public bool OdemeYukuMu { get; private init; }
    public bool GrupMu { get; private init; }

    public DokumSatiri.GrupSatiri? Dokum
    {
        get => _dokum;
        private set
        {
            // The arrow glyph depends on the group's open flag, so it is announced as well
            // whenever the record changes.
            if (SetProperty(ref _dokum, value))
            {
                OnPropertyChanged(nameof(OkGlifi));
            }
        }
    }

    public void DurumuAl(PatronCekSenetSatiri yeni)
    {
        System.ArgumentNullException.ThrowIfNull(yeni);
        // Only group rows adopt new state. For other kinds the call does nothing, even though
        // `yeni` is checked for null first.
        if (GrupMu && yeni.Dokum is { } d)
        {
            Dokum = d;
        }
    }

    public IReadOnlyList<CipGorunumu> Cipler
    {
        get => _cipler;
        private set => SetProperty(ref _cipler, value);
    }

    public void CipleriAl(IReadOnlyList<CipGorunumu> cipler)
    {
        System.ArgumentNullException.ThrowIfNull(cipler);
        // Calls on rows other than the payment card are ignored.
        if (OdemeYukuMu)
        {
            Cipler = cipler;
        }
    }

    public bool SolAltGorunur => SolAlt.Length > 0;
    public Brush BaslikFircasi { get => PatronFircalari.Marka; }
    public bool KartNotuGorunur => KartNotu.Length > 0;
    public double CubukOrani { get; private init; }
    public Windows.UI.Text.FontStyle AdStili { get; private init; }

    /// <summary>
    /// Non-group rows get no glyph; group rows show one of two arrow glyphs depending on whether
    /// the group is open.
    /// </summary>
    public string OkGlifi => Dokum is { } d
        ? (d.Acik ? "\uE70D" : "\uE76C")
        : string.Empty;

    public override string ToString()
    {
        // Item rows give "label · amount" and section headers give their label plus the suffix,
        // which already starts with " · ". Group rows below add the sub-text and an open or closed
        // word.
        if (!GrupMu)
        {
            return KalemMi ? Sol + " · " + Sag : BaslikMi ? Sol + Ek : Sol;
        }
        return $"{Sol} · {Sag} · {SolAlt} · {(Dokum?.Acik == true ? "açık" : "kapalı")}";
    }
}
