using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bir ekranın zili: bildirimleri sayfa açıkken periyodik çeker, okunmamış sayısını rozet olarak
/// tutar. Zil açılınca okundu işaretlenir. Hangi bildirimlerin çekileceğini türeyen sınıf verir.
/// </summary>
public abstract partial class ZilBildirimViewModel : ObservableObject
{
    /// <summary>Sayfa açıkken her dakika bir çekim.</summary>
    private const int PollingMs = 60_000;

    protected readonly IBildirimService _service;

    /// <summary>
    /// The page creates this view model on the UI thread; polling resumes off it, so refreshes are
    /// posted back here for the observable collection.
    /// </summary>
    private readonly SynchronizationContext? _ui = SynchronizationContext.Current;

    private CancellationTokenSource? _pollingCts;
    private CancellationTokenSource? _yukleCts;

    protected ZilBildirimViewModel(IBildirimService service)
    {
        _service = service;
    }

    /// <summary>Zil listesindeki satır sayısı.</summary>
    protected abstract int KayitSayisi { get; }

    /// <summary>Bildirimleri çeker ve iptal edilmediyse listeyi doldurur; okunmamış sayısını döner.</summary>
    protected abstract Task<int> ListeyiDoldurAsync(CancellationToken ct);

    /// <summary>Bu zilin bildirimlerini sunucuda okundu işaretler.</summary>
    protected abstract Task OkunduBildirAsync();

    /// <summary>New = after the server's last-seen time; with no last-seen time everything is new.</summary>
    protected static bool YeniMi(DateTimeOffset? olusturma, DateTimeOffset? sonGorulen) =>
        sonGorulen is null || (olusturma is { } t && t > sonGorulen.Value);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ZilRozetGorunur), nameof(ZilRozetMetin))]
    public partial int OkunmamisSayi { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KayitYok))]
    public partial bool Yukleniyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KayitYok), nameof(BayatUyari), nameof(HataGorunur))]
    public partial string? Hata { get; set; }

    public bool ZilRozetGorunur => OkunmamisSayi > 0;

    /// <summary>99'un üstü "99+".</summary>
    public string ZilRozetMetin => OkunmamisSayi > 99 ? "99+" : OkunmamisSayi.ToString(CultureInfo.InvariantCulture);

    // Bayat: hata var ama liste dolu (liste kalır, şerit görünür); soğuk hata: hata var, liste boş.
    public bool KayitYok => KayitSayisi == 0 && !Yukleniyor && Hata is null;
    public bool BayatUyari => Hata is { Length: > 0 } && KayitSayisi > 0;
    public bool HataGorunur => Hata is { Length: > 0 } && KayitSayisi == 0;

    /// <summary>Hemen bir çekim yapar ve periyodik çekimi başlatır; zaten çalışıyorsa bir şey yapmaz.</summary>
    public void PollingBaslat()
    {
        if (_pollingCts is not null) return;
        _pollingCts = new CancellationTokenSource();
        _ = YenileAsync();
        _ = DonguAsync(_pollingCts.Token);
    }

    public void PollingDurdur()
    {
        _pollingCts?.Cancel();
        _pollingCts = null;
    }

    private async Task DonguAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            try { await Task.Delay(PollingMs, ct).ConfigureAwait(false); }
            catch (OperationCanceledException) { return; }
            if (ct.IsCancellationRequested) return;
            if (_ui is null) await YenileAsync().ConfigureAwait(false);
            else _ui.Post(_ => _ = YenileAsync(), null);
        }
    }

    public async Task YenileAsync()
    {
        // A newer refresh cancels the older one, so only the latest reply updates the list.
        _yukleCts?.Cancel();
        _yukleCts = new CancellationTokenSource();
        var ct = _yukleCts.Token;
        Yukleniyor = KayitSayisi == 0;
        Hata = null;
        try
        {
            OkunmamisSayi = await ListeyiDoldurAsync(ct).ConfigureAwait(true);
            OnPropertyChanged(nameof(KayitYok));
            OnPropertyChanged(nameof(BayatUyari));
            OnPropertyChanged(nameof(HataGorunur));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // The list is left as it was; with data it shows as the stale banner.
            Hata = HataBildir.Mesaj(ex);
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    /// <summary>Zil açıldı: okundu işaretlenir, liste yenilenir, polling yeniden başlar.</summary>
    public async Task OkunduIsaretleAsync()
    {
        // The loop is stopped so a poll cannot bring the old count back in the middle.
        var calisiyordu = _pollingCts is not null;
        PollingDurdur();
        OkunmamisSayi = 0;
        try
        {
            await OkunduBildirAsync().ConfigureAwait(true);
        }
        catch
        {
            // Sunucu hatası: işaret yerinde kalır; sonraki yenilemede sayı geri gelir.
        }
        // Starting the loop refreshes at once; without a loop the list is refreshed here.
        if (calisiyordu) PollingBaslat();
        else await YenileAsync();
    }
}
