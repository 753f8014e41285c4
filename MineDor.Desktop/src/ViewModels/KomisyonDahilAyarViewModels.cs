/*
 * Edits which installment counts (1 to 9) count as commission-included at three scopes: a global
 * rule, per-user rules and per-customer (cari) rules. YukleAsync pulls the settings and user list
 * from IPosService, keeps the installment limit and rate table, and rebuilds each chip collection
 * from the stored sets. Selection handlers and generated change hooks rebuild the user or customer
 * chips from the loaded rows. Each save command sends a PosKomisyonDahilUpsert with scope "G", "U"
 * or "C" through KaydetAsync, which reloads afterwards. Typing in CariArama runs a delayed,
 * cancellable customer search backed by a local cache.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Komisyon dahil taksit — Global / Kullanıcı / Cari kurallarını yönetir.
/// Taksit seçimi chip ile yapılır.</summary>
public sealed partial class KomisyonDahilAyarViewModel : ObservableObject
{
    private readonly IPosService _service;

    /// <summary>
    /// Starts at 1, so chips built before any load show only the single-installment chip;
    /// BuildChipler clamps it to 1..9.
    /// </summary>
    private int _maxTaksit = 1;
    /// <summary>
    /// Index n-1 holds the rate for n installments; read only through Oran.
    /// </summary>
    private IReadOnlyList<decimal> _taksitOranlari = Array.Empty<decimal>();

    // ── Genel ──
    public ObservableCollection<KdTaksitChipVM> GenelChipler { get; }

    // ── Kullanıcı ──
    public ObservableCollection<PosKullanici> Kullanicilar { get; }

    /// <summary>
    /// Rows for users with a stored rule, matched to a PosKullanici by comparing Deger with the
    /// user Id in invariant-culture text.
    /// </summary>
    public BulkObservableCollection<PosKomisyonDahilScopeAyar> KullaniciTanimli { get; }

    [ObservableProperty]
    private PosKullanici? _seciliKullanici;

    /// <summary>
    /// True means the user inherits: saving then sends an empty list with configured false. A user
    /// without a stored row also ends up inheriting.
    /// </summary>
    [ObservableProperty]
    private bool _kullaniciDevral = true;

    public ObservableCollection<KdTaksitChipVM> KullaniciChipler { get; }

    public bool KullaniciSecili => SeciliKullanici is not null;
    /// <summary>
    /// Chips are shown only for a selected user who does not inherit.
    /// </summary>
    public bool KullaniciChipGoster => KullaniciSecili && !KullaniciDevral;

    public string SeciliKullaniciAd => SeciliKullanici is null
        ? "Kullanıcı seçin" : $"{SeciliKullanici.Ad} · {SeciliKullanici.Rol}";

    // ── Müşteri (Cari) ──
    public BulkObservableCollection<PosKomisyonDahilScopeAyar> CariTanimli { get; }

    [ObservableProperty]
    private string _cariArama = "";

    public BulkObservableCollection<PosCariArama> CariOnerileri { get; }

    [ObservableProperty]
    private bool _cariYukleniyor;

    [ObservableProperty]
    private string? _seciliCariKod;

    [ObservableProperty]
    private string _seciliCariUnvan = "";

    [ObservableProperty]
    private bool _cariDevral = true;

    public ObservableCollection<KdTaksitChipVM> CariChipler { get; }

    public bool CariSecili => SeciliCariKod is not null;
    public bool CariChipGoster => CariSecili && !CariDevral;
    /// <summary>
    /// Suggestions stay hidden once a customer code is chosen. Changes to CariOnerileri raise no
    /// notification for this property, so callers refresh it through BildirGorunurlukler.
    /// </summary>
    public bool CariOneriGoster => SeciliCariKod is null && (CariYukleniyor || CariOnerileri.Count > 0);

    // ── Ortak ──
    [ObservableProperty]
    private int _seciliScopeIndex;

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private bool _kaydediliyor;

    [ObservableProperty]
    private string? _errorMessage;

    [ObservableProperty]
    private string? _basariMesaji;

    [ObservableProperty]
    private bool _yuklendi;

    public bool HataVar => !string.IsNullOrWhiteSpace(ErrorMessage);
    public bool BasariVar => !string.IsNullOrWhiteSpace(BasariMesaji);
    /// <summary>
    /// HataVar and BasariVar are computed, so the generated message hooks must raise their
    /// notifications.
    /// </summary>
    partial void OnErrorMessageChanged(string? value) => OnPropertyChanged(nameof(HataVar));
    partial void OnBasariMesajiChanged(string? value) => OnPropertyChanged(nameof(BasariVar));

    public KomisyonDahilAyarViewModel(IPosService service)
    {
        _service = service;
        GenelChipler = new ObservableCollection<KdTaksitChipVM>();
        Kullanicilar = new ObservableCollection<PosKullanici>();
        KullaniciTanimli = new BulkObservableCollection<PosKomisyonDahilScopeAyar>();
        KullaniciChipler = new ObservableCollection<KdTaksitChipVM>();
        CariTanimli = new BulkObservableCollection<PosKomisyonDahilScopeAyar>();
        CariOnerileri = new BulkObservableCollection<PosCariArama>();
        CariChipler = new ObservableCollection<KdTaksitChipVM>();
        // The cache is read and written only by CariAraAsync.
        _cariOnbellek = new CariAramaOnbellegi();
    }

    private readonly CariAramaOnbellegi _cariOnbellek;

    /// <summary>
    /// Holds the cancellation source of the latest search; each new search cancels the previous one
    /// before starting.
    /// </summary>
    private System.Threading.CancellationTokenSource? _cariCts;

    /// <summary>CariArama metni seçim sırasında kod içinden yazılırken aramanın tetiklenmesini engeller.</summary>
    private bool _cariSecimYaziliyor;

    /// <summary>Ayarları + kullanıcı listesini çeker, hatayı ErrorMessage'a basar.</summary>
    [RelayCommand]
    public async Task YukleAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        BasariMesaji = null;
        try
        {
            var ayarlar = await _service.KomisyonDahilAyarlarAsync(ct).ConfigureAwait(true);
            IReadOnlyList<PosKullanici> kullanicilar;
            // A failed user-list call is swallowed and treated as empty, so the settings still
            // load. A failed settings call ends in ErrorMessage.
            try { kullanicilar = await _service.PosKullanicilarAsync(ct).ConfigureAwait(true); }
            catch { kullanicilar = Array.Empty<PosKullanici>(); }
            _maxTaksit = ayarlar.MaxTaksit;
            _taksitOranlari = ayarlar.TaksitOranlari;

            BuildChipler(GenelChipler, new HashSet<int>(ayarlar.Global));

            // The user list is filled only while empty, so reloads keep the same PosKullanici
            // instances and SeciliKullanici still points into the list.
            if (Kullanicilar.Count == 0)
            {
                foreach (var k in kullanicilar) Kullanicilar.Add(k);
            }
            KullaniciTanimli.ReplaceAll(ayarlar.Kullanicilar);
            CariTanimli.ReplaceAll(ayarlar.Cariler);

            // The selection is unchanged here, so OnSeciliKullaniciChanged does not fire. The
            // selected user's inherit flag and chips are re-derived from the fresh rows instead.
            if (SeciliKullanici is { } sk)
            {
                var ayar = ayarlar.Kullanicilar.FirstOrDefault(
                    x => x.Deger == sk.Id.ToString(CultureInfo.InvariantCulture));
                KullaniciDevral = !(ayar?.Configured ?? false);
                BuildChipler(KullaniciChipler, new HashSet<int>(ayar?.Taksitler ?? Array.Empty<int>()));
            }
            if (SeciliCariKod is { } kod)
            {
                var ayar = ayarlar.Cariler.FirstOrDefault(x => x.Deger == kod);
                CariDevral = !(ayar?.Configured ?? false);
                BuildChipler(CariChipler, new HashSet<int>(ayar?.Taksitler ?? Array.Empty<int>()));
            }

            Yuklendi = true;
            BildirGorunurlukler();
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { ErrorMessage = "Ayarlar yüklenemedi: " + HataBildir.Mesaj(ex); }
        finally { IsLoading = false; }
    }

    /// <summary>
    /// n starts at 1. With rates [0.00, 0.02, 0.035], Oran(3) is 0.035, and Oran(5) is 0 because
    /// index 4 is past the end.
    /// </summary>
    private decimal Oran(int n) => n - 1 < _taksitOranlari.Count ? _taksitOranlari[n - 1] : 0m;

    /// <summary>
    /// Adds one chip per count from 1 to the clamped limit. For example, a limit of 12 gives nine
    /// chips and 0 gives one. Counts in the set above the limit get no chip, so the next save of
    /// that scope omits them.
    /// </summary>
    private void BuildChipler(ObservableCollection<KdTaksitChipVM> hedef, ISet<int> set)
    {
        hedef.Clear();
        int max = Math.Clamp(_maxTaksit, 1, 9);
        for (int t = 1; t <= max; t++)
            hedef.Add(new KdTaksitChipVM(t, Oran(t), set.Contains(t)));
    }

    /// <summary>
    /// Returns the selected counts in ascending order, e.g. chips 3 and 1 selected give [1, 3].
    /// </summary>
    private static List<int> SeciliTaksitler(ObservableCollection<KdTaksitChipVM> chipler)
        => chipler.Where(c => c.Secili).Select(c => c.N).OrderBy(x => x).ToList();

    /// <summary>Seçime bağlı tüm görünürlük bayraklarını yeniden hesaplatır (bulk güncelleme sonrası).</summary>
    private void BildirGorunurlukler()
    {
        OnPropertyChanged(nameof(KullaniciSecili));
        OnPropertyChanged(nameof(KullaniciChipGoster));
        OnPropertyChanged(nameof(SeciliKullaniciAd));
        OnPropertyChanged(nameof(CariSecili));
        OnPropertyChanged(nameof(CariChipGoster));
        OnPropertyChanged(nameof(CariOneriGoster));
    }

    // ── Genel ──
    [RelayCommand]
    private Task KaydetGenelAsync()
        => KaydetAsync(new PosKomisyonDahilUpsert("G", null, SeciliTaksitler(GenelChipler), true));

    // ── Kullanıcı ──
    /// <summary>Tablo satırı seçildiğinde çağrılır; taksitleri chiplere yansıtır.</summary>
    public void KullaniciAyarSec(PosKomisyonDahilScopeAyar ayar)
    {
        // If no loaded user matches the row, the selection stays as it was. Picking the
        // already-selected user raises no change, so its chips keep their current state.
        var k = Kullanicilar.FirstOrDefault(
            x => x.Id.ToString(CultureInfo.InvariantCulture) == ayar.Deger);
        if (k is not null) SeciliKullanici = k;
    }

    [RelayCommand]
    private Task KaydetKullaniciAsync()
    {
        if (SeciliKullanici is not { } k)
        {
            ErrorMessage = "Önce bir kullanıcı seçin.";
            return Task.CompletedTask;
        }
        // When inheriting, an empty list and configured false are sent, whatever chips are
        // selected.
        return KaydetAsync(new PosKomisyonDahilUpsert("U", k.Id.ToString(CultureInfo.InvariantCulture),
            KullaniciDevral ? new List<int>() : SeciliTaksitler(KullaniciChipler), !KullaniciDevral));
    }

    // ── Cari ──
    /// <summary>Cari önerisi seçildiğinde; taksitleri chiplere yansıtır.</summary>
    public void CariSec(PosCariArama oneri)
    {
        // The stored row is looked up before anything else changes.
        var mevcut = CariTanimli.FirstOrDefault(x => x.Deger == oneri.CariKod);
        // The flag makes OnCariAramaChanged ignore this assignment, so writing the chosen title
        // does not start a new search.
        _cariSecimYaziliyor = true;
        // Shows the title, or the code when the title is blank.
        CariArama = string.IsNullOrWhiteSpace(oneri.Unvan) ? oneri.CariKod : oneri.Unvan;
        _cariSecimYaziliyor = false;
        CariOnerileri.Clear();
        // Once a code is set, CariOneriGoster turns false and CariAraAsync returns early.
        SeciliCariKod = oneri.CariKod;
        SeciliCariUnvan = oneri.Unvan;
        // A customer without a stored row inherits with no chips selected.
        CariDevral = !(mevcut?.Configured ?? false);
        BuildChipler(CariChipler, new HashSet<int>(mevcut?.Taksitler ?? Array.Empty<int>()));
        BildirGorunurlukler();
    }

    /// <summary>Müşteri tablosundaki satır seçildiğinde; taksitleri chiplere yansıtır.</summary>
    public void CariAyarSec(PosKomisyonDahilScopeAyar ayar)
    {
        _cariSecimYaziliyor = true;
        CariArama = string.IsNullOrWhiteSpace(ayar.Ad) ? ayar.Deger : ayar.Ad;
        _cariSecimYaziliyor = false;
        CariOnerileri.Clear();
        SeciliCariKod = ayar.Deger;
        SeciliCariUnvan = ayar.Ad;
        // Takes the flag and counts straight from the clicked row instead of looking it up in
        // CariTanimli.
        CariDevral = !ayar.Configured;
        BuildChipler(CariChipler, new HashSet<int>(ayar.Taksitler));
        BildirGorunurlukler();
    }

    [RelayCommand]
    private Task KaydetCariAsync()
    {
        if (SeciliCariKod is not { } kod)
        {
            ErrorMessage = "Önce bir müşteri seçin.";
            return Task.CompletedTask;
        }
        return KaydetAsync(new PosKomisyonDahilUpsert("C", kod,
            CariDevral ? new List<int>() : SeciliTaksitler(CariChipler), !CariDevral));
    }

    async Task CariAraAsync(string? metin)
    {
        var temiz = (metin ?? string.Empty).Trim();
        // Text shorter than two trimmed characters, or an already chosen customer, clears the
        // suggestions without calling the service.
        if (temiz.Length < 2 || SeciliCariKod is not null)
        {
            CariOnerileri.Clear();
            CariYukleniyor = false;
            BildirGorunurlukler();
            return;
        }
        // Cancelling the earlier source makes that search end silently through the cancellation
        // filter below.
        _cariCts?.Cancel();
        _cariCts = new System.Threading.CancellationTokenSource();
        var ct = _cariCts.Token;

        // Önbellekte tam eşleşme varsa servise gitmeden göster
        if (_cariOnbellek.Bul(temiz, out var onbellekHazir))
        {
            CariOnerileri.ReplaceAll(onbellekHazir);
            CariYukleniyor = false;
            BildirGorunurlukler();
            return;
        }
        // Önbellekteki yakın sonuçları anında göster
        var ipucu = _cariOnbellek.AraGosterim(temiz);
        if (ipucu is not null) CariOnerileri.ReplaceAll(ipucu);

        CariYukleniyor = true;
        BildirGorunurlukler();
        try
        {
            // A 180 ms delay: another keystroke within it cancels this call, so only the last text
            // reaches the service.
            await Task.Delay(180, ct).ConfigureAwait(true);
            var sonuclar = await _service.CariAraAsync(temiz, limit: 25, ct).ConfigureAwait(true);
            // A customer chosen while the request was running discards the results without caching
            // them.
            if (SeciliCariKod is not null)
            {
                CariYukleniyor = false;
                return;
            }
            // Results are cached under the trimmed text that produced them.
            _cariOnbellek.Yaz(temiz, sonuclar);
            CariOnerileri.ReplaceAll(sonuclar);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { ErrorMessage = "Cari arama hatası: " + HataBildir.Mesaj(ex); }
        finally { CariYukleniyor = false; BildirGorunurlukler(); }
    }

    private async Task KaydetAsync(PosKomisyonDahilUpsert istek)
    {
        // A save started while another runs is dropped, not queued.
        if (Kaydediliyor) return;
        Kaydediliyor = true;
        ErrorMessage = null;
        BasariMesaji = null;
        try
        {
            await _service.KaydetKomisyonDahilAsync(istek).ConfigureAwait(true);
            BasariMesaji = "Kaydedildi.";
            // Reloads after a successful save so tables and chips match the server. Reload
            // failures are reported by YukleAsync itself.
            await YukleAsync().ConfigureAwait(true);
        }
        catch (Exception ex) { ErrorMessage = "Kaydedilemedi: " + HataBildir.Mesaj(ex); }
        finally { Kaydediliyor = false; }
    }

    /// <summary>
    /// With a null value only the visibility flags are refreshed; the chip collection is left as it
    /// was.
    /// </summary>
    partial void OnSeciliKullaniciChanged(PosKullanici? value)
    {
        if (value is { } k)
        {
            var ayar = KullaniciTanimli.FirstOrDefault(
                x => x.Deger == k.Id.ToString(CultureInfo.InvariantCulture));
            KullaniciDevral = !(ayar?.Configured ?? false);
            BuildChipler(KullaniciChipler, new HashSet<int>(ayar?.Taksitler ?? Array.Empty<int>()));
        }
        BildirGorunurlukler();
    }

    /// <summary>
    /// Toggling inherit only changes chip visibility; the chip states are kept for a later save.
    /// </summary>
    partial void OnKullaniciDevralChanged(bool value) => OnPropertyChanged(nameof(KullaniciChipGoster));

    partial void OnCariAramaChanged(string value)
    {
        // CariSec atamasıyla bu setter tekrar çağrılırsa arama/öneri akışı tetiklenmesin
        if (_cariSecimYaziliyor) return;
        // Clearing the text drops the chosen customer so suggestions can show again. Other edits
        // keep the chosen code, so CariAraAsync returns early.
        if (string.IsNullOrWhiteSpace(value)) SeciliCariKod = null;
        // Not awaited; CariAraAsync catches its own errors and writes them to ErrorMessage.
        _ = CariAraAsync(value);
    }

    partial void OnCariYukleniyorChanged(bool value) => OnPropertyChanged(nameof(CariOneriGoster));

    /// <summary>
    /// The selection flags, the chip visibility and CariOneriGoster all depend on the code, so all
    /// of them are refreshed.
    /// </summary>
    partial void OnSeciliCariKodChanged(string? value) => BildirGorunurlukler();

    partial void OnCariDevralChanged(bool value) => OnPropertyChanged(nameof(CariChipGoster));
}
