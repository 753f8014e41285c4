/*
 * Backs a GR tab. Three column-layout classes clamp each column width to fixed limits and publish
 * a derived total width that includes a fixed chrome allowance. GRFirmalarViewModel loads the
 * current user's firms. Once the search text turns non-blank, it asks the injected GrCariHavuzu to
 * load records for those firms, then filters them by that text into Sonuclar. The search text and
 * load status live in GrCariHavuzu, so Baslat must run on page entry to reset cancellation and
 * mirror that state, and Durdur cancels the page's work.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;
using WGrid = Microsoft.UI.Xaml.GridLength;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// GR sekmesi sütun düzeni: ad ve tutar sütunlarının genişlikleri kendi
/// sınırları içinde ayarlanır; toplam genişlik sabit krom payını da içerir.
/// </summary>
public sealed partial class GRKolonDuzeni : ObservableObject
{
    /// <summary>
    /// At these defaults the total is 400 + 160 + 48 = 608.
    /// </summary>
    public const double AdVarsayilan = 400;
    public const double TutarVarsayilan = 160;

    public const double AdMin = 120;
    public const double AdMax = 1000;
    public const double TutarMin = 110;
    public const double TutarMax = 420;

    /// <summary>Sütunlar dışında kalan sabit krom payı.</summary>
    private const double KromGenislik = 48;

    /// <summary>
    /// The generated setter stores any value; only AdAyarla applies the AdMin/AdMax clamp.
    /// </summary>
    [ObservableProperty]
    private WGrid adGenislik = new(AdVarsayilan);

    [ObservableProperty]
    private WGrid tutarGenislik = new(TutarVarsayilan);

    /// <summary>Sütunların ve kromun toplam genişliği.</summary>
    public double ToplamGenislik => AdGenislik.Value + TutarGenislik.Value + KromGenislik;

    /// <summary>
    /// ToplamGenislik is computed, so every width change must raise its notification explicitly or
    /// bound totals go stale.
    /// </summary>
    partial void OnAdGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnTutarGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));

    /// <summary>
    /// Clamps the requested pixels, e.g. 50 becomes 120 and 1500 becomes 1000, and stores the
    /// result as a pixel GridLength.
    /// </summary>
    public void AdAyarla(double px) => AdGenislik = new WGrid(Math.Clamp(px, AdMin, AdMax));

    public void TutarAyarla(double px) => TutarGenislik = new WGrid(Math.Clamp(px, TutarMin, TutarMax));
}

/// <summary>
/// <see cref="GRKolonDuzeni"/>'nin firma listesi için olan karşılığı: kod, ad
/// ve tutar sütunları.
/// </summary>
public sealed partial class GRFirmaKolonDuzeni : ObservableObject
{
    /// <summary>
    /// At these defaults the total is 140 + 440 + 140 + 64 = 784.
    /// </summary>
    public const double KodVarsayilan = 140;
    public const double AdVarsayilan = 440;
    public const double TutarVarsayilan = 140;

    public const double KodMin = 80;
    public const double KodMax = 400;
    public const double AdMin = 150;
    public const double AdMax = 1100;
    public const double TutarMin = 110;
    public const double TutarMax = 420;

    /// <summary>Sütunlar dışında kalan sabit krom payı.</summary>
    private const double KromGenislik = 64;

    [ObservableProperty]
    private WGrid kodGenislik = new(KodVarsayilan);

    [ObservableProperty]
    private WGrid adGenislik = new(AdVarsayilan);

    [ObservableProperty]
    private WGrid tutarGenislik = new(TutarVarsayilan);

    public double ToplamGenislik => KodGenislik.Value + AdGenislik.Value + TutarGenislik.Value + KromGenislik;

    partial void OnKodGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnAdGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnTutarGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));

    /// <summary>
    /// A request of 30 is raised to KodMin, giving 80.
    /// </summary>
    public void KodAyarla(double px) => KodGenislik = new WGrid(Math.Clamp(px, KodMin, KodMax));

    public void AdAyarla(double px) => AdGenislik = new WGrid(Math.Clamp(px, AdMin, AdMax));

    public void TutarAyarla(double px) => TutarGenislik = new WGrid(Math.Clamp(px, TutarMin, TutarMax));
}

/// <summary>
/// <see cref="GRKolonDuzeni"/>'nin cari arama sonuçları için olan karşılığı:
/// ad, kova ve tutar sütunları.
/// </summary>
public sealed partial class GRCariAramaKolonDuzeni : ObservableObject
{
    /// <summary>
    /// At these defaults the total is 440 + 320 + 160 + 64 = 984.
    /// </summary>
    public const double AdVarsayilan = 440;
    public const double KovaVarsayilan = 320;
    public const double TutarVarsayilan = 160;

    public const double AdMin = 150;
    public const double AdMax = 1100;
    public const double KovaMin = 120;
    public const double KovaMax = 800;
    public const double TutarMin = 110;
    public const double TutarMax = 420;

    /// <summary>Sütunlar dışında kalan sabit krom payı.</summary>
    private const double KromGenislik = 64;

    [ObservableProperty]
    private WGrid adGenislik = new(AdVarsayilan);

    [ObservableProperty]
    private WGrid kovaGenislik = new(KovaVarsayilan);

    [ObservableProperty]
    private WGrid tutarGenislik = new(TutarVarsayilan);

    public double ToplamGenislik => AdGenislik.Value + KovaGenislik.Value + TutarGenislik.Value + KromGenislik;

    partial void OnAdGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnKovaGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));
    partial void OnTutarGenislikChanged(WGrid value) => OnPropertyChanged(nameof(ToplamGenislik));

    public void AdAyarla(double px) => AdGenislik = new WGrid(Math.Clamp(px, AdMin, AdMax));

    /// <summary>
    /// A request of 900 is capped at KovaMax, giving 800.
    /// </summary>
    public void KovaAyarla(double px) => KovaGenislik = new WGrid(Math.Clamp(px, KovaMin, KovaMax));

    public void TutarAyarla(double px) => TutarGenislik = new WGrid(Math.Clamp(px, TutarMin, TutarMax));
}

/// <summary>
/// GR sekmesi: kullanıcının firmalarını yükler ve bu firmalardan toplanan GR
/// carilerinde arama yapar. Arama metni ve yükleme durumu
/// <see cref="GrCariHavuzu"/>'da tutulur.
/// </summary>
public sealed partial class GRFirmalarViewModel : ObservableObject
{
    private readonly IFirmaService service;
    private readonly IAuthService auth;
    private readonly GrCariHavuzu cariHavuzu;

    /// <summary>Sayfa yeniden girildiğinde eskisi iptal edilir.</summary>
    private CancellationTokenSource _sayfaIptal;

    /// <summary>
    /// _cariDurum starts as GrCariHavuzDurumu.Bos until Baslat or a load mirrors the pool's real
    /// state.
    /// </summary>
    public GRFirmalarViewModel(
        IFirmaService service,
        IAuthService auth,
        GrCariHavuzu havuz)
    {
        this.service = service;
        this.auth = auth;
        this.cariHavuzu = havuz;
        Firmalar = new BulkObservableCollection<Firma>();
        _sayfaIptal = new CancellationTokenSource();
        Sonuclar = new BulkObservableCollection<GrCariKaydi>();
        _cariDurum = GrCariHavuzDurumu.Bos;
    }

    public BulkObservableCollection<Firma> Firmalar { get; }

    [ObservableProperty]
    private bool isLoading;

    [ObservableProperty]
    private string? errorMessage;

    /// <summary>
    /// Depends on Firmalar.Count, so it is re-announced by hand after ReplaceAll in LoadAsync.
    /// </summary>
    public string Baslik => $"Firmalar ({Firmalar.Count})";

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        // With no signed-in user it returns without touching IsLoading or ErrorMessage.
        if (auth.CurrentUser is null)
            return;

        IsLoading = true;
        ErrorMessage = null;
        try
        {
            var firmalar = await service.GetFirmalarAsync(auth.CurrentUser.Id, auth.CurrentUser.IsYonetici, ct);
            // A cancelled load stops here instead of replacing the list; the filtered catch below
            // then swallows it silently.
            ct.ThrowIfCancellationRequested();
            Firmalar.ReplaceAll(firmalar);
            OnPropertyChanged(nameof(Baslik));
            OnPropertyChanged(nameof(AramaKutusuGorunur));
            // Firms can arrive after the user has already typed, when CarileriYukleAsync had
            // returned early on an empty list, so the record load is started here. It is not
            // awaited; CarileriYukleAsync catches its own exceptions.
            if (AramaVar)
                _ = CarileriYukleAsync(zorla: false);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            ErrorMessage = "Firmalar yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // Runs on every path, including cancellation, so the loading flag never stays set.
            IsLoading = false;
        }
    }

    public BulkObservableCollection<GrCariKaydi> Sonuclar { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AramaVar), nameof(AramaKutusuGorunur))]
    private string aramaMetni = string.Empty;

    /// <summary>
    /// Starts true so the first non-blank search text counts as a blank-to-filled transition and
    /// triggers a record load.
    /// </summary>
    private bool _metinBostu = true;

    public bool AramaVar => !string.IsNullOrWhiteSpace(AramaMetni);

    // Firma yokken de, arama metni doluysa arama kutusu görünür kalır.
    public bool AramaKutusuGorunur => Firmalar.Count > 0 || !string.IsNullOrEmpty(AramaMetni);

    public bool SonucVar => Sonuclar.Count > 0;
    public bool SonucYok => Sonuclar.Count == 0;
    public string SonucSayisiMetni => $"{Sonuclar.Count} cari";

    /// <summary>
    /// With Yuklendi set, only the list shows. Otherwise an error text selects the error view, and
    /// without one the full-page loading view shows, so at most one of these three is true.
    /// </summary>
    public bool CariHataGorunur => !_cariDurum.Yuklendi && _cariHata is not null;
    public string CariHata => _cariHata;
    public bool CariYukleniyorTam => !_cariDurum.Yuklendi && _cariHata is null;
    public bool CariListeGorunur => _cariDurum.Yuklendi;
    /// <summary>
    /// True when records are already listed while the pool is still loading.
    /// </summary>
    public bool ArkaPlanYukleniyor => _cariDurum.Yuklendi && _cariDurum.Yukleniyor;
    public bool EksikKovaVar => _cariDurum.EksikKova > 0;
    /// <summary>
    /// For EksikKova of 2 this reads "2 GR hesabı yüklenemedi, sonuçlar eksik olabilir."
    /// </summary>
    public string EksikKovaMetni => $"{_cariDurum.EksikKova} GR hesabı yüklenemedi, sonuçlar eksik olabilir.";

    /// <summary>Sayfa açılırken çağrılır; önceki işler iptal edilir.
    /// <paramref name="geriDonus"/> doğruysa arama metni havuzdan geri
    /// yüklenir, değilse havuzdaki arama metni temizlenir.</summary>
    public void Baslat(bool geriDonus)
    {
        // Earlier loads captured the old token, so cancelling it first stops them before a new
        // source replaces it.
        _sayfaIptal.Cancel();
        _sayfaIptal = new CancellationTokenSource();

        // Setting AramaMetni runs OnAramaMetniChanged, which writes the text back to the pool,
        // refilters, and may start a load.
        if (geriDonus)
            AramaMetni = cariHavuzu.AramaMetni;
        else
            cariHavuzu.AramaMetni = string.Empty;

        CariDurumunuYansit();
    }

    /// <summary>
    /// Until Baslat creates a new source, later loads get an already-cancelled token.
    /// </summary>
    public void Durdur() => _sayfaIptal.Cancel();

    private async Task CarileriYukleAsync(bool zorla)
    {
        // With no firms there is nothing to load; LoadAsync calls again once firms arrive.
        if (Firmalar.Count == 0)
            return;

        // Captured before starting, so a later Baslat swapping the source affects this run only
        // through Cancel.
        var ct = _sayfaIptal.Token;
        try
        {
            // The spread passes a fresh copy of Firmalar. The load is started before mirroring so
            // the view can show any status the pool set before its first await.
            var yukleme = cariHavuzu.YukleAsync([.. Firmalar], zorla, ct);
            CariDurumunuYansit();
            await yukleme;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // On cancellation, no flags or texts change.
            return;
        }
        catch (Exception ex)
        {
            // On failure this marks the attempt and uses the exception text directly instead of
            // CariHataMetni; results are not refiltered.
            _cariDenendi = true;
            _cariDurum = cariHavuzu.Durum;
            _cariHata = "Cariler yüklenemedi: " + HataBildir.Mesaj(ex);
            CariGorunumunuTazele();
            return;
        }

        // On success, mirroring refilters against the newly loaded records.
        _cariDenendi = true;
        CariDurumunuYansit();
    }

    [RelayCommand]
    private async Task CarileriTekrarDeneAsync()
    {
        // Retrying without firms reloads them under the page token; LoadAsync then starts the
        // record load if there is search text.
        if (Firmalar.Count == 0)
        {
            await LoadAsync(_sayfaIptal.Token);
            return;
        }

        // zorla is true here, unlike the automatic loads.
        await CarileriYukleAsync(zorla: true);
    }

    /// <summary>
    /// Stays false until a load attempt has finished, successfully or not, which keeps the generic
    /// error hidden before the first try.
    /// </summary>
    private bool _cariDenendi;

    private void CariDurumunuYansit()
    {
        // Durum bir kez okunur; tüm alanlar aynı anlık görüntüden beslenir.
        var d = cariHavuzu.Durum;
        _cariDurum = d;
        _cariHata = CariHataMetni(d);
        SonuclariSuz();
        CariGorunumunuTazele();
    }

    private GrCariHavuzDurumu _cariDurum;
    private string? _cariHata;
    private Exception? _cariHataKaynagi;
    private string? _cariHataMetni;

    /// <summary>
    /// When the same exception object arrives again, the cached text is returned without being
    /// rebuilt.
    /// </summary>
    private string? CariHataMetni(GrCariHavuzDurumu d)
    {
        if (d.Hata is { } h)
        {
            // Aynı hata nesnesi geldiğinde son metin yeniden kullanılır.
            if (!ReferenceEquals(h, _cariHataKaynagi))
            {
                _cariHataKaynagi = h;
                _cariHataMetni = "Cariler yüklenemedi: " + HataBildir.Mesaj(h);
            }

            return _cariHataMetni;
        }

        // Henüz denenmemişse, yükleme sürüyorsa ya da bittiyse hata gösterilmez.
        if (!_cariDenendi || d.Yuklendi || d.Yukleniyor)
            return null;

        // Reached only after an attempt that left no exception, with nothing loaded and no load
        // running.
        return "Cariler yüklenemedi, tekrar deneyin.";
    }

    private void SonuclariSuz()
    {
        // Boş aramada sonuç yok.
        var sonuclar = AramaVar
            ? GrCariArama.Ara(cariHavuzu.Durum.Kayitlar, AramaMetni)
            : [];
        // The count-based properties are raised manually after ReplaceAll because they are
        // computed from Sonuclar.
        Sonuclar.ReplaceAll(sonuclar);
        OnPropertyChanged(nameof(SonucVar));
        OnPropertyChanged(nameof(SonucYok));
        OnPropertyChanged(nameof(SonucSayisiMetni));
    }

    private void CariGorunumunuTazele()
    {
        // These seven properties all derive from _cariDurum or _cariHata, so each is raised after
        // either changes.
        OnPropertyChanged(nameof(CariHata));
        OnPropertyChanged(nameof(CariHataGorunur));
        OnPropertyChanged(nameof(CariYukleniyorTam));
        OnPropertyChanged(nameof(CariListeGorunur));
        OnPropertyChanged(nameof(ArkaPlanYukleniyor));
        OnPropertyChanged(nameof(EksikKovaVar));
        OnPropertyChanged(nameof(EksikKovaMetni));
    }

    /// <summary>
    /// Writing to the pool first means a later Baslat(true) restores the newest text.
    /// </summary>
    partial void OnAramaMetniChanged(string value)
    {
        cariHavuzu.AramaMetni = value;
        SonuclariSuz();
        // The edge check means "" to "ab" loads, "ab" to "abc" does not, and "abc" to "  " re-arms
        // so the next non-blank text loads again with zorla false.
        var bosYapildi = string.IsNullOrWhiteSpace(value);
        var eskiMetinBostu = _metinBostu;
        _metinBostu = bosYapildi;

        // Boş aramadan dolu aramaya geçildiğinde cariler yüklenir.
        if (!bosYapildi && eskiMetinBostu)
            _ = CarileriYukleAsync(zorla: false);
    }
}
