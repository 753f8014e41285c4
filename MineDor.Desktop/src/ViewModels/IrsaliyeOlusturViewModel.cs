/*
 * Drives the screen that creates or edits a waybill (irsaliye), in three steps: choose an account,
 * fill the lines, then save. InitAsync resets all state and loads the stock catalog; for an
 * existing document it also loads the header and lines into Satirlar. Typing in CariQuery starts a
 * debounced, cancellable account search. Stock search runs over the cached catalog, and the order
 * picker fills SiparisSatirlari with the selected account's open order lines. Every change to
 * Satirlar goes through SatirlarDegisti, which re-flags duplicates and hooks each row's
 * PropertyChanged so quantity edits refresh the totals. KaydetAsync turns the rows into one
 * request for either create or edit.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// İrsaliyenin bir kalemi: stok, miktar metni ve (siparişten geldiyse) sipariş bağı.
/// </summary>
public sealed partial class IrsaliyeSatirGirdi : ObservableObject
{
    /// <summary>
    /// With tr-TR the "0.###" format uses a comma as the decimal separator, so 2.5 becomes "2,5".
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    public IrsaliyeSatirGirdi(string stokKod, string stokIsim, string birim, decimal? eldeki, decimal miktar)
    {
        StokKod = stokKod;
        StokIsim = stokIsim;
        Birim = birim;
        Eldeki = eldeki;
        // A zero or negative quantity leaves the text empty so the row starts with MiktarUyari
        // set; for example 1.25 gives "1,25" and 3 gives "3".
        MiktarText = miktar > 0m ? miktar.ToString("0.###", Tr) : string.Empty;
    }

    public string StokKod { get; private set; }
    public string StokIsim { get; private set; }
    public string Birim { get; private set; }

    /// <summary>Stoğun katalogdaki eldeki miktarı; bilinmiyorsa null.</summary>
    public decimal? Eldeki { get; private set; }

    /// <summary>Var olan belgenin satır numarası; yeni satırda null.</summary>
    public int? SatirNo { get; init; }

    public string? SipSeri { get; init; }
    public int? SipSira { get; init; }
    public int? SipSatirNo { get; init; }

    /// <summary>Siparişten gelen satırın birim fiyatı (tutar özeti için); stoktan eklenende null.</summary>
    public decimal? BirimFiyat { get; init; }

    /// <summary>
    /// Only SipSira decides whether a row came from an order; SipSeri may be null even then.
    /// </summary>
    public bool SiparistenMi => SipSira is not null;

    /// <summary>
    /// MiktarUyari is derived from this text, so it has to be re-announced whenever the text
    /// changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MiktarUyari))]
    public partial string MiktarText { get; set; }

    /// <summary>Aynı stok listede birden çok kez var.</summary>
    [ObservableProperty]
    public partial bool Mukerrer { get; set; }

    /// <summary>Okunan miktar; boş ya da okunamıyorsa null.</summary>
    public decimal? Miktar => KismiKapat.MiktarOku(MiktarText);

    /// <summary>Miktar girilmedi, okunamadı ya da sıfır.</summary>
    public bool MiktarUyari => Miktar is not > 0m;

    /// <summary>
    /// A blank unit falls back to the generic "Miktar" label.
    /// </summary>
    public string MiktarEtiket => string.IsNullOrWhiteSpace(Birim) ? "Miktar" : Birim;

    public bool EldekiVar => Eldeki is not null;
    /// <summary>
    /// The text is empty when the on-hand amount is unknown, which matches EldekiVar being false.
    /// </summary>
    public string EldekiMetin => Eldeki is { } e ? $"Elde {TrBicim.Miktar(e)}" : string.Empty;

    public string StokHareketIpucu => $"{StokKod} — stok hareketlerini aç";

    /// <summary>Satırın stoğunu değiştirir; miktar ve sipariş bağı olduğu gibi kalır.</summary>
    public void StokDegistir(Stok stok)
    {
        StokKod = stok.Kod;
        StokIsim = stok.Isim;
        Birim = stok.Birim;
        Eldeki = stok.EldekiMiktar;
        // An empty property name tells bindings that every property changed; this is needed
        // because these setters are private and raise no notification of their own.
        OnPropertyChanged(string.Empty);
    }
}

/// <summary>"Siparişten ekle" penceresinde bir açık sipariş satırı; seçilince miktarı düzenlenir.</summary>
public sealed partial class SiparisSecimGirdi : ObservableObject
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    public SiparisSecimGirdi(BekleyenSiparis kaynak, bool zatenEklendi)
    {
        Kaynak = kaynak;
        // Selectability is fixed at construction: a line already on the waybill, or one with a
        // zero open amount, can never be ticked.
        Secilebilir = !zatenEklendi && kaynak.AcikMiktar > 0m;
        // The editable quantity starts at the full open amount, so 12.5 open gives "12,5".
        MiktarText = kaynak.AcikMiktar.ToString("0.###", Tr);
    }

    public BekleyenSiparis Kaynak { get; }

    /// <summary>Açık miktarı olan ve listeye henüz eklenmemiş satır seçilebilir.</summary>
    public bool Secilebilir { get; }

    [ObservableProperty]
    public partial bool Secili { get; set; }

    [ObservableProperty]
    public partial string MiktarText { get; set; }

    public string Baslik => $"{Kaynak.StokKodu} · {Kaynak.StokIsim}";

    /// <summary>
    /// Trim drops the trailing space left when BirimAdi is empty.
    /// </summary>
    public string AltBilgi =>
        $"{Kaynak.BelgeNo} · {Kaynak.Tarih} · açık {TrBicim.Miktar(Kaynak.AcikMiktar)} {Kaynak.BirimAdi}".Trim();
}

/// <summary>
/// İrsaliye oluşturma / düzenleme: cari seçimi, barkod ya da aramayla stok ekleme, siparişten
/// satır alma ve kayıt. Düzenlemede cari değiştirilemez.
/// </summary>
public sealed partial class IrsaliyeOlusturViewModel : ObservableObject
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    private readonly IIrsaliyeService _irsaliye;
    private readonly IPosService _pos;
    private readonly IStokService _stok;
    private readonly ISiparisService _siparis;

    /// <summary>
    /// A null value means a new document; InitAsync sets it, and SayfaBaslik, CariTemizle and
    /// KaydetAsync read it to choose between the edit and create paths.
    /// </summary>
    private int? _duzenleSira;
    private string? _seri;
    /// <summary>
    /// The default depot is kept until an edited document's header supplies its own depot.
    /// </summary>
    private int _depoNo = IrsaliyeDepo.Varsayilan;
    /// <summary>
    /// This code is set only for GrMu accounts; it limits which order lines are offered and is sent
    /// with the save request.
    /// </summary>
    private string? _srmrkKodu;
    /// <summary>
    /// Holds the token of the latest account search so that a newer keystroke, a selection or a
    /// clear can cancel it.
    /// </summary>
    private CancellationTokenSource? _cariCts;
    /// <summary>
    /// While true, code is writing CariQuery itself, so OnCariQueryChanged must not start a search.
    /// </summary>
    private bool _cariSecimYaziliyor;

    public IrsaliyeOlusturViewModel(IIrsaliyeService irsaliye, IPosService pos, IStokService stok, ISiparisService siparis)
    {
        _irsaliye = irsaliye;
        _pos = pos;
        _stok = stok;
        _siparis = siparis;
        // Every add or remove refreshes the flags and summary here; a row's quantity edit goes through SatirDegisti.
        Satirlar.CollectionChanged += (_, _) => SatirlarDegisti();
    }

    /// <summary>Kayıt başarıyla bitti; sayfa geri döner.</summary>
    public event EventHandler? KayitTamamlandi;

    /// <summary>Stok kataloğu sunucudan yenilendi.</summary>
    public event EventHandler? StokKataloguYenilendi;

    public ObservableCollection<IrsaliyeSatirGirdi> Satirlar { get; } = new();
    public BulkObservableCollection<PosCariArama> CariSonuclar { get; } = new();
    public BulkObservableCollection<Stok> StokSonuclar { get; } = new();
    public ObservableCollection<SiparisSecimGirdi> SiparisSatirlari { get; } = new();

    [ObservableProperty] public partial bool Yukleniyor { get; set; }

    /// <summary>
    /// The save command's CanExecute reads this flag, so a save cannot start again while one is
    /// running.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(KaydetCommand))]
    public partial bool Kaydediliyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MesajVar))]
    public partial string? Mesaj { get; set; }

    public bool MesajVar => !string.IsNullOrWhiteSpace(Mesaj);

    [ObservableProperty] public partial string CariQuery { get; set; } = string.Empty;
    [ObservableProperty] public partial bool CariAraniyor { get; set; }

    /// <summary>
    /// Selecting or clearing the account changes CariSecildi and whether saving is allowed.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CariSecildi))]
    [NotifyCanExecuteChangedFor(nameof(KaydetCommand))]
    public partial string? SeciliCariKod { get; set; }

    [ObservableProperty] public partial string SeciliCariAd { get; set; } = string.Empty;
    [ObservableProperty] public partial bool SeciliCariGr { get; set; }

    /// <summary>Düzenlenen belgede cari sabittir.</summary>
    [ObservableProperty] public partial bool CariDegistirilebilir { get; set; } = true;

    public bool CariSecildi => SeciliCariKod is not null;

    [ObservableProperty] public partial string StokQuery { get; set; } = string.Empty;

    /// <summary>Arama yalnız eldeki miktarı olan stokları listeler.</summary>
    [ObservableProperty] public partial bool SadeceStoktakiler { get; set; }

    [ObservableProperty] public partial bool StoklarYenileniyor { get; set; }

    [ObservableProperty] public partial string Aciklama { get; set; } = string.Empty;

    [ObservableProperty] public partial bool SiparisYukleniyor { get; set; }
    [ObservableProperty] public partial bool SiparisBasarisiz { get; set; }

    /// <summary>
    /// For sira 15 and series "A" the title is "İrsaliye Düzenle · A-15", and without a series it
    /// is "… · 15"; nothing raises this automatically, so InitAsync re-raises it once the series is
    /// known.
    /// </summary>
    public string SayfaBaslik => _duzenleSira is int sira
        ? $"İrsaliye Düzenle · {(string.IsNullOrWhiteSpace(_seri) ? sira.ToString(CultureInfo.InvariantCulture) : $"{_seri}-{sira}")}"
        : "Yeni İrsaliye";

    public bool SatirVar => Satirlar.Count > 0;

    /// <summary>
    /// Unreadable quantities count as zero, so lines "2" and "" give 2 kalem with a total of 2.
    /// </summary>
    public string OzetMetin => $"{Satirlar.Count} kalem · {TrBicim.Miktar(Satirlar.Sum(s => s.Miktar ?? 0m))} adet";

    /// <summary>Siparişten gelen satırların tutarı; fiyatı bilinmeyen satır varsa "≈" ile.</summary>
    public string TutarMetni
    {
        get
        {
            // Only order-sourced lines carry a price, and the total is built from these lines
            // alone.
            var fiyatli = Satirlar.Where(s => s.BirimFiyat is not null).ToList();
            if (fiyatli.Count == 0) return string.Empty;
            var toplam = fiyatli.Sum(s => (s.Miktar ?? 0m) * s.BirimFiyat!.Value);
            return (fiyatli.Count < Satirlar.Count ? "≈ " : string.Empty) + TrBicim.Para(toplam);
        }
    }

    /// <summary>Ekranı sıfırlar; sıra verilirse o belge düzenlemeye açılır.</summary>
    public async Task InitAsync(int? sira)
    {
        _duzenleSira = sira;
        _seri = null;
        _depoNo = IrsaliyeDepo.Varsayilan;
        _srmrkKodu = null;
        Mesaj = null;
        Aciklama = string.Empty;
        StokQuery = string.Empty;
        Satirlar.Clear();
        SiparisSatirlari.Clear();
        // This is set before CariTemizle runs so that its guard sees the mode for the new session.
        CariDegistirilebilir = sira is null;
        CariTemizle();
        OnPropertyChanged(nameof(SayfaBaslik));

        Yukleniyor = true;
        try
        {
            // The catalog is needed for searching and for the on-hand figures of loaded lines.
            var stoklar = await _stok.GetStoklarAsync().ConfigureAwait(true);
            // The document is loaded only in edit mode; a new waybill needs only the catalog.
            if (sira is int s)
            {
                var belge = await _irsaliye.GetIrsaliyeKalemleriAsync(s).ConfigureAwait(true);
                var b = belge.Baslik;
                _seri = b.Seri;
                _depoNo = b.DepoNo;
                _srmrkKodu = b.SrmrkKodu;
                Aciklama = b.Aciklama ?? string.Empty;
                // The flag wraps the write so that showing the stored account name does not start
                // a search.
                _cariSecimYaziliyor = true;
                CariQuery = b.Baslik;
                _cariSecimYaziliyor = false;
                SeciliCariAd = b.Baslik;
                SeciliCariGr = b.GrMu;
                // The code is set last because it drives CariSecildi and the save command; a
                // header without a code yields an empty string, which still counts as selected but
                // makes the order loader return nothing.
                SeciliCariKod = b.CariKodu ?? string.Empty;
                foreach (var k in belge.Satirlar)
                {
                    // Codes are matched case-insensitively to find the on-hand amount; a line
                    // whose stock is not in the catalog gets null.
                    var stok = stoklar.FirstOrDefault(x => string.Equals(x.Kod, k.StokKodu, StringComparison.OrdinalIgnoreCase));
                    // Order references are copied only for order-sourced lines, so other lines
                    // keep SiparistenMi false and can be merged by StokEkle.
                    Satirlar.Add(new IrsaliyeSatirGirdi(k.StokKodu, k.StokIsim, k.BirimAdi, stok?.EldekiMiktar, k.Miktar)
                    {
                        SatirNo = k.SatirNo,
                        SipSeri = k.SiparistenMi ? k.KaynakSeri : null,
                        SipSira = k.SiparistenMi ? k.KaynakSira : null,
                        SipSatirNo = k.SiparistenMi ? k.KaynakSatirNo : null,
                        BirimFiyat = k.BirimFiyat,
                    });
                }
                // The series is known only after the header is read, so the title is raised again
                // here.
                OnPropertyChanged(nameof(SayfaBaslik));
            }
        }
        catch (Exception ex)
        {
            // The prefix follows the mode, so in edit mode a catalog failure is also reported as
            // the document failing to open.
            Mesaj = (sira is null ? "Stok kataloğu alınamadı: " : "İrsaliye açılamadı: ") + HataBildir.Mesaj(ex);
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    // ---- Cari ------------------------------------------------------------------------------

    partial void OnCariQueryChanged(string value)
    {
        // No search runs while code writes the field or while an account is selected; the user
        // must clear the selection before searching again.
        if (_cariSecimYaziliyor || CariSecildi) return;
        // The search runs without being awaited; its errors are handled inside CariAraAsync.
        _ = CariAraAsync(value);
    }

    private async Task CariAraAsync(string metin)
    {
        // The pending search is cancelled even when the new text is too short.
        _cariCts?.Cancel();
        var temiz = (metin ?? string.Empty).Trim();
        // Fewer than two characters after trimming clears the results without calling the service.
        if (temiz.Length < 2)
        {
            CariSonuclar.Clear();
            CariAraniyor = false;
            return;
        }
        _cariCts = new CancellationTokenSource();
        var ct = _cariCts.Token;
        CariAraniyor = true;
        try
        {
            // A short pause lets fast typing settle into one request.
            await Task.Delay(180, ct).ConfigureAwait(true);
            // At most 25 accounts are requested.
            var sonuc = await _pos.CariAraAsync(temiz, 25, ct).ConfigureAwait(true);
            // The result is dropped if a newer search or a selection happened while the request
            // was in flight.
            if (ct.IsCancellationRequested || CariSecildi) return;
            CariSonuclar.ReplaceAll(sonuc);
        }
        catch (Exception) when (ct.IsCancellationRequested) { return; }
        catch (Exception ex) { Mesaj = "Cari aranamadı: " + HataBildir.Mesaj(ex); }
        finally
        {
            // A cancelled search leaves the busy flag alone, because the newer search, CariSec or
            // CariTemizle owns it now.
            if (!ct.IsCancellationRequested) CariAraniyor = false;
        }
    }

    public void CariSec(PosCariArama cari)
    {
        _cariCts?.Cancel();
        _srmrkKodu = cari.GrMu ? cari.SrmrkKodu : null;
        // For GrMu accounts the SrmrkAdi name is shown when it is present; otherwise the account
        // title is shown.
        SeciliCariAd = cari.GrMu && !string.IsNullOrWhiteSpace(cari.SrmrkAdi) ? cari.SrmrkAdi! : cari.Unvan;
        SeciliCariGr = cari.GrMu;
        _cariSecimYaziliyor = true;
        CariQuery = SeciliCariAd;
        _cariSecimYaziliyor = false;
        CariSonuclar.Clear();
        CariAraniyor = false;
        // Order lines belong to the previous account, so the picker starts empty for the new one.
        SiparisSatirlari.Clear();
        // The code is assigned last, after CariQuery has been written under the flag, so that
        // CariSecildi turns true only when the rest of the selection is in place.
        SeciliCariKod = cari.CariKod;
    }

    [RelayCommand]
    private void CariTemizle()
    {
        // When editing with an account already selected, clearing does nothing, so the document's
        // account stays fixed.
        if (!CariDegistirilebilir && _duzenleSira is not null && SeciliCariKod is not null) return;
        _cariCts?.Cancel();
        SeciliCariKod = null;
        SeciliCariAd = string.Empty;
        SeciliCariGr = false;
        _srmrkKodu = null;
        _cariSecimYaziliyor = true;
        CariQuery = string.Empty;
        _cariSecimYaziliyor = false;
        CariSonuclar.Clear();
        CariAraniyor = false;
        SiparisSatirlari.Clear();
    }

    // ---- Stok ------------------------------------------------------------------------------

    partial void OnStokQueryChanged(string value) => StokSonuclar.ReplaceAll(StokAra(value, 50, SadeceStoktakiler));

    /// <summary>
    /// Toggling the in-stock filter reruns the current query with at most 50 results.
    /// </summary>
    partial void OnSadeceStoktakilerChanged(bool value) => StokSonuclar.ReplaceAll(StokAra(StokQuery, 50, value));

    /// <summary>
    /// Katalogda arar: barkod/kod tam eşleşmesi önce, sonra tüm kelimeleri içerenler. Boş
    /// metin boş liste verir.
    /// </summary>
    public IReadOnlyList<Stok> StokAra(string? metin, int limit, bool sadeceStoktakiler) =>
        TurkceArama.StokAra(_stok.CachedStoklar ?? Array.Empty<Stok>(), metin, limit, sadeceStoktakiler);

    /// <summary>Katalog sunucudan yenilenir; bittiğinde <see cref="StokKataloguYenilendi"/> ateşlenir.</summary>
    public async Task StokKataloguTazeleAsync()
    {
        // A refresh already in progress makes later calls return immediately.
        if (StoklarYenileniyor) return;
        StoklarYenileniyor = true;
        try
        {
            await _stok.RefreshStoklarAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            // A refresh failure is reported silently; the search below still reruns on whatever
            // the cache holds.
            HataBildir.Sessiz(ex);
        }
        finally
        {
            StoklarYenileniyor = false;
        }
        // Results are rebuilt so that they show the refreshed on-hand amounts.
        StokSonuclar.ReplaceAll(StokAra(StokQuery, 50, SadeceStoktakiler));
        StokKataloguYenilendi?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Stok ekler. Aynı stok zaten varsa ve siparişten gelmiyorsa miktarı bir artar; barkod
    /// okutmada her okutma bir adet sayılır.
    /// </summary>
    public void StokEkle(Stok stok)
    {
        // Order-sourced lines are never merged; scanning the same barcode three times gives one
        // line of "3" next to any order line for that stock.
        var mevcut = Satirlar.FirstOrDefault(s => !s.SiparistenMi && string.Equals(s.StokKod, stok.Kod, StringComparison.OrdinalIgnoreCase));
        if (mevcut is not null)
        {
            // An unreadable quantity counts as zero here, so it becomes "1".
            mevcut.MiktarText = ((mevcut.Miktar ?? 0m) + 1m).ToString("0.###", Tr);
        }
        else
        {
            Satirlar.Add(new IrsaliyeSatirGirdi(stok.Kod, stok.Isim, stok.Birim, stok.EldekiMiktar, 1m));
        }
        // Clearing the query empties the search results through OnStokQueryChanged and leaves the
        // box ready for the next scan.
        StokQuery = string.Empty;
    }

    public void StokDegistir(IrsaliyeSatirGirdi satir, Stok stok)
    {
        satir.StokDegistir(stok);
        // Swapping a stock does not change the collection, so the duplicate flags and totals are
        // refreshed by hand.
        SatirlarDegisti();
    }

    /// <summary>
    /// Removing a line raises CollectionChanged, which refreshes the flags and totals.
    /// </summary>
    public void SatirSil(IrsaliyeSatirGirdi satir) => Satirlar.Remove(satir);

    public void SatirYukari(IrsaliyeSatirGirdi satir)
    {
        var i = Satirlar.IndexOf(satir);
        // Moving a line also raises CollectionChanged, so the flags and totals are recomputed even
        // though they cannot change.
        if (i > 0) Satirlar.Move(i, i - 1);
    }

    public void SatirAsagi(IrsaliyeSatirGirdi satir)
    {
        var i = Satirlar.IndexOf(satir);
        if (i >= 0 && i < Satirlar.Count - 1) Satirlar.Move(i, i + 1);
    }

    private void SatirlarDegisti()
    {
        // A stock that appears more than once is flagged on every one of its lines.
        var tekrarlar = Satirlar.GroupBy(s => s.StokKod, StringComparer.OrdinalIgnoreCase)
            .Where(g => g.Count() > 1).Select(g => g.Key).ToHashSet(StringComparer.OrdinalIgnoreCase);
        // Each call checks every row because adding or removing one line can change the duplicate
        // state of another.
        foreach (var s in Satirlar)
        {
            s.Mukerrer = tekrarlar.Contains(s.StokKod);
            // Removing the handler before adding it keeps a single subscription per row, even
            // though this method runs on every change.
            s.PropertyChanged -= SatirDegisti;
            s.PropertyChanged += SatirDegisti;
        }
        OnPropertyChanged(nameof(SatirVar));
        OnPropertyChanged(nameof(OzetMetin));
        OnPropertyChanged(nameof(TutarMetni));
        // Adding the first line or removing the last one changes whether saving is allowed.
        KaydetCommand.NotifyCanExecuteChanged();
    }

    private void SatirDegisti(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only quantity edits affect the totals; Mukerrer and other row notifications are ignored.
        if (e.PropertyName != nameof(IrsaliyeSatirGirdi.MiktarText)) return;
        OnPropertyChanged(nameof(OzetMetin));
        OnPropertyChanged(nameof(TutarMetni));
    }

    // ---- Siparişten ekle -------------------------------------------------------------------

    /// <summary>Seçili carinin açık sipariş satırlarını getirir.</summary>
    public async Task SiparisSatirlariniYukleAsync()
    {
        // The picker is emptied before the account check, so without an account code it stays
        // empty.
        SiparisSatirlari.Clear();
        SiparisBasarisiz = false;
        if (SeciliCariKod is not { Length: > 0 } cari) return;
        SiparisYukleniyor = true;
        try
        {
            // All pending orders are fetched, then filtered here by account.
            var hepsi = await _siparis.GetBekleyenSiparislerAsync().ConfigureAwait(true);
            // Lines already on the waybill from the same order line cannot be picked twice.
            var eklenen = Satirlar.Where(s => s.SiparistenMi)
                .Select(s => (s.SipSeri ?? string.Empty, s.SipSira, s.SipSatirNo)).ToHashSet();
            // When no GrMu code is set, orders for every SrmrkKodu of the account are offered.
            foreach (var s in hepsi.Where(s => string.Equals(s.CariKodu, cari, StringComparison.OrdinalIgnoreCase)
                                             && (_srmrkKodu is null || string.Equals(s.SrmrkKodu, _srmrkKodu, StringComparison.OrdinalIgnoreCase))))
            {
                // A null series becomes an empty string, the same way as in the set above, so that
                // the tuples compare equal.
                SiparisSatirlari.Add(new SiparisSecimGirdi(s, eklenen.Contains((s.Seri ?? string.Empty, s.Sira, s.SatirNo))));
            }
        }
        catch (Exception ex)
        {
            // The failure is shown through SiparisBasarisiz rather than Mesaj.
            SiparisBasarisiz = true;
            HataBildir.Sessiz(ex);
        }
        finally
        {
            SiparisYukleniyor = false;
        }
    }

    /// <summary>Seçili ve miktarı okunabilen sipariş satırlarını irsaliyeye ekler.</summary>
    public void SiparisSatirlariniEkle(IReadOnlyList<SiparisSecimGirdi> satirlar)
    {
        // On-hand amounts come from the cached catalog, and an empty catalog gives null for every
        // line.
        var katalog = _stok.CachedStoklar ?? Array.Empty<Stok>();
        var eklenen = 0;
        // Only lines that are both ticked and selectable are added.
        foreach (var g in satirlar.Where(g => g.Secili && g.Secilebilir))
        {
            // A quantity that is unreadable, zero or negative causes that line to be skipped
            // without a message.
            if (KismiKapat.MiktarOku(g.MiktarText) is not { } miktar || miktar <= 0m) continue;
            var k = g.Kaynak;
            var stok = katalog.FirstOrDefault(x => string.Equals(x.Kod, k.StokKodu, StringComparison.OrdinalIgnoreCase));
            // Each Add raises CollectionChanged, so the duplicate flags and totals stay current
            // line by line.
            Satirlar.Add(new IrsaliyeSatirGirdi(k.StokKodu, k.StokIsim, k.BirimAdi, stok?.EldekiMiktar, miktar)
            {
                SipSeri = k.Seri,
                SipSira = k.Sira,
                SipSatirNo = k.SatirNo,
                BirimFiyat = k.BirimFiyat,
            });
            eklenen++;
        }
        // No message is set when nothing was added.
        if (eklenen > 0) Mesaj = $"{eklenen} sipariş satırı eklendi.";
    }

    // ---- Kayıt -----------------------------------------------------------------------------

    private bool KaydedilebilirMi() => !Kaydediliyor && CariSecildi && Satirlar.Count > 0;

    /// <summary>
    /// CanExecute requires no save in progress, an account selected and at least one line.
    /// </summary>
    [RelayCommand(CanExecute = nameof(KaydedilebilirMi))]
    private async Task KaydetAsync()
    {
        // The first line whose quantity is missing, unreadable or not positive stops the save;
        // after this check every Miktar below is non-null and positive.
        if (Satirlar.FirstOrDefault(s => s.MiktarUyari) is { } eksik)
        {
            Mesaj = $"{eksik.StokIsim}: miktar girilmedi.";
            return;
        }
        Kaydediliyor = true;
        Mesaj = null;
        try
        {
            // The account code is non-null because CanExecute requires CariSecildi.
            var istek = new IrsaliyeOlusturIstek(
                SeciliCariKod!,
                _depoNo,
                Satirlar.Select(s => new IrsaliyeYeniSatir(
                    s.StokKod, s.Miktar!.Value,
                    SatirNo: s.SatirNo, SipSeri: s.SipSeri, SipSira: s.SipSira, SipSatirNo: s.SipSatirNo)).ToList(),
                _srmrkKodu,
                string.IsNullOrWhiteSpace(Aciklama) ? null : Aciklama.Trim());
            // An existing document is updated under its own number, and otherwise a new one is
            // created; in both cases the same request is sent.
            var yanit = _duzenleSira is int sira
                ? await _irsaliye.IrsaliyeDuzenleAsync(sira, istek).ConfigureAwait(true)
                : await _irsaliye.IrsaliyeOlusturAsync(istek).ConfigureAwait(true);
            // For series "A", number 7 and 3 lines the message reads "İrsaliye A-7 kaydedildi (3
            // kalem).", and without a series it is just "7".
            Mesaj = $"İrsaliye {(string.IsNullOrWhiteSpace(yanit.Seri) ? string.Empty : yanit.Seri + "-")}{yanit.Sira} kaydedildi ({yanit.SatirSayisi} kalem).";
            // The page listens for this event to navigate back after a successful save.
            KayitTamamlandi?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            Mesaj = "Kaydedilemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // Clearing the flag re-enables the save command whether the save succeeded or failed.
            Kaydediliyor = false;
        }
    }
}
