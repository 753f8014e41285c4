/*
 * View model for a catalog list page. It loads catalogs from IKatalogService and wraps each one in
 * a KatalogSatir row. It marks new rows through the settings store and splits the rows into Firma,
 * Fabrika and Diger groups. It shows KatalogDeposu's total disk use, re-reading it after every
 * step that writes or removes local files. After a load it reattaches progress to downloads the
 * store reports as running, cleans store entries for ids absent from the list, and starts a
 * cancellable background loop that prepares thumbnails or previews; HazirlaAsync, called by the
 * page, returns a local path for a row and downloads first when needed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class KatalogListeViewModel : ObservableObject
{
    private readonly IKatalogService _service;
    private readonly ISettingsStore _settings;
    private readonly KatalogDeposu _depo;

    /// <summary>
    /// Token of the most recent image loop; replacing it after cancelling the old one makes a
    /// running GorselDongusuAsync stop at its next check.
    /// </summary>
    private CancellationTokenSource? _gorselCts;

    /// <summary>
    /// Full list in service order; Baslik and BayatUyari are computed from its count, so after
    /// replacing it their change notifications must be raised by hand, as LoadAsync does.
    /// </summary>
    public BulkObservableCollection<KatalogSatir> Kataloglar { get; } = new();

    [ObservableProperty]
    private bool _firmaVar;

    [ObservableProperty]
    private bool _fabrikaVar;

    [ObservableProperty]
    private bool _digerVar;

    // Kategoriye göre üç gruba ayrılır: Firma, Fabrika, Diğer.
    public BulkObservableCollection<KatalogSatir> Firma { get; } = new();

    public BulkObservableCollection<KatalogSatir> Fabrika { get; } = new();

    public BulkObservableCollection<KatalogSatir> Diger { get; } = new();

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private string? _errorMessage;

    // Liste zaten doluysa yenileme hatası ayrıca gösterilir.
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    private string? _yenilemeHatasi;

    /// <summary>
    /// True only when a refresh failed while rows from an earlier load are still shown; a failure
    /// with an empty list goes to ErrorMessage instead.
    /// </summary>
    public bool BayatUyari
        => !string.IsNullOrEmpty(YenilemeHatasi) && Kataloglar.Count > 0;

    public string Baslik => $"Kataloglar ({Kataloglar.Count})";

    // Toplam disk kullanımı (byte).
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OnbellekVar))]
    [NotifyPropertyChangedFor(nameof(OnbellekMetni))]
    private long _onbellekBoyut;

    public bool OnbellekVar => OnbellekBoyut > 0;

    public string OnbellekMetni
    {
        get
        {
            const double Mb = 1024.0 * 1024;
            const double Gb = 1024.0 * 1024 * 1024;
            var boyut = OnbellekBoyut;
            // Thresholds are strictly greater-than and formatted with one optional decimal:
            // 1,572,864 bytes gives "Yerelde 1.5 MB", while exactly 1,048,576 bytes is not above
            // Mb and gives "Yerelde 1024 KB".
            return boyut > Gb
                ? $"Yerelde {boyut / Gb:0.#} GB"
                : boyut > Mb
                    ? $"Yerelde {boyut / Mb:0.#} MB"
                    : $"Yerelde {boyut / 1024.0:0.#} KB";
        }
    }

    public KatalogListeViewModel(IKatalogService service, ISettingsStore settings, KatalogDeposu depo)
    {
        _service = service;
        _settings = settings;
        _depo = depo;
    }

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        YenilemeHatasi = null;
        // Store cleanup runs before the fetch, so it happens even when the fetch later fails.
        _depo.ArtiklariTemizle();

        try
        {
            var kataloglar = await _service.GetKataloglarAsync(ct);
            // Cancellation arriving after the service returned throws here, so the filtered catch
            // swallows it and the previous list stays untouched.
            ct.ThrowIfCancellationRequested();

            var satirlar = kataloglar.Select(k => new KatalogSatir(k)).ToList();
            foreach (var satir in satirlar)
            {
                satir.DurumTazele(_depo);
            }

            // Every row is set from the returned set, so a row that was new on an earlier load
            // loses the flag when its id is not in it.
            var goruldu = KatalogYeniIsaret.Belirle(_settings,
                kataloglar.Select(k => k.Id).ToList());
            foreach (var satir in satirlar)
            {
                satir.Yeni = goruldu.Contains(satir.Katalog.Id);
            }

            // Rows are replaced and grouped before the computed properties are notified, so Baslik
            // and BayatUyari see the new count.
            Kataloglar.ReplaceAll(satirlar);
            GruplariKur(satirlar);
            OnPropertyChanged(nameof(Baslik));
            OnPropertyChanged(nameof(BayatUyari));
            // Size is read here and again after YetimleriTemizle, which may remove files.
            OnbellekBoyut = _depo.ToplamBoyut();

            // Sayfadan çıkıp geri gelindiğinde sürüyor olan indirmeleri tekrar bağla.
            foreach (var satir in satirlar)
            {
                if (_depo.Suruyor(satir.Katalog))
                {
                    // Not awaited so the load can finish; the tracking method catches its own
                    // download failures.
                    _ = SurenIndirmeyiTakipEtAsync(satir);
                }
            }

            // Called only after each row's Yeni flag has been set from Belirle.
            KatalogBildirim.Gordu(_settings, kataloglar.Select(k => k.Id));

            _depo.YetimleriTemizle(kataloglar.Select(k => k.Id).ToList());
            OnbellekBoyut = _depo.ToplamBoyut();

            GorselleriHazirla(satirlar);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // Sayfadan çıkıp geri dönüldü; yarım liste göstermeye gerek yok.
        }
        catch (Exception ex)
        {
            // With no rows shown the error replaces the page content; with rows from an earlier
            // load the old list stays and only YenilemeHatasi is set.
            if (Kataloglar.Count == 0)
            {
                ErrorMessage = $"Kataloglar yüklenemedi: {HataBildir.Mesaj(ex)}";
            }
            else
            {
                YenilemeHatasi = $"Katalog listesi yenilenemedi: {HataBildir.Mesaj(ex)}";
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    // Üç gruba ayırır; eşleşmeyenler zaten gelen sırayla "Diğer"e gider.
    private void GruplariKur(IReadOnlyList<KatalogSatir> satirlar)
    {
        var firma = satirlar.Where(s => Kategori(s, "firma")).ToList();
        var fabrika = satirlar.Where(s => Kategori(s, "fabrika")).ToList();
        // A row whose category matches neither name, case-insensitively, lands in Diger; for
        // example "FIRMA" goes to Firma, while an empty or null category goes to Diger.
        var diger = satirlar.Except(firma).Except(fabrika).ToList();

        Firma.ReplaceAll(firma);
        Fabrika.ReplaceAll(fabrika);
        Diger.ReplaceAll(diger);

        // Each flag reports whether its group ended up with any row.
        FirmaVar = firma.Count > 0;
        FabrikaVar = fabrika.Count > 0;
        DigerVar = diger.Count > 0;
    }

    // Görseller arkaplanda hazırlanır; yeni çağrı gelince eskisi iptal edilir.
    private void GorselleriHazirla(IReadOnlyList<KatalogSatir> satirlar)
    {
        // The new source is stored in a local as well, so this loop keeps checking its own token
        // after _gorselCts is replaced by a later call.
        _gorselCts?.Cancel();
        var cts = _gorselCts = new CancellationTokenSource();
        _ = GorselDongusuAsync(satirlar, cts.Token);
    }

    private async Task GorselDongusuAsync(
        IReadOnlyList<KatalogSatir> satirlar, CancellationToken ct)
    {
        // Records whether any image was applied, so the size is read once at the end rather than
        // per image.
        var uretildi = false;
        foreach (var satir in satirlar)
        {
            // Cancellation is checked before each row and after each await, so a superseded loop
            // stops applying images to rows.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            try
            {
                // Güncel katalog için küçük resim, diğerleri için önizleme hazırlanır.
                if (satir.Guncel)
                {
                    var yol = await _depo.KucukResimHazirlaAsync(satir.Katalog, ct)
                        .ConfigureAwait(true);
                    if (ct.IsCancellationRequested)
                    {
                        return;
                    }

                    if (yol != null)
                    {
                        satir.KucukResmiUygula(yol);
                        uretildi = true;
                    }
                }
                else
                {
                    var yol = await _depo.OnizlemeHazirlaAsync(satir.Katalog, ct)
                        .ConfigureAwait(true);
                    if (ct.IsCancellationRequested)
                    {
                        return;
                    }

                    if (yol != null)
                    {
                        satir.KapagiUygula(yol);
                        uretildi = true;
                    }
                }
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                // Only failures under cancellation are caught; any other exception ends the loop
                // for the remaining rows.
                return;
            }
        }

        // Boyut her görselden sonra değil, tek seferde güncellenir.
        if (uretildi && !ct.IsCancellationRequested)
        {
            OnbellekBoyut = _depo.ToplamBoyut();
        }
    }

    /// <summary>
    /// Started without await after a download completes; a failure leaves the download in place and
    /// the size unchanged.
    /// </summary>
    private async Task KucukResimUretAsync(KatalogSatir satir)
    {
        try
        {
            var yol = await _depo.KucukResimHazirlaAsync(satir.Katalog).ConfigureAwait(true);
            if (yol != null)
            {
                satir.KucukResmiUygula(yol);
                OnbellekBoyut = _depo.ToplamBoyut();
            }
        }
        catch (Exception)
        {
            // Küçük resim üretilemezse indirme yine de geçerlidir.
        }
    }

    // Page tarafından çağrılır; yerel yolu döner, iptal ya da hata durumunda null.
    public async Task<string?> HazirlaAsync(KatalogSatir satir, CancellationToken ct = default)
    {
        // Opening a row clears its new mark in settings and on the row, even if the download below
        // fails.
        if (satir.Yeni)
        {
            KatalogYeniIsaret.Kaldir(_settings, satir.Katalog.Id);
            satir.Yeni = false;
        }

        // When the store reports the catalog up to date, its path is returned without touching
        // progress or errors.
        if (_depo.Guncel(satir.Katalog))
        {
            return _depo.YerelYol(satir.Katalog);
        }

        satir.Indiriliyor = true;
        // Progress starts from the last known ratio, so a ratio of 0.4 shows 40 instead of
        // restarting at zero.
        satir.Ilerleme = _depo.SonOran(satir.Katalog) * 100;
        ErrorMessage = null;

        try
        {
            // Progress<double> posts its callbacks to the context it was created on; a reported
            // ratio of 0.25 becomes 25.
            var progress = new Progress<double>(oran => satir.Ilerleme = oran * 100);
            var yerel = await _depo.IndirAsync(satir.Katalog, progress, ct);

            // Başarılı indirmenin ardından önizleme artık gereksiz — bıraksak her katalog
            // iki kere diskte tutulurdu.
            _depo.OnizlemeSil(satir.Katalog);

            // The cover is cleared because its preview was just deleted, and the row state is
            // refreshed before the size is read.
            satir.KapagiUygula(null);
            satir.DurumTazele(_depo);
            OnbellekBoyut = _depo.ToplamBoyut();
            _ = KucukResimUretAsync(satir);

            return yerel;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // Sayfadan çıkıldı.
            return null;
        }
        catch (Exception ex)
        {
            ErrorMessage = $"'{satir.Ad}' indirilemedi: {HataBildir.Mesaj(ex)}";
            return null;
        }
        finally
        {
            // Runs for success, cancellation and failure alike, so the bar never stays visible.
            satir.Indiriliyor = false;
            satir.Ilerleme = 0;
        }
    }

    // Depoda süren indirmeyi liste satırının ilerleme çubuğuna bağlar; sayfaya
    // dönüldüğünde sürüyor olanlar için çağrılır.
    private async Task SurenIndirmeyiTakipEtAsync(KatalogSatir satir)
    {
        // No token is passed, so tracking continues even after the page is left.
        satir.Indiriliyor = true;
        satir.Ilerleme = _depo.SonOran(satir.Katalog) * 100;

        try
        {
            var progress = new Progress<double>(oran => satir.Ilerleme = oran * 100);
            await _depo.IndirAsync(satir.Katalog, progress);
        }
        catch (Exception)
        {
            // Hata sessiz geçilir; satırın durumu aşağıda tazelenir.
        }
        finally
        {
            satir.Indiriliyor = false;
            satir.Ilerleme = 0;
            satir.DurumTazele(_depo);
            OnbellekBoyut = _depo.ToplamBoyut();

            // İndirme tamamlandıysa önizleme silinir ve küçük resim üretilir.
            if (satir.Guncel)
            {
                _depo.OnizlemeSil(satir.Katalog);
                satir.KapagiUygula(null);
                _ = KucukResimUretAsync(satir);
            }
        }
    }

    [RelayCommand]
    public void Sil(KatalogSatir? satir)
    {
        // Rows with a download in progress are left alone.
        if (satir == null || satir.Indiriliyor)
        {
            return;
        }

        _depo.Sil(satir.Katalog);
        satir.DurumTazele(_depo);
        // The thumbnail is cleared at once; a preview cover is rebuilt in the background by
        // OnizlemeTazeleAsync.
        satir.KucukResmiUygula(null);
        OnbellekBoyut = _depo.ToplamBoyut();

        _ = OnizlemeTazeleAsync(satir);
    }

    // Silme sonrası kapak olarak önizleme yeniden hazırlanır.
    private async Task OnizlemeTazeleAsync(KatalogSatir satir)
    {
        try
        {
            // Called without await after deletion; on failure the row keeps no cover.
            var onizleme = await _depo.OnizlemeHazirlaAsync(satir.Katalog).ConfigureAwait(true);
            if (onizleme != null)
            {
                satir.KapagiUygula(onizleme);
                OnbellekBoyut = _depo.ToplamBoyut();
            }
        }
        catch (Exception)
        {
            // Önizleme üretilemezse kart önizlemesiz kalır.
        }
    }

    [RelayCommand]
    private void OnbellegiTemizle()
    {
        // After the store is cleared every row is refreshed and loses its thumbnail.
        _depo.Temizle();
        foreach (var satir in Kataloglar)
        {
            satir.DurumTazele(_depo);
            satir.KucukResmiUygula(null);
        }
        OnbellekBoyut = _depo.ToplamBoyut();
        // The loop gets an array copy, so later replacements of Kataloglar do not change the rows
        // it walks.
        GorselleriHazirla(Kataloglar.ToArray());
    }

    // Kategori adı büyük/küçük harf ayrımı yapılmadan karşılaştırılır.
    private static bool Kategori(KatalogSatir s, string ad) =>
        string.Equals(s.Kategori, ad, StringComparison.OrdinalIgnoreCase);
}
