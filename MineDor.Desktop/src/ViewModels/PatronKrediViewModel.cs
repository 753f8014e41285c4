/*
 * Turns one fetch of a firm's credit contracts into ready-to-bind text, numbers and lists for the
 * credit instalments tab. VeriyiCekAsync gets the contracts from the repository, keeps the result
 * in _veri and calls Yansit. Yansit rebuilds every derived property from that snapshot through the
 * credit rule helpers, and each contract becomes a PatronKrediSatiri row. Chart points, the chart
 * table, pie lists and data warnings are replaced only when their content differs, so a refresh
 * with unchanged data keeps the same instances. Yansit raises no change notifications itself;
 * AlanlariYansit raises them by property name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;
using MineDor.Core.Grafik;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls.Grafik;

namespace MineDor.Desktop.ViewModels;

/// <summary>Patron paneli Kredi Taksitleri sekmesi.</summary>
/// <remarks>Sözleşme kayıtları <see cref="PatronKrediSatiri"/> sarmalıyla verilir; tüm metinler
/// ve sayılar hazır biçimde bağlanır.</remarks>
public sealed class PatronKrediViewModel : PatronEkranTabani
{
    private readonly IPatronRepository _repository;
    private readonly string _firma;
    /// <summary>
    /// Maps a firm key to the name shown to the user; it is handed to the text rules and to each
    /// row.
    /// </summary>
    private readonly Func<string, string> _firmaAdi;

    /// <summary>
    /// Last fetched snapshot; null until the first fetch completes, which is what VeriVar reports
    /// and what makes Yansit return without doing anything.
    /// </summary>
    private PatronKrediSozlesmeleri? _veri;

    public PatronKrediViewModel(IPatronRepository repository, string firma, Func<string, string> firmaAdi)
    {
        _repository = repository;
        _firma = firma;
        _firmaAdi = firmaAdi;
    }

    public override bool VeriVar => _veri is not null;

    /// <summary>Sekme başlığı.</summary>
    public string Baslik => "Kredi Taksitleri";

    /// <summary>Üst başlık bandındaki alt başlık. Boş ise band bu satırı göstermez.</summary>
    public string? AltBaslik { get; init; }

    /// <summary>Alt başlığın görünürlüğü — <see cref="AltBaslik"/> boşken gizlidir.</summary>
    public bool AltBaslikGorunur => !string.IsNullOrWhiteSpace(AltBaslik);

    /// <summary>Bu firma için hiç sözleşme var mı.</summary>
    public bool SozlesmeVar { get; private set; }

    public bool SozlesmeYok => !SozlesmeVar;

    /// <summary>Sözleşmeleri alınamayan firmaların kullanıcıya görünen özeti.</summary>
    public string FirmaHatalariMetni { get; private set; } = string.Empty;

    public bool FirmaHatalariGorunur => FirmaHatalariMetni.Length > 0;

    /// <summary>Özet kutuları — <c>KrediOzetKutusu</c> hesabıyla.</summary>
    public IReadOnlyList<OzetKutusuVerisi> Kutular { get; private set; } = Array.Empty<OzetKutusuVerisi>();

    /// <summary>Dövizli sözleşmeler notu. Sözleşme yoksa boştur.</summary>
    public string DovizliNotu { get; private set; } = string.Empty;

    public bool DovizliNotuGorunur => DovizliNotu.Length > 0;

    /// <summary>Taksit takvimi grafiği noktaları.</summary>
    public IReadOnlyList<Nokta> TakvimNoktalari { get; private set; } = Array.Empty<Nokta>();

    /// <summary>Taksit takvimi grafiğinin düz tablo verisi; grafikle aynı dönemin
    /// tutarları tabloyla da sunulur.</summary>
    public GrafikTabloVerisi TakvimTablosu { get; private set; } = GrafikTabloVerisi.Bos;

    public bool TakvimTablosuGorunur => TakvimTablosu.Satirlar.Count > 0;

    public string TakvimBasligi => "Taksit takvimi";

    public string TakvimNotu => "Planlanan tutar sözleşmenin KESİN taksit planından gelir. Tahmini tutar, taksit planı eksik sözleşmelerden uzatılmış bir öngörüdür; ikisi TOPLANMAZ ve yığının tepesi kesin bir borç değildir.";

    /// <summary>Sözleşme pastası başlığı; kapsam eki hesaptan eklenir.</summary>
    public string SozlesmePayiBasligi { get; private set; } = "Kalan anapara — sözleşme payı";

    /// <summary>Sözleşme pastası — sözleşmelerin kalan anapara payları.</summary>
    public PayListesi SozlesmePaylari { get; private set; } = PayListesi.Bos;

    public string SozlesmePayiBosMetni { get; private set; } = "Kalan anaparası olan sözleşme yok.";

    /// <summary>Firma pastası başlığı; kapsam eki hesaptan eklenir.</summary>
    public string FirmaPayiBasligi { get; private set; } = "Kalan anapara — firma payı";

    /// <summary>Firma pastası — aynı sözleşme listesinin firma kırılımı.</summary>
    public PayListesi FirmaPaylari { get; private set; } = PayListesi.Bos;

    /// <summary>Firma kırılımı gösterilecek mi.</summary>
    public bool FirmaKirilimiGorunur { get; private set; }

    /// <summary>Veri uyarısı bölümü görünür mü.</summary>
    public bool VeriUyarisiGorunur { get; private set; }

    public string VeriUyariNotu => "Aşağıdaki rakamlar yukarıdaki borç toplamına GİRMEZ; birer borç kalemi değil, birer veri işaretidir.";

    /// <summary>Veri uyarıları — borç toplamına girmeyen veri işaretleri.</summary>
    public IReadOnlyList<KrediVeriUyarisi> VeriUyarilari { get; private set; }
        = Array.Empty<KrediVeriUyarisi>();

    /// <summary>Liste bölümü başlığı — <c>Sözleşmeler (N)</c>.</summary>
    public string SozlesmelerBasligi { get; private set; } = "Sözleşmeler";

    /// <summary>Sözleşme kartları.</summary>
    public ObservableCollection<PatronKrediSatiri> Sozlesmeler { get; } = new();

    /// <summary>
    /// Fetches for the firm key with the refresh flag, then projects the result.
    /// ConfigureAwait(true) resumes on the captured context, so Yansit can modify the observable
    /// Sozlesmeler collection after the await.
    /// </summary>
    protected override async Task VeriyiCekAsync(bool yenile, CancellationToken ct)
    {
        var veri = await _repository.KrediSozlesmeleriAsync(_firma, yenile, ct).ConfigureAwait(true);

        _veri = veri;
        Yansit();
    }

    /// <summary>
    /// Rebuilds all derived state from _veri in one pass. SozlesmeVar must be set before
    /// DovizliNotu, and FirmaKirilimiGorunur must be set before the firm pie is computed, because
    /// each later step reads the earlier value.
    /// </summary>
    private void Yansit()
    {
        var veri = _veri;

        if (veri is null)
            return;

        SozlesmeVar = veri.Sozlesmeler.Count > 0;

        // A null summary from the helper becomes empty text, which hides the error line through
        // FirmaHatalariGorunur.
        FirmaHatalariMetni = PatronMetin.FirmaHatalari(veri.FirmaHatalari, _firmaAdi) ?? string.Empty;

        // Each rule box becomes a summary box with no highlight brush and a single sub-line from
        // its Alt text. This list is rebuilt every time, unlike the chart and pie values below.
        Kutular = PatronKrediKurallari.KrediOzetKutulari(veri)
            .Select(o => new OzetKutusuVerisi(
                o.Baslik,
                o.Deger,
                null,
                new[] { new OzetAltSatiri(o.Alt) }))
            .ToList();

        // The foreign-currency note is requested only when at least one contract exists. Otherwise
        // it stays empty and DovizliNotuGorunur is false.
        DovizliNotu = SozlesmeVar ? PatronKrediKurallari.KrediDovizliNotu(veri) ?? string.Empty : string.Empty;

        var takvim = PatronKrediKurallari.TakvimNoktalari(veri.Takvim);

        // Assigned only when the point sequence differs, so an identical refresh leaves the
        // existing list instance in place.
        if (!TakvimNoktalari.SequenceEqual(takvim))
            TakvimNoktalari = takvim;

        var takvimTablosu = PatronKrediKurallari.TakvimTablosu(veri.Takvim);

        // AyniTablo compares the tables cell by cell, because a freshly built table is a new
        // instance even when its contents are unchanged.
        if (!AyniTablo(TakvimTablosu, takvimTablosu))
            TakvimTablosu = takvimTablosu;

        // Pasta başlıklarına ve boş metnine aynı TL kapsam eki uygulanır.
        var tlSon = PatronKrediTaksitKurallari.KrediTlEki(veri);

        // The TL scope suffix is appended as returned. An empty suffix gives the plain title.
        SozlesmePayiBasligi = "Kalan anapara — sözleşme payı" + tlSon;

        // A non-empty suffix means the TL scope applies, so the empty text names TL contracts.
        // With an empty suffix the default text is restored.
        SozlesmePayiBosMetni = tlSon.Length == 0 ? "Kalan anaparası olan sözleşme yok." : "Kalan anaparası olan TL sözleşme yok.";

        var sozlesmeler = PatronKrediKurallari.AnaparaPaylari(veri.Sozlesmeler);

        // Compared by content through AyniPaylar, so unchanged pie data keeps its instance.
        if (!AyniPaylar(SozlesmePaylari, sozlesmeler))
            SozlesmePaylari = sozlesmeler;

        FirmaKirilimiGorunur = PatronKrediKurallari.FirmaKirilimiVarMi(veri);

        FirmaPayiBasligi = "Kalan anapara — firma payı" + tlSon;

        // Kırılım görünmüyorsa dilim de yok — hesap boş döner.
        var firmalar = FirmaKirilimiGorunur
            ? PatronKrediKurallari.AnaparaFirmaPaylari(veri.Sozlesmeler, _firmaAdi)
            : PayListesi.Bos;

        if (!AyniPaylar(FirmaPaylari, firmalar))
            FirmaPaylari = firmalar;

        // Visibility comes from its own rule rather than from the warning count, so the section
        // can follow a different condition than the list.
        VeriUyarisiGorunur = PatronKrediKurallari.KrediVeriUyarisiVar(veri);

        var uyarilar = PatronKrediKurallari.KrediVeriUyarilari(veri);

        if (!VeriUyarilari.SequenceEqual(uyarilar))
            VeriUyarilari = uyarilar;

        // Example: 3 contracts give "Sözleşmeler (3)", with the number formatted by AdetFormat.
        SozlesmelerBasligi = "Sözleşmeler (" + PatronBicim.AdetFormat(veri.Sozlesmeler.Count) + ")";

        // Cleared and refilled on every projection, so the cards follow the snapshot's contract
        // order. Each row gets the consolidated flag, the name lookup and the firm whose
        // instalments it opens; that firm may be null.
        Sozlesmeler.Clear();

        foreach (var sozlesme in veri.Sozlesmeler)
        {
            Sozlesmeler.Add(new PatronKrediSatiri(
                sozlesme,
                veri.Konsolide,
                _firmaAdi,
                PatronKrediTaksitKurallari.KrediTaksitFirmasi(veri, sozlesme)));
        }
    }

    /// <summary>
    /// Tables are equal when the first-column header, the column headers and every row match cell
    /// by cell with ordinal comparison. The row-count check is needed because Zip stops at the
    /// shorter list and would otherwise accept a table with extra rows.
    /// </summary>
    private static bool AyniTablo(GrafikTabloVerisi a, GrafikTabloVerisi b) =>
        string.Equals(a.IlkSutun, b.IlkSutun, StringComparison.Ordinal)
        && a.Sutunlar.SequenceEqual(b.Sutunlar, StringComparer.Ordinal)
        && a.Satirlar.Count == b.Satirlar.Count
        && a.Satirlar.Zip(b.Satirlar).All(s => s.First.SequenceEqual(s.Second, StringComparer.Ordinal));

    /// <summary>
    /// Pie lists are equal when the total, the negative flag, the other-slice label and both the
    /// item and tail sequences match. Items are compared with their default equality.
    /// </summary>
    private static bool AyniPaylar(PayListesi a, PayListesi b) =>
        a.Toplam.Equals(b.Toplam)
        && a.EksiVar == b.EksiVar
        && string.Equals(a.DigerEtiketi, b.DigerEtiketi, StringComparison.Ordinal)
        && a.Kalemler.SequenceEqual(b.Kalemler)
        && a.Kuyruk.SequenceEqual(b.Kuyruk);

    /// <summary>
    /// Raises one notification by name for each property that Yansit assigns and for the flags
    /// derived from them. A property newly assigned in Yansit must also be listed here, or bindings
    /// to it will not refresh.
    /// </summary>
    protected override void AlanlariYansit()
    {
        foreach (var alan in new[]
                 {
                     nameof(SozlesmeVar),
                     nameof(SozlesmeYok),
                     nameof(FirmaHatalariMetni),
                     nameof(FirmaHatalariGorunur),
                     nameof(Kutular),
                     nameof(DovizliNotu),
                     nameof(DovizliNotuGorunur),
                     nameof(TakvimNoktalari),
                     nameof(TakvimTablosu),
                     nameof(TakvimTablosuGorunur),
                     nameof(SozlesmePayiBasligi),
                     nameof(SozlesmePaylari),
                     nameof(SozlesmePayiBosMetni),
                     nameof(FirmaKirilimiGorunur),
                     nameof(FirmaPayiBasligi),
                     nameof(FirmaPaylari),
                     nameof(VeriUyarisiGorunur),
                     nameof(VeriUyarilari),
                     nameof(SozlesmelerBasligi),
                 })
        {
            OnPropertyChanged(alan);
        }
    }
}

/// <summary>Kredi listesindeki tek sözleşme. Alanlar kurallardan hazır biçimde gelir.</summary>
public sealed class PatronKrediSatiri
{
    /// <summary>
    /// Computes every display string once, at construction, through the rule helpers. The identity
    /// text also depends on the consolidated flag and the firm-name lookup. Throws on a null
    /// contract or lookup; a null hedefFirma makes the row not clickable.
    /// </summary>
    public PatronKrediSatiri(
        PatronKrediSozlesmesi s,
        bool konsolide,
        Func<string, string> firmaAdi,
        string? hedefFirma = null)
    {
        ArgumentNullException.ThrowIfNull(s);
        ArgumentNullException.ThrowIfNull(firmaAdi);

        Sozlesme = s;
        HedefFirma = hedefFirma;
        Etiket = PatronKrediKurallari.KrediSozlesmeEtiketi(s);
        Kimlik = PatronKrediKurallari.KrediKimlikMetni(s, konsolide, firmaAdi);
        TutarMetni = PatronKrediKurallari.KrediTutarMetni(s);
        Kalan = PatronKrediTaksitKurallari.KrediSatirKalani(s);
        SonrakiMetni = PatronKrediKurallari.SonrakiTaksitMetni(s);
        SonrakiFircasi = s.SonrakiTahmini ? PatronFircalari.Amber : PatronFircalari.Ikincil;
    }

    /// <summary>
    /// The raw contract is kept so that SonrakiTahmini and PlanEksik read its flags directly.
    /// </summary>
    public PatronKrediSozlesmesi Sozlesme { get; }

    /// <summary>Sözleşmenin taksitlerinin çekileceği firma. Null ise satır tıklanmaz.</summary>
    public string? HedefFirma { get; }

    /// <summary>Satır açılabilir mi — yalnız hedef firma biliniyorsa.</summary>
    public bool Tiklanabilir => HedefFirma is not null;

    public string Etiket { get; }

    public string Kimlik { get; }

    public string TutarMetni { get; }

    /// <summary>Kalan — vurgulu tek sayı satırının metni.</summary>
    public string Kalan { get; }

    public string SonrakiMetni { get; }

    /// <summary>Sonraki satırı fırçası: tahmini ise amber, değilse ikincil.</summary>
    public Brush SonrakiFircasi { get; }

    /// <summary>Sonraki taksit tarihi tahmini mi.</summary>
    public bool SonrakiTahmini => Sozlesme.SonrakiTahmini;

    /// <summary>Taksit planı eksik mi.</summary>
    public bool PlanEksik => Sozlesme.PlanEksik;

    /// <summary>Rozet çubuğu — en az biri varken görünür.</summary>
    public bool RozetlerGorunur => SonrakiTahmini || PlanEksik;
}
