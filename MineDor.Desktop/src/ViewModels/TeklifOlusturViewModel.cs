/*
 * Drives the quote entry and edit screen. An account search with debounce and a local answer cache
 * feeds CariSec, which fills the selected-account fields and resets each row's previous prices.
 * Stock search filters the locally held catalog, and StokEkleAsync places the new row then loads
 * its price and price lists in the background. The _nesil counter, bumped by EkraniSifirla, lets
 * loads that finish after a reset or a new edit session drop their results. Totals and summary
 * flags are computed from Satirlar and announced through explicit property-change calls wired in
 * the constructor. KaydetAsync validates rows, sends a create or edit request, raises
 * OlusturmaTamamlandi and resets the form.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Teklif oluşturma / düzenleme ekranı: cari seçimi, stok arayıp kalem ekleme, satır fiyatları
/// (cari fiyatı, fiyat listeleri, önceki faturalar), toplamlar, taslak ve kayıt.
/// Yeni teklif ekrandan çıkılınca taslak olarak saklanır; düzenlenen teklif saklanmaz.
/// </summary>
public sealed partial class TeklifOlusturViewModel : ObservableObject
{
    /// <summary>
    /// Turkish number formatting: "N0" uses dots for thousands, so 12500 becomes "12.500", and "N2"
    /// gives "1.234,50".
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    private readonly ITeklifService _teklif;
    private readonly ITeklifTaslakService _taslak;
    private readonly IPosService _pos;
    private readonly IStokService _stok;
    private readonly ICariService _cari;
    private readonly ILorrelinApi _api;

    /// <summary>
    /// Account search answers keyed by trimmed query text: Bul serves an exact earlier query,
    /// AraGosterim narrows an earlier answer for a longer text, and Yaz stores each server answer.
    /// </summary>
    private readonly CariAramaOnbellegi _cariOnbellek = new();
    /// <summary>
    /// Token source of the most recent account search; a new keystroke, a selection or a clear
    /// cancels it so a late answer cannot refill the suggestion list.
    /// </summary>
    private CancellationTokenSource? _cariCts;

    /// <summary>Cari metni program tarafından yazılırken arama başlatılmaz.</summary>
    private bool _cariMetniYaziliyor;

    /// <summary>
    /// The whole search row of the chosen account, kept so TaslagiKaydet can store it and
    /// TaslagiYukle can replay CariSec from it.
    /// </summary>
    private PosCariArama? _seciliCari;

    /// <summary>Düzenlenen teklifin anahtarı ve yüklendiğinde gördüğü satır numaraları.</summary>
    private string? _duzenlenenSeri;
    /// <summary>
    /// Together with _duzenlenenSeri, selects TeklifDuzenleAsync instead of TeklifOlusturAsync in
    /// KaydetAsync; 0 whenever the screen is a new quote.
    /// </summary>
    private int _duzenlenenSira;
    /// <summary>
    /// Sent with the save request only in edit mode; null for a new quote. Holds only the loaded
    /// lines that carried a SatirNo.
    /// </summary>
    private IReadOnlyList<int>? _gorunenSatirNolar;

    /// <summary>Ctrl+Insert: sıradaki stok bu indekse eklenir.</summary>
    private int? _araEklemeIndeksi;

    /// <summary>Shift+Insert ile açılan boş satır: sıradaki stok onun yerine geçer.</summary>
    private TeklifSatirGirdi? _hedefBosSatir;

    /// <summary>Ekran her sıfırlandığında artar; eski yüklemeler yeni satırlara yazmaz.</summary>
    private int _nesil;

    /// <summary>
    /// Price lists depend only on the stock code, so this cache survives account changes and
    /// EkraniSifirla; lookups ignore letter case.
    /// </summary>
    private readonly Dictionary<string, IReadOnlyList<StokFiyatListe>> _listeOnbellek = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Previous invoice prices for the currently selected account, by stock code; cleared by
    /// CariSec and EkraniSifirla because the answers belong to one account.
    /// </summary>
    private readonly Dictionary<string, IReadOnlyList<OncekiFiyatDto>> _oncekiOnbellek = new(StringComparer.OrdinalIgnoreCase);

    public TeklifOlusturViewModel(
        ITeklifService teklif,
        ITeklifTaslakService taslak,
        IPosService pos,
        IStokService stok,
        ICariService cari,
        ILorrelinApi api)
    {
        _teklif = teklif;
        _taslak = taslak;
        _pos = pos;
        _stok = stok;
        _cari = cari;
        _api = api;
        // Row count changes affect SatirVar and the collector and bulk-discount flags, which have
        // no backing fields and must be announced here.
        Satirlar.CollectionChanged += (_, _) => SatirOzetiDegisti();
        // Adding, removing, moving and replacing rows raise IcerikDegisti too, so totals follow it alone.
        Satirlar.IcerikDegisti += (_, _) => ToplamlarDegisti();
        // The suggestion-box flags read CariSonuclar.Count, so every replace of the result list
        // must re-announce them.
        CariSonuclar.CollectionChanged += (_, _) => CariOneriDurumuDegisti();
    }

    /// <summary>Teklif kaydedildi; <see cref="Olusturulan"/> dolu. Sayfa kalemler ekranına geçer.</summary>
    public event EventHandler? OlusturmaTamamlandi;

    /// <summary>
    /// Row collection that also raises IcerikDegisti for edits inside rows and offers TopluGuncelle
    /// for batched edits.
    /// </summary>
    public TeklifSatirGirdiCollection Satirlar { get; } = new();
    public BulkObservableCollection<Stok> StokSonuclar { get; } = new();
    public BulkObservableCollection<PosCariArama> CariSonuclar { get; } = new();

    /// <summary>Seçili carinin bağlantı notu.</summary>
    public BaglantiNotuGorunum Baglanti { get; } = new();

    /// <summary>
    /// Only suggestions; OdemeSekli itself is free text and is sent trimmed, or null when blank.
    /// </summary>
    public IReadOnlyList<string> OdemeSekliOnerileri => OdemeSekliSecenekleri.Hepsi;

    [ObservableProperty] private string _odemeSekli = string.Empty;
    [ObservableProperty] private string _evrakNotu = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MesajVar))]
    private string? _mesaj;

    public bool MesajVar => !string.IsNullOrWhiteSpace(Mesaj);

    /// <summary>
    /// Gates KaydetCommand through KaydedilebilirMi, so the save button is disabled while a request
    /// is in flight and a second click cannot send a duplicate.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(KaydetCommand))]
    private bool _kaydediliyor;

    /// <summary>Son kaydedilen teklifin numarası.</summary>
    [ObservableProperty] private TeklifOlusturYaniti? _olusturulan;

    // ---- Düzenleme modu ----------------------------------------------------------------------

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EkranBaslik))]
    [NotifyPropertyChangedFor(nameof(EvrakNoVar))]
    private bool _duzenlemeModu;

    /// <summary>
    /// Shown as "seri-sira", for example seri "A" and sira 15 give "A-15"; a blank seri gives just
    /// "15".
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EvrakNoVar))]
    private string _duzenlenenEvrakNo = string.Empty;

    public bool EvrakNoVar => DuzenlemeModu && DuzenlenenEvrakNo.Length > 0;

    public string EkranBaslik => DuzenlemeModu ? "Teklif Düzenle" : "Yeni Teklif";

    // ---- Cari --------------------------------------------------------------------------------

    [ObservableProperty] private string _cariQuery = string.Empty;

    /// <summary>
    /// True from the start of the debounce until the answer or failure; its change handler
    /// refreshes the suggestion-box flags.
    /// </summary>
    [ObservableProperty] private bool _cariAraniyor;

    /// <summary>Cari seçilmeden işlem denendi; arama alanı kırmızı çerçeveyle uyarır.</summary>
    [ObservableProperty] private bool _cariOnceUyarisi;

    /// <summary>Son aramanın yanıtı geldi (sonuç yok uyarısı yalnız bundan sonra gösterilir).</summary>
    private bool _cariAramaBitti;

    /// <summary>
    /// Non-null exactly when an account is chosen; the page watches this property to move focus, so
    /// it is always written last in CariSec.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CariSecildi))]
    [NotifyPropertyChangedFor(nameof(StokEkleIpucu))]
    private string? _seciliCariKod;

    [ObservableProperty] private string _seciliCariAd = string.Empty;
    [ObservableProperty] private bool _seciliCariGr;
    [ObservableProperty] private string? _seciliCariFirmaUnvan;
    /// <summary>
    /// Kept only for GR accounts; CariSec stores null for other accounts and KaydetAsync sends it
    /// only when SeciliCariGr is true.
    /// </summary>
    [ObservableProperty] private string? _seciliSrmrkKodu;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SeciliCariPlasiyerVar))]
    [NotifyPropertyChangedFor(nameof(SeciliCariPlasiyerMetni))]
    [NotifyPropertyChangedFor(nameof(SeciliCariAyracVar))]
    private string? _seciliCariPlasiyer;

    /// <summary>
    /// Positive means the account owes (borçlu), negative means it is in credit (alacaklı); null
    /// hides the balance text entirely.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SeciliCariBakiyeVar))]
    [NotifyPropertyChangedFor(nameof(SeciliCariBakiyeMetni))]
    [NotifyPropertyChangedFor(nameof(SeciliCariBakiyeDurumu))]
    [NotifyPropertyChangedFor(nameof(SeciliCariAyracVar))]
    private decimal? _seciliCariBakiye;

    public bool CariSecildi => SeciliCariKod is not null;

    public bool SeciliCariPlasiyerVar => !string.IsNullOrWhiteSpace(SeciliCariPlasiyer);
    public string SeciliCariPlasiyerMetni => SeciliCariPlasiyerVar ? "Plasiyer: " + SeciliCariPlasiyer!.Trim() : string.Empty;

    public bool SeciliCariBakiyeVar => SeciliCariBakiye.HasValue;

    /// <summary>
    /// A null balance falls through as 0 and maps to Sifir, but SeciliCariBakiyeVar keeps it hidden
    /// in that case.
    /// </summary>
    public BakiyeDurumu SeciliCariBakiyeDurumu => (SeciliCariBakiye ?? 0m) switch
    {
        > 0m => BakiyeDurumu.Borclu,
        < 0m => BakiyeDurumu.Alacakli,
        _ => BakiyeDurumu.Sifir,
    };

    /// <summary>"Bakiye ₺12.500 borçlu".</summary>
    public string SeciliCariBakiyeMetni => SeciliCariBakiye is decimal b
        ? "Bakiye ₺" + Math.Abs(b).ToString("N0", Tr) + SeciliCariBakiyeDurumu switch
        {
            BakiyeDurumu.Borclu => " borçlu",
            BakiyeDurumu.Alacakli => " alacaklı",
            _ => string.Empty,
        }
        : string.Empty;

    /// <summary>Plasiyer ile bakiye arasındaki "·" ayracı; ikisi de varsa.</summary>
    public bool SeciliCariAyracVar => SeciliCariPlasiyerVar && SeciliCariBakiyeVar;

    /// <summary>Öneri kutusu: cari seçilmemişken sonuç, bekleme ya da "sonuç yok" varsa açık.</summary>
    public bool CariOneriKutusuAcik => !CariSecildi && (CariSonuclar.Count > 0 || CariOneriBekleniyor || CariSonucYok);

    /// <summary>Arama sürüyor ve gösterilecek ara sonuç yok.</summary>
    public bool CariOneriBekleniyor => !CariSecildi && CariAraniyor && CariSonuclar.Count == 0;

    /// <summary>
    /// Requires _cariAramaBitti so "no result" only appears after an answer for the current text
    /// arrives, not while the user is still typing; that field is not observable, so
    /// CariOneriDurumuDegisti must be called after it changes.
    /// </summary>
    public bool CariSonucYok => !CariSecildi && !CariAraniyor && _cariAramaBitti
        && CariQuery.Trim().Length >= CariAramaOnbellegi.EnAzHarf && CariSonuclar.Count == 0;

    /// <summary>
    /// CariAraniyor feeds two of the three suggestion flags, so each change re-announces them.
    /// </summary>
    partial void OnCariAraniyorChanged(bool value) => CariOneriDurumuDegisti();

    /// <summary>
    /// Selecting or clearing an account opens or closes the suggestion box and changes the
    /// row-summary hints.
    /// </summary>
    partial void OnSeciliCariKodChanged(string? value)
    {
        CariOneriDurumuDegisti();
        SatirOzetiDegisti();
    }

    /// <summary>
    /// None of the three suggestion flags has a backing field; every input change must call this or
    /// the box stays in its old state.
    /// </summary>
    private void CariOneriDurumuDegisti()
    {
        OnPropertyChanged(nameof(CariOneriBekleniyor));
        OnPropertyChanged(nameof(CariSonucYok));
        OnPropertyChanged(nameof(CariOneriKutusuAcik));
    }

    /// <summary>
    /// Ignores text written by code (CariSec, CariyiBosalt) and any edit while an account is
    /// selected, since the field then shows the chosen account instead of a query. Any real
    /// keystroke clears the red warning frame.
    /// </summary>
    partial void OnCariQueryChanged(string value)
    {
        if (_cariMetniYaziliyor || CariSecildi) return;
        CariOnceUyarisi = false;
        _ = CariAraAsync(value);
    }

    private async Task CariAraAsync(string metin)
    {
        // Cancels the previous search before every other step, including the short-text path, so a
        // pending answer cannot refill results after the text was shortened.
        _cariCts?.Cancel();
        _cariAramaBitti = false;
        var temiz = (metin ?? string.Empty).Trim();
        // Text shorter than EnAzHarf empties the list and shows neither a spinner nor "no result",
        // because _cariAramaBitti was just cleared.
        if (temiz.Length < CariAramaOnbellegi.EnAzHarf)
        {
            CariSonuclar.ReplaceAll(Array.Empty<PosCariArama>());
            CariAraniyor = false;
            CariOneriDurumuDegisti();
            return;
        }
        // An exact earlier query is answered from memory with no debounce and no server call.
        if (_cariOnbellek.Bul(temiz, out var kayitli))
        {
            CariSonuclar.ReplaceAll(kayitli);
            CariAraniyor = false;
            _cariAramaBitti = true;
            CariOneriDurumuDegisti();
            return;
        }

        // A longer text narrows an earlier answer at once while the real search runs.
        if (_cariOnbellek.AraGosterim(temiz) is { } ara) CariSonuclar.ReplaceAll(ara);

        // The new source is stored in the field before any await, so the next keystroke cancels
        // this search during its delay or request.
        var cts = _cariCts = new CancellationTokenSource();
        var ct = cts.Token;
        CariAraniyor = true;
        try
        {
            // Debounce: if another keystroke arrives within DebounceMs, the delay throws on
            // cancellation and the catch below returns quietly.
            await Task.Delay(CariAramaOnbellegi.DebounceMs, ct).ConfigureAwait(true);
            // Asks the server for at most 25 accounts.
            var sonuc = await _pos.CariAraAsync(temiz, 25, ct).ConfigureAwait(true);
            // The answer is cached before the cancellation check, so a text the user typed past
            // still hits the cache if typed again.
            _cariOnbellek.Yaz(temiz, sonuc);
            // An account selected while the request ran wins; its answer is not shown over the
            // chosen account.
            if (ct.IsCancellationRequested || CariSecildi) return;
            CariSonuclar.ReplaceAll(sonuc);
            _cariAramaBitti = true;
        }
        catch (Exception) when (ct.IsCancellationRequested) { return; }
        catch (Exception ex)
        {
            // Failures other than cancellation surface in the screen message; the old results stay
            // in the list.
            Mesaj = "Cari aranamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // A cancelled search leaves CariAraniyor to the search that replaced it; clearing it
            // here would hide the newer search's spinner.
            if (!ct.IsCancellationRequested)
            {
                CariAraniyor = false;
                CariOneriDurumuDegisti();
            }
        }
    }

    /// <summary>
    /// Fills every selected-account field from the search row, falling back to the cached account
    /// list for plasiyer, balance and detail note, then resets previous prices for all rows.
    /// </summary>
    public void CariSec(PosCariArama cari)
    {
        if (cari is null) return;
        // Stops a pending search so its answer cannot repopulate the suggestions after selection.
        _cariCts?.Cancel();
        _seciliCari = cari;
        // Match against the cached accounts ignores letter case; a missing cache or no match
        // leaves the fallbacks null.
        var onbellekte = _cari.CachedCariler?.FirstOrDefault(c =>
            string.Equals(c.Kod, cari.CariKod, StringComparison.OrdinalIgnoreCase));

        SeciliCariAd = cari.OneriBaslik;
        SeciliCariGr = cari.GrMu;
        SeciliCariFirmaUnvan = cari.Unvan;
        SeciliSrmrkKodu = cari.GrMu ? cari.SrmrkKodu : null;
        SeciliCariPlasiyer = onbellekte?.Plasiyer;
        // The balance on the search row takes precedence; the cached account balance is used only
        // when the row has none.
        SeciliCariBakiye = cari.Bakiye ?? onbellekte?.Bakiye;
        // GR accounts carry no agreement note of their own.
        Baglanti.Ham = cari.GrMu ? string.Empty : (cari.CariDetay ?? onbellekte?.CariDetay ?? string.Empty);

        // The flag is needed even though OnCariQueryChanged also checks CariSecildi: on a first
        // selection SeciliCariKod is still null here, so without it the display text would start a
        // search.
        _cariMetniYaziliyor = true;
        CariQuery = cari.AlanMetni;
        _cariMetniYaziliyor = false;
        // Suggestions are emptied explicitly because the cancelled search leaves the list as it
        // was.
        CariSonuclar.ReplaceAll(Array.Empty<PosCariArama>());
        CariAraniyor = false;
        CariOnceUyarisi = false;
        // Set last: the page moves focus to the stock box when this changes.
        SeciliCariKod = cari.CariKod;

        // Previous prices belong to the previous account.
        _oncekiOnbellek.Clear();
        // Each row's previous-price state is reset so that reopening a row fetches prices for the
        // newly selected account.
        foreach (var s in Satirlar)
        {
            s.OncekiFiyatIstendi = false;
            s.OncekiFiyatlariAyarla(Array.Empty<OncekiFiyatDto>());
            s.OncekiFiyatDurum = string.Empty;
        }
    }

    [RelayCommand]
    private void CariTemizle()
    {
        // In edit mode the account is fixed by the saved quote; the user only gets a message.
        if (DuzenlemeModu)
        {
            Mesaj = "Düzenlenen teklifin carisi değiştirilemez.";
            return;
        }
        CariyiBosalt();
    }

    /// <summary>
    /// Clears all account state without the edit-mode guard; EkraniSifirla relies on this to reset
    /// an edit session.
    /// </summary>
    private void CariyiBosalt()
    {
        _cariCts?.Cancel();
        _seciliCari = null;
        // Clearing the code first makes CariSecildi false; the flag around the CariQuery write
        // below still blocks a search on the emptied text.
        SeciliCariKod = null;
        SeciliCariAd = string.Empty;
        SeciliCariGr = false;
        SeciliCariFirmaUnvan = null;
        SeciliSrmrkKodu = null;
        SeciliCariPlasiyer = null;
        SeciliCariBakiye = null;
        Baglanti.Ham = string.Empty;
        _cariMetniYaziliyor = true;
        CariQuery = string.Empty;
        _cariMetniYaziliyor = false;
        // Reset so "no result" cannot reappear for the emptied field.
        _cariAramaBitti = false;
        CariSonuclar.ReplaceAll(Array.Empty<PosCariArama>());
        CariAraniyor = false;
        CariOneriDurumuDegisti();
    }

    /// <summary>
    /// Cari seçilmemişse uyarıyı açar ve true döner (sayfa arama kutusunu odaklayıp titretir).
    /// </summary>
    public bool CariOnceUyar()
    {
        // Returns true when the caller must stop; the warning flag is cleared again by typing or
        // selecting an account.
        if (CariSecildi) return false;
        CariOnceUyarisi = true;
        return true;
    }

    // ---- Stok arama --------------------------------------------------------------------------

    [ObservableProperty] private string _stokQuery = string.Empty;

    /// <summary>Arama yalnız eldeki miktarı olan stokları listeler.</summary>
    [ObservableProperty] private bool _sadeceStoktakiler;

    /// <summary>
    /// Guards StoklariTazeleAsync against running twice at once.
    /// </summary>
    [ObservableProperty] private bool _stoklarYenileniyor;

    /// <summary>
    /// Checks the blank-row target before the insert index; the two are never set together because
    /// BosSatirEkle clears the index and AraSatirEklemeyeHazirla clears the blank row. Ctrl+Insert
    /// on the third row (index 2) stores 3, so the hint reads "3. satırın altına".
    /// </summary>
    public string StokEkleIpucu
    {
        get
        {
            if (!CariSecildi) return "Önce cari seçin";
            if (_hedefBosSatir is not null) return "Boş satır için stok arayın (ad, kod ya da barkod)";
            if (_araEklemeIndeksi is int i) return $"{i}. satırın altına eklenecek stoku arayın";
            return "Stok adı, kodu ya da barkod — Enter ile ekle";
        }
    }

    /// <summary>
    /// Every keystroke reruns the search over the local catalog, at most 50 results; no server call
    /// is made here.
    /// </summary>
    partial void OnStokQueryChanged(string value) => StokSonuclar.ReplaceAll(StokAra(value, 50, SadeceStoktakiler));

    partial void OnSadeceStoktakilerChanged(bool value) => StokSonuclar.ReplaceAll(StokAra(StokQuery, 50, value));

    /// <summary>
    /// Katalogda arar: kod tam eşleşmesi önce, sonra bütün kelimeleri içerenler; boş metin boş liste.
    /// </summary>
    private IReadOnlyList<Stok> StokAra(string? metin, int limit, bool sadeceStoktakiler) =>
        TurkceArama.StokAra(_stok.CachedStoklar ?? Array.Empty<Stok>(), metin, limit, sadeceStoktakiler);

    /// <summary>Katalog eskiyse sunucudan tazelenir; arama sonuçları yeni katalogla yenilenir.</summary>
    private async Task StoklariTazeleAsync()
    {
        // A second call while a refresh runs returns at once without rerunning the search.
        if (StoklarYenileniyor) return;
        StoklarYenileniyor = true;
        try
        {
            // Loads the catalog too when none is held yet.
            await _stok.TazeleGerekiyorsaAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            // The message appears only when no catalog is held at all; with an older catalog still
            // cached, searches keep working and the failure stays silent.
            HataBildir.Sessiz(ex);
            if (_stok.CachedStoklar is null) Mesaj = "Stok kataloğu alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            StoklarYenileniyor = false;
        }
        // Runs after success or failure so the results reflect whichever catalog is now held.
        StokSonuclar.ReplaceAll(StokAra(StokQuery, 50, SadeceStoktakiler));
    }

    // ---- Açılış / sıfırlama / taslak ---------------------------------------------------------

    /// <summary>Yeni teklif: ekranı boşaltır ve stok kataloğunu hazırlar.</summary>
    [RelayCommand]
    private async Task InitAsync()
    {
        // Reset comes first so the catalog refresh finishes against an empty form.
        EkraniSifirla();
        await StoklariTazeleAsync().ConfigureAwait(true);
    }

    /// <summary>Ekranı boş yeni teklife döndürür (taslak servisine dokunmaz).</summary>
    public void EkraniSifirla()
    {
        // Bumped first: any row load or edit load still in flight compares its captured value
        // against this and discards its result.
        _nesil++;
        DuzenlemeModu = false;
        DuzenlenenEvrakNo = string.Empty;
        _duzenlenenSeri = null;
        _duzenlenenSira = 0;
        _gorunenSatirNolar = null;
        _araEklemeIndeksi = null;
        _hedefBosSatir = null;
        Olusturulan = null;
        Mesaj = null;
        CariOnceUyarisi = false;
        // Uses CariyiBosalt directly, bypassing the edit-mode guard in CariTemizle, so an edit
        // session can be left.
        CariyiBosalt();
        StokQuery = string.Empty;
        OdemeSekli = string.Empty;
        EvrakNotu = string.Empty;
        Satirlar.ReplaceAll(Array.Empty<TeklifSatirGirdi>());
        // Only previous prices are dropped; _listeOnbellek is kept because price lists do not
        // depend on the account.
        _oncekiOnbellek.Clear();
        OnPropertyChanged(nameof(StokEkleIpucu));
    }

    /// <summary>
    /// Yeni teklifin girilenlerini taslak olarak saklar; boş ekran taslağı siler. Düzenlenen
    /// teklif taslağa yazılmaz.
    /// </summary>
    public void TaslagiKaydet()
    {
        // Edit sessions never write or clear the draft.
        if (DuzenlemeModu) return;
        // An empty screen counts as no draft, so leaving it removes any earlier draft.
        if (!CariSecildi && Satirlar.Count == 0)
        {
            _taslak.Temizle();
            return;
        }
        // Stores the full search row so CariSec can run again on restore; blank payment term and
        // note become null.
        _taslak.Taslak = new TeklifTaslak(
            _seciliCari,
            SeciliSrmrkKodu,
            string.IsNullOrWhiteSpace(OdemeSekli) ? null : OdemeSekli,
            string.IsNullOrWhiteSpace(EvrakNotu) ? null : EvrakNotu,
            Satirlar.Select(s => s.TaslakSatiri()).ToList());
    }

    /// <summary>Saklı taslak varsa ekrana geri yükler; satırların fiyat bilgisi yeniden alınır.</summary>
    public void TaslagiYukle()
    {
        // Nothing happens without a stored draft or during an edit session.
        if (_taslak.Taslak is not { } t || DuzenlemeModu) return;
        // CariSec runs before the rows are replaced; its previous-price reset touches only the
        // rows being thrown away.
        if (t.Cari is { } cari) CariSec(cari);
        OdemeSekli = t.OdemeSekli ?? string.Empty;
        EvrakNotu = t.EvrakNotu ?? string.Empty;
        var satirlar = t.Satirlar.Select(TeklifSatirGirdi.TaslaktanOlustur).ToList();
        Satirlar.ReplaceAll(satirlar);
        // Captured after the rows are set, so a reset before the loads finish makes them discard
        // their results.
        var nesil = _nesil;
        // fiyatiYaz false keeps the prices restored from the draft; only tax, cost, unit and list
        // data are refreshed.
        foreach (var s in satirlar.Where(s => !s.BosSatir))
            _ = SatirBilgisiYukleAsync(s, fiyatiYaz: false, nesil);
    }

    /// <summary>Teklif listesi arka planda ısıtılır (liste sekmesi hızlı açılsın); hata sessizdir.</summary>
    public async Task TeklifListesiniOnYukleAsync()
    {
        // Does nothing when the list is already held.
        if (_teklif.CachedTeklifler is not null) return;
        try
        {
            await _teklif.SenkronizeTekliflerAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            HataBildir.Sessiz(ex);
        }
    }

    /// <summary>Kayıtlı teklifi düzenlemeye açar: cari, ödeme şekli, evrak notu ve satırlar yüklenir.</summary>
    public async Task DuzenlemeBaslatAsync(string seri, int sira)
    {
        // Resets first and then captures the new generation; if another edit or reset starts while
        // this awaits, the check below abandons this load.
        EkraniSifirla();
        var nesil = _nesil;
        _duzenlenenSeri = seri;
        _duzenlenenSira = sira;
        // For example seri " A " and sira 15 give "A-15"; a blank seri gives "15".
        DuzenlenenEvrakNo = string.IsNullOrWhiteSpace(seri) ? sira.ToString(CultureInfo.InvariantCulture) : $"{seri.Trim()}-{sira}";
        DuzenlemeModu = true;
        try
        {
            // The catalog is needed below to turn saved stock codes into Stok objects.
            if (_stok.CachedStoklar is null) await StoklariTazeleAsync().ConfigureAwait(true);
            var kalemler = await _teklif.GetTeklifKalemleriAsync(seri, sira).ConfigureAwait(true);
            // A newer reset or edit started while the lines were loading; this result belongs to
            // the old session.
            if (nesil != _nesil) return;
            var b = kalemler.Baslik;

            // Rebuilds a search row from the saved header and selects it; GR headers get "GR" as
            // the first value, others "CARI", and plasiyer, balance and note come from the cached
            // accounts inside CariSec.
            CariSec(new PosCariArama(
                b.GrMu ? "GR" : "CARI",
                b.CariKodu,
                b.CariUnvan,
                b.SrmrkKodu,
                SrmrkAdi: string.IsNullOrWhiteSpace(b.SrmrkIsim) ? null : b.SrmrkIsim));
            // The saved Vade returns to the payment-term box, matching the save path where
            // OdemeSekli travels as the description.
            OdemeSekli = b.Vade?.Trim() ?? string.Empty;
            EvrakNotu = b.EvrakNotu?.Trim() ?? string.Empty;

            var katalog = _stok.CachedStoklar ?? Array.Empty<Stok>();
            // Lines are put in SatirNo order; a stock code missing from the catalog gets a Stok
            // built from the line's own code, name and unit, with 0 as its last value.
            var satirlar = kalemler.Satirlar
                .OrderBy(s => s.SatirNo)
                .Select(s => TeklifSatirGirdi.TeklifSatirindan(s,
                    katalog.FirstOrDefault(k => string.Equals(k.Kod, s.StokKodu, StringComparison.OrdinalIgnoreCase))
                    ?? new Stok(s.StokKodu, s.StokIsim, s.BirimAdi, 0m)))
                .ToList();
            // Only lines that carry a SatirNo are recorded; this is sent with the edit request.
            _gorunenSatirNolar = satirlar.Where(s => s.SatirNo is not null).Select(s => s.SatirNo!.Value).ToList();
            Satirlar.ReplaceAll(satirlar);
            // fiyatiYaz false keeps the saved prices; blank rows need no filter because
            // SatirBilgisiYukleAsync returns on them.
            foreach (var s in satirlar)
                _ = SatirBilgisiYukleAsync(s, fiyatiYaz: false, nesil);
        }
        catch (Exception ex)
        {
            // An error from an abandoned session is not shown over the newer one.
            if (nesil != _nesil) return;
            Mesaj = "Teklif açılamadı: " + HataBildir.Mesaj(ex);
        }
    }

    // ---- Satırlar ----------------------------------------------------------------------------

    public bool SatirVar => Satirlar.Count > 0;

    /// <summary>
    /// Stoku teklife ekler: Shift+Insert'le açılmış boş satır varsa onun yerine, Ctrl+Insert'le
    /// yer seçildiyse oraya, yoksa sona. Cari fiyatı, listeleri arka planda gelir.
    /// </summary>
    public async Task StokEkleAsync(Stok stok)
    {
        if (stok is null) return;
        // Without a selected account the stock is not added and the search box warns instead.
        if (CariOnceUyar()) return;

        var satir = new TeklifSatirGirdi(stok);
        // The blank-row target is used only if that row is still in the list.
        if (_hedefBosSatir is { } bos && Satirlar.IndexOf(bos) is var bosIndeks and >= 0)
        {
            // A quantity already typed into the blank row is kept for the stock that fills it.
            if (bos.Miktar > 0m) satir = new TeklifSatirGirdi(stok, bos.Miktar) { Aciklama = bos.Aciklama };
            // Remove-then-insert at the same index keeps the row's position while replacing the
            // object.
            Satirlar.RemoveAt(bosIndeks);
            Satirlar.Insert(bosIndeks, satir);
        }
        else if (_araEklemeIndeksi is int indeks)
        {
            // Clamped because rows may have been removed since the index was chosen: index 5 with
            // 3 rows appends at position 3.
            Satirlar.Insert(Math.Clamp(indeks, 0, Satirlar.Count), satir);
        }
        else
        {
            Satirlar.Add(satir);
        }
        // Both placement targets are single-use; the next stock goes to the end unless one is set
        // again.
        _hedefBosSatir = null;
        _araEklemeIndeksi = null;
        StokQuery = string.Empty;
        OnPropertyChanged(nameof(StokEkleIpucu));

        // Runs for the current generation; fiyatiYaz true lets the account price fill the new
        // row's unit price.
        await SatirBilgisiYukleAsync(satir, fiyatiYaz: true, _nesil).ConfigureAwait(true);
    }

    /// <summary>Satırın cari fiyatını (KDV, maliyet, paket birimleri) ve fiyat listelerini yükler.</summary>
    private async Task SatirBilgisiYukleAsync(TeklifSatirGirdi satir, bool fiyatiYaz, int nesil)
    {
        // Blank rows have no stock code to price.
        if (satir.BosSatir) return;
        var kod = satir.StokKod.Trim();
        satir.Yukleniyor = true;
        try
        {
            // Both requests start before either is awaited, so they run concurrently; the price
            // request is account-specific, the lists come from the per-code cache.
            var fiyatGorevi = _teklif.GetStokFiyatAsync(kod, SeciliCariKod);
            var listeGorevi = ListeleriAlAsync(kod);
            var fiyat = await fiyatGorevi.ConfigureAwait(true);
            // A reset happened while waiting; the row may no longer be on screen, so nothing is
            // written.
            if (nesil != _nesil) return;
            // A null price marks the row with an error flag. The price is written only when asked
            // and when the row still has no unit price, so a price typed during loading is kept.
            if (fiyat is null) satir.FiyatHatasi = true;
            else satir.FiyatBilgisiUygula(fiyat, fiyatiYaz && satir.BirimFiyat <= 0m);
            var listeler = await listeGorevi.ConfigureAwait(true);
            if (nesil != _nesil) return;
            satir.ListeleriAyarla(listeler);
        }
        catch (Exception ex)
        {
            HataBildir.Sessiz(ex);
            // Only the current generation's rows get the error flag.
            if (nesil == _nesil) satir.FiyatHatasi = true;
        }
        finally
        {
            // Always cleared, even for a discarded generation, so the row never stays in its
            // loading state; totals refresh because tax or price may have changed.
            satir.Yukleniyor = false;
            ToplamlarDegisti();
        }
    }

    /// <summary>Stokun fiyat listeleri; stok başına bir kez istenir, boş yanıt saklanmaz.</summary>
    private async Task<IReadOnlyList<StokFiyatListe>> ListeleriAlAsync(string kod)
    {
        // Cached lists are reused across rows with the same code.
        if (_listeOnbellek.TryGetValue(kod, out var kayitli)) return kayitli;
        var listeler = await _teklif.GetStokFiyatListeleriAsync(kod).ConfigureAwait(true);
        // An empty answer is not cached, so the next row with this code asks again.
        if (listeler.Count > 0) _listeOnbellek[kod] = listeler;
        return listeler;
    }

    public void SatirSil(TeklifSatirGirdi satir)
    {
        // Rows not in the list are ignored.
        var i = Satirlar.IndexOf(satir);
        if (i < 0) return;
        Satirlar.RemoveAt(i);
        // Removing the blank-row target cancels the pending replacement.
        if (ReferenceEquals(_hedefBosSatir, satir)) _hedefBosSatir = null;
        // The Ctrl+Insert index shifts when a row above it goes: index 4 with row 1 removed
        // becomes 3.
        if (_araEklemeIndeksi is int a && a > i) _araEklemeIndeksi = a - 1;
        OnPropertyChanged(nameof(StokEkleIpucu));
    }

    public void SatirYukari(TeklifSatirGirdi satir)
    {
        var i = Satirlar.IndexOf(satir);
        // The first row cannot move up.
        if (i > 0) Satirlar.Move(i, i - 1);
    }

    public void SatirAsagi(TeklifSatirGirdi satir)
    {
        var i = Satirlar.IndexOf(satir);
        // The last row cannot move down; a row not in the list gives -1 and is skipped.
        if (i >= 0 && i < Satirlar.Count - 1) Satirlar.Move(i, i + 1);
    }

    /// <summary>Satırın kopyasını hemen altına ekler ve döndürür (satır listede değilse null).</summary>
    public TeklifSatirGirdi? SatirKopyala(TeklifSatirGirdi satir)
    {
        var i = Satirlar.IndexOf(satir);
        if (i < 0) return null;
        // The copy is inserted below the original; its price data come from Kopya, and no load is
        // started for it.
        var kopya = satir.Kopya();
        Satirlar.Insert(i + 1, kopya);
        return kopya;
    }

    /// <summary>Satırı açar (diğerlerini kapatır) ve önceki fiyatlarını ilk açılışta yükler.</summary>
    public void SatirAc(TeklifSatirGirdi satir)
    {
        // Only one row is open at a time.
        foreach (var s in Satirlar)
            if (!ReferenceEquals(s, satir) && s.Acik) s.Acik = false;
        satir.Acik = true;
        // Started without awaiting; the method itself returns early when prices were already
        // requested.
        _ = OncekiFiyatYukleAsync(satir);
    }

    public void SatirAcKapat(TeklifSatirGirdi satir)
    {
        // Closing never touches other rows; opening goes through SatirAc so previous prices load.
        if (satir.Acik) satir.Acik = false;
        else SatirAc(satir);
    }

    /// <summary>Ctrl+Insert: sıradaki stok bu satırın altına eklenir.</summary>
    public void AraSatirEklemeyeHazirla(TeklifSatirGirdi satir)
    {
        // Rows not in the list leave the current placement unchanged.
        var i = Satirlar.IndexOf(satir);
        if (i < 0) return;
        _hedefBosSatir = null;
        // The stored index points below the chosen row; any pending blank-row target is dropped.
        _araEklemeIndeksi = i + 1;
        OnPropertyChanged(nameof(StokEkleIpucu));
    }

    /// <summary>
    /// Shift+Insert: verilen satırın altına (yoksa sona) boş satır ekler; sıradaki stok onun
    /// yerine geçer. Cari seçilmemişse uyarır ve null döner.
    /// </summary>
    public TeklifSatirGirdi? BosSatirEkle(TeklifSatirGirdi? satir = null)
    {
        // A blank row needs a selected account just like a stocked one.
        if (CariOnceUyar()) return null;
        var bos = new TeklifSatirGirdi(null);
        // Without a row, or for a row not in the list, the blank row goes to the end.
        var i = satir is null ? -1 : Satirlar.IndexOf(satir);
        if (i >= 0) Satirlar.Insert(i + 1, bos);
        else Satirlar.Add(bos);
        _araEklemeIndeksi = null;
        // The new blank row becomes the target and any Ctrl+Insert index is cleared.
        _hedefBosSatir = bos;
        OnPropertyChanged(nameof(StokEkleIpucu));
        return bos;
    }

    public void OncekiFiyatUygula(TeklifSatirGirdi satir, OncekiFiyatDto onceki)
    {
        // A null row or previous price is ignored.
        if (satir is null || onceki is null) return;
        // Copies price, discount percentage and discount rates from the earlier invoice into the
        // row.
        satir.OncekiFiyatUygula(onceki.BirimFiyat, onceki.IskontoYuzde, onceki.IskontoOranlari);
    }

    /// <summary>Bu cariye son 6 ayda kesilmiş faturalardaki fiyatlar (stok başına bir kez).</summary>
    private async Task OncekiFiyatYukleAsync(TeklifSatirGirdi satir)
    {
        // Requested once per row until CariSec resets it or a failure clears the flag.
        if (satir.BosSatir || satir.OncekiFiyatIstendi) return;
        var cariKod = SeciliCariKod?.Trim();
        // Nothing is requested without an account; the flag stays false so a later open retries.
        if (string.IsNullOrEmpty(cariKod)) return;
        satir.OncekiFiyatIstendi = true;
        // GR accounts get a fixed message and no request; the flag stays set so the message
        // persists.
        if (SeciliCariGr)
        {
            satir.OncekiFiyatDurum = "GR carisinde önceki fiyatlar gösterilmiyor.";
            return;
        }
        var stok = satir.StokKod.Trim();
        // Another row with the same stock already fetched these prices for this account.
        if (_oncekiOnbellek.TryGetValue(stok, out var kayitli))
        {
            satir.OncekiFiyatlariAyarla(kayitli);
            return;
        }
        satir.OncekiFiyatDurum = "Önceki fiyatlar yükleniyor…";
        try
        {
            var geldi = await _api.GetFiyatlandirmaOncekiFiyatAsync(cariKod, stok, null, null, null, 6).ConfigureAwait(true);
            // The account may have changed while the request ran.
            if (!string.Equals(SeciliCariKod?.Trim(), cariKod, StringComparison.OrdinalIgnoreCase)) return;
            // A null answer becomes an empty list and is cached, so this stock is not asked again
            // for this account.
            IReadOnlyList<OncekiFiyatDto> liste = geldi ?? new List<OncekiFiyatDto>();
            _oncekiOnbellek[stok] = liste;
            satir.OncekiFiyatlariAyarla(liste);
        }
        catch (Exception ex)
        {
            HataBildir.Sessiz(ex);
            // Clearing the flag lets the next open of the row retry.
            satir.OncekiFiyatIstendi = false;
            satir.OncekiFiyatDurum = "Önceki fiyatlar alınamadı.";
        }
    }

    /// <summary>
    /// Announces the row-count-dependent properties, which have no backing fields.
    /// </summary>
    private void SatirOzetiDegisti()
    {
        OnPropertyChanged(nameof(SatirVar));
        OnPropertyChanged(nameof(KollektorVar));
        OnPropertyChanged(nameof(KollektorIpucu));
        OnPropertyChanged(nameof(TopluIskontoVar));
        OnPropertyChanged(nameof(TopluIskontoIpucu));
    }

    // ---- Toplamlar ---------------------------------------------------------------------------

    private IEnumerable<TeklifSatirGirdi> DoluSatirlar => Satirlar.Where(s => !s.BosSatir);

    /// <summary>
    /// Blank rows are excluded from every total.
    /// </summary>
    public decimal AraToplam => DoluSatirlar.Sum(s => s.Brut);
    public decimal IskontoToplam => DoluSatirlar.Sum(s => s.IskontoTutar);
    public decimal KdvToplam => DoluSatirlar.Sum(s => s.KdvTutar);
    /// <summary>
    /// For example gross 1000, discount 100 and tax 180 give 1000 − 100 + 180 = 1080.
    /// </summary>
    public decimal GenelToplam => AraToplam - IskontoToplam + KdvToplam;

    public string AraToplamText => Tl(AraToplam);
    /// <summary>
    /// The minus sign is prefixed even at zero; IskontoVar hides the line in that case.
    /// </summary>
    public string IskontoToplamText => "−" + Tl(IskontoToplam);
    public bool IskontoVar => IskontoToplam > 0m;
    public string KdvToplamText => Tl(KdvToplam);
    public string GenelToplamText => Tl(GenelToplam);

    /// <summary>
    /// Also re-announces the bulk-discount flags, since they depend on unit prices that change with
    /// row contents.
    /// </summary>
    private void ToplamlarDegisti()
    {
        OnPropertyChanged(nameof(AraToplamText));
        OnPropertyChanged(nameof(IskontoToplamText));
        OnPropertyChanged(nameof(IskontoVar));
        OnPropertyChanged(nameof(KdvToplamText));
        OnPropertyChanged(nameof(GenelToplamText));
        OnPropertyChanged(nameof(TopluIskontoVar));
        OnPropertyChanged(nameof(TopluIskontoIpucu));
    }

    // ---- Toplu iskonto / kollektör -----------------------------------------------------------

    /// <summary>Toplu iskonto uygulanabilir: fiyatı girilmiş en az bir kalem var.</summary>
    public bool TopluIskontoVar => DoluSatirlar.Any(s => s.BirimFiyat > 0m);

    /// <summary>
    /// Offered only when at least one filled row has a unit price above zero.
    /// </summary>
    public string TopluIskontoIpucu => TopluIskontoVar
        ? "Fiyatı girilmiş bütün kalemlere aynı iskontoyu uygula"
        : "Önce fiyatı girilmiş bir kalem ekleyin";

    /// <summary>Fiyatı girilmiş her kaleme aynı üç kademeyi yazar; yazılan kalem sayısını döner.</summary>
    public int TopluIskontoUygula(decimal isk1, decimal isk2, decimal isk3)
    {
        // Counts the rows written, for the caller to report.
        var sayi = 0;
        // The edits are batched in TopluGuncelle, and totals are refreshed once afterward.
        using (Satirlar.TopluGuncelle())
        {
            foreach (var s in DoluSatirlar.Where(s => s.BirimFiyat > 0m))
            {
                // Quantity and price text stay as typed; each of the three discount boxes gets the
                // new rate or is emptied when the rate is 0 or less.
                s.MetinleriYaz(s.MiktarText, s.BirimFiyatText, new[]
                {
                    isk1 > 0m ? OranTextGiris(isk1) : string.Empty,
                    isk2 > 0m ? OranTextGiris(isk2) : string.Empty,
                    isk3 > 0m ? OranTextGiris(isk3) : string.Empty,
                });
                sayi++;
            }
        }
        ToplamlarDegisti();
        return sayi;
    }

    /// <summary>Teklifte kollektör kalemi var (ağız başı fiyatla fiyatlanabilir).</summary>
    public bool KollektorVar => KollektorSatirlari().Count > 0;

    public string KollektorIpucu
    {
        get
        {
            // Recomputed on each read from the current rows.
            var kalemler = KollektorSatirlari();
            if (kalemler.Count == 0) return "Teklifte kollektör kalemi yok";
            // Counts collector rows whose outlet count could not be read from the stock name.
            var okunamayan = kalemler.Count(k => !k.Kalem.AgizSayisiBilinir);
            return okunamayan == 0
                ? $"{kalemler.Count} kollektör kalemine ağız başı fiyat ver"
                : $"{kalemler.Count} kollektör kalemi ({okunamayan} tanesinin ağız sayısı okunamadı)";
        }
    }

    /// <summary>Kollektör kalemleri ve addan okunan ağız sayıları.</summary>
    public IReadOnlyList<(TeklifSatirGirdi Satir, KollektorSatiri Kalem)> KollektorSatirlari() =>
        DoluSatirlar
            .Where(s => KollektorAgiz.KalemMi(s.StokIsim))
            .Select(s => (s, new KollektorSatiri(
                string.Empty, s.StokKod, s.StokIsim, KollektorAgiz.AgizSayisi(s.StokIsim),
                s.KdvOrani > 0m ? s.KdvOrani : 20m)))
            .ToList();

    /// <summary>
    /// Ağız sayısı okunan kollektör kalemlerine ağız başı fiyattan birim fiyat yazar (iskontosuz);
    /// yazılan kalem sayısını döner.
    /// </summary>
    public int KollektorFiyatUygula(KollektorFiyatKarari karar)
    {
        // A missing decision or a non-positive per-outlet price changes nothing and returns 0.
        if (karar is null || karar.AgizBasiFiyat <= 0m) return 0;
        var sayi = 0;
        using (Satirlar.TopluGuncelle())
        {
            foreach (var (satir, kalem) in KollektorSatirlari())
            {
                // Rows with an unread or non-positive outlet count are skipped and not counted.
                if (kalem.AgizSayisi is not int agiz || agiz <= 0) continue;
                // The unit price comes from the decision, the outlet count and the row's tax rate,
                // which KollektorSatirlari sets to 20 when the row has none.
                var birim = KollektorAgiz.BirimFiyat(karar, agiz, kalem.KdvOrani);
                // Quantity is kept; the empty array clears all discount boxes so the written price
                // stands without discount.
                satir.MetinleriYaz(satir.MiktarText, TeklifSatirGirdi.FiyatMetni(birim), Array.Empty<string>());
                sayi++;
            }
        }
        ToplamlarDegisti();
        return sayi;
    }

    // ---- Kayıt / silme -----------------------------------------------------------------------

    private bool KaydedilebilirMi() => !Kaydediliyor;

    /// <summary>Teklifi oluşturur (düzenleme modunda günceller).</summary>
    [RelayCommand(CanExecute = nameof(KaydedilebilirMi))]
    private async Task KaydetAsync()
    {
        // The old message is cleared so only this attempt's outcome shows.
        Mesaj = null;
        if (CariOnceUyar()) return;
        // Blank rows are dropped from the request; at least one stocked row is required.
        var dolu = DoluSatirlar.ToList();
        if (dolu.Count == 0)
        {
            Mesaj = "Teklife en az bir kalem ekleyin.";
            return;
        }
        // Loops over all rows, not just filled ones, so the number in the message matches the
        // row's position on screen including blank rows; the first failing row stops the save.
        for (var i = 0; i < Satirlar.Count; i++)
        {
            var s = Satirlar[i];
            if (s.BosSatir) continue;
            if (s.Miktar <= 0m)
            {
                Mesaj = $"{i + 1}. satırda ({s.StokKod}) miktar girilmemiş.";
                return;
            }
            if (s.BirimFiyat <= 0m)
            {
                Mesaj = $"{i + 1}. satırda ({s.StokKod}) birim fiyat girilmemiş.";
                return;
            }
            // Each discount rate must lie in [0, 100); 100 itself is rejected.
            if (s.IskontoOranlari.Any(o => o < 0m || o >= 100m))
            {
                Mesaj = $"{i + 1}. satırda ({s.StokKod}) iskonto oranı 0 ile 100 arasında olmalı.";
                return;
            }
        }

        // SeciliCariKod is non-null here because CariOnceUyar returned false above.
        var istek = new TeklifOlusturIstek(
            SeciliCariKod!,
            dolu.Select(s => s.IstekSatiri()).ToList(),
            SeciliCariGr ? SeciliSrmrkKodu : null,
            // The payment term travels as the document's description (the quote's «Vade»).
            string.IsNullOrWhiteSpace(OdemeSekli) ? null : OdemeSekli.Trim(),
            DuzenlemeModu ? _gorunenSatirNolar : null,
            string.IsNullOrWhiteSpace(EvrakNotu) ? null : EvrakNotu.Trim());

        // Disables the save command until the finally block.
        Kaydediliyor = true;
        try
        {
            // Edits only when an edit key is held; otherwise a new quote is created.
            var yanit = DuzenlemeModu && _duzenlenenSeri is not null
                ? await _teklif.TeklifDuzenleAsync(_duzenlenenSeri, _duzenlenenSira, istek).ConfigureAwait(true)
                : await _teklif.TeklifOlusturAsync(istek).ConfigureAwait(true);
            Olusturulan = yanit;
            // The stored draft is discarded after any successful save, new or edit.
            _taslak.Temizle();
            // Handlers read Olusturulan here, before the reset below clears it.
            OlusturmaTamamlandi?.Invoke(this, EventArgs.Empty);
            // The page has read Olusturulan in the handler; the form starts over for the next quote.
            var olusturulan = yanit;
            // EkraniSifirla sets Olusturulan to null, so the answer is saved first and restored
            // after.
            EkraniSifirla();
            Olusturulan = olusturulan;
        }
        catch (Exception ex)
        {
            // On failure the form keeps all entered data so the user can retry.
            Mesaj = (DuzenlemeModu ? "Teklif güncellenemedi: " : "Teklif kaydedilemedi: ") + HataBildir.Mesaj(ex);
        }
        finally
        {
            Kaydediliyor = false;
        }
    }

    /// <summary>Ekrandaki teklifi (taslak dahil) atar; kayıtlı teklife dokunmaz.</summary>
    [RelayCommand]
    private void TeklifiSil()
    {
        // An empty screen with no account does nothing and shows no message.
        if (!SatirVar && !CariSecildi) return;
        // Captured before the reset, which clears DuzenlemeModu.
        var duzenleniyordu = DuzenlemeModu;
        EkraniSifirla();
        // Edit sessions have no draft; only a new quote's draft is deleted.
        if (!duzenleniyordu) _taslak.Temizle();
        Mesaj = duzenleniyordu ? "Düzenleme bırakıldı; kayıtlı teklif değişmedi." : "Teklif taslağı silindi.";
    }

    // ---- Ortak biçim yardımcıları ------------------------------------------------------------

    /// <summary>Kuruşa yuvarlar (yarım kuruş yukarı).</summary>
    public static decimal Para2(decimal v) => Math.Round(v, 2, MidpointRounding.AwayFromZero);

    /// <summary>"₺1.234,50" biçimi.</summary>
    public static string Tl(decimal v) => "₺" + v.ToString("N2", Tr);

    /// <summary>
    /// Sayı kutusu okuması: virgül ya da nokta ondalık sayılır, TR binlik deseni ("1.250,5")
    /// binlik kabul edilir; okunamayan metin 0.
    /// </summary>
    public static decimal TeklifParse(string metin)
    {
        // Percent signs and spaces are removed, so "12,5 %" reads as 12.5; empty text is 0.
        var s = (metin ?? string.Empty).Trim().Replace("%", string.Empty).Replace(" ", string.Empty);
        if (s.Length == 0) return 0m;
        // With both separators present the dots are thousands; a lone dot is a decimal point.
        if (s.Contains(',')) s = s.Replace(".", string.Empty).Replace(',', '.');
        // Examples: "1.250,5" becomes "1250.5" and reads 1250.5; "12.5" reads 12.5; "1.250"
        // without a comma reads 1.25. Only a decimal point is allowed, so a leading minus sign
        // fails the parse and gives 0.
        return decimal.TryParse(s, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var d) ? d : 0m;
    }

    /// <summary>Oran kutusuna yazılacak metin: tam sayı ondalıksız, diğerleri en çok dört ondalık ("12,5").</summary>
    public static string OranTextGiris(decimal oran) => oran.ToString("0.####", Tr);
}
