using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Zil listesindeki manuel onay bildirimi; <see cref="Yeni"/> son görülenden sonra gelmiş demektir.</summary>
public sealed record OnayBildirimGoruntu(OnayBildirim Kayit, bool Yeni);

/// <summary>
/// Bekleyen siparişler ekranının zili: manuel onay bildirimlerini sayfa açıkken periyodik
/// çeker, okunmamış sayısını rozet olarak tutar. Zil açılınca okundu işaretlenir.
/// </summary>
public sealed partial class BildirimViewModel : ObservableObject
{
    /// <summary>Sayfa açıkken her dakika bir çekim.</summary>
    private const int PollingMs = 60_000;

    private readonly IBildirimService _service;

    /// <summary>
    /// The page creates this view model on the UI thread; polling resumes off it, so refreshes are
    /// posted back here for the observable collection.
    /// </summary>
    private readonly SynchronizationContext? _ui = SynchronizationContext.Current;

    private CancellationTokenSource? _pollingCts;
    private CancellationTokenSource? _yukleCts;

    public BildirimViewModel(IBildirimService service)
    {
        _service = service;
    }

    public BulkObservableCollection<OnayBildirimGoruntu> Kayitlar { get; } = new();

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
    public bool KayitYok => Kayitlar.Count == 0 && !Yukleniyor && Hata is null;
    public bool BayatUyari => Hata is { Length: > 0 } && Kayitlar.Count > 0;
    public bool HataGorunur => Hata is { Length: > 0 } && Kayitlar.Count == 0;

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
        Yukleniyor = Kayitlar.Count == 0;
        Hata = null;
        try
        {
            var sonuc = await _service.GetOnayBildirimleriAsync(ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            // New = after the server's last-seen time; with no last-seen time everything is new.
            var sonGorulen = sonuc.SonGorulenZaman;
            Kayitlar.ReplaceAll(sonuc.Kayitlar.Select(k => new OnayBildirimGoruntu(
                k, sonGorulen is null || (k.OlusturmaT is { } t && t > sonGorulen.Value))).ToList());
            OkunmamisSayi = sonuc.OkunmamisSayi;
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
            await _service.OkunduIsaretleAsync().ConfigureAwait(true);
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
