using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// "Beyaz kağıt bitti" zilinin sinyal kaynağı: bildirimleri sunucudan periyodik
/// olarak çeker, okunmamış sayısını rozet olarak tutar ve yeni olaylar için toast
/// gösterir. Okundu işareti sunucudaki watermark'ı ilerletir.
/// </summary>
public sealed partial class KagitBittiIzleyici : ObservableObject, IDisposable
{
    /// <summary>
    /// 300000 ms, so a poll runs every 5 minutes.
    /// </summary>
    private const int PollingMs = 300_000;
    private const string ToastGrubu = "kagit-bitti";

    private readonly IBildirimService _service;
    private readonly IAuthService _auth;
    /// <summary>
    /// Captured at construction, so the instance must be created after App.DispatcherQueue is set.
    /// </summary>
    private readonly DispatcherQueue _ui = App.DispatcherQueue;

    /// <summary>Ekranda gösterilen kayıtlar.</summary>
    public BulkObservableCollection<KagitBittiGoruntu> Kayitlar { get; } = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ZilRozetGorunur))]
    [NotifyPropertyChangedFor(nameof(ZilRozetMetin))]
    private int _okunmamisSayi;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KayitYok))]
    private bool _yukleniyor;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KayitYok))]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    [NotifyPropertyChangedFor(nameof(HataGorunur))]
    private string? _hata;

    /// <summary>Zaten toast üretilmiş olayların anahtarları — oturum boyunca tutulur
    /// (uygulama yeniden başlatılınca sıfırlanır).</summary>
    private readonly HashSet<string> _toastAtilan = new(StringComparer.Ordinal);

    private CancellationTokenSource? _pollingCts;
    private CancellationTokenSource? _yukleCts;
    private bool _ilkCekimYapildi;

    public KagitBittiIzleyici(IBildirimService service, IAuthService auth)
    {
        _service = service;
        _auth = auth;
        // Oturum değişince zil görünürlüğü yeniden değerlendirilir: görünürse polling
        // başlar, değilse durur ve durum temizlenir.
        _auth.AuthStateChanged += OnAuthStateChanged;
    }

    // AuthStateChanged arka plandan gelebilir; işlem UI iş parçacığına aktarılır.
    private void OnAuthStateChanged(object? sender, EventArgs e)
    {
        _ui.TryEnqueue(() =>
        {
            OnPropertyChanged(nameof(ZilGorunur));
            if (ZilGorunur) Baslat();
            else Durdur(temizle: true);
        });
    }

    /// <summary>Zil kapısı: yalnız geliştirici kullanıcılara açıktır.</summary>
    public bool ZilGorunur => _auth.CurrentUser?.IsGelistirici == true;

    /// <summary>Okunmamış kayıt varsa rozet görünür.</summary>
    public bool ZilRozetGorunur => OkunmamisSayi > 0;

    /// <summary>Rozet metni; 99'un üstü "99+" olarak gösterilir.</summary>
    public string ZilRozetMetin => OkunmamisSayi > 99 ? "99+" : OkunmamisSayi.ToString();

    // ── Boş/hata matrisi ──
    // Bayat (hata AMA liste dolu):          uyarı şeridi + liste dokunulmaz
    // Soğuk hata (hata VE veri yok):        hata gösterilir
    // Temiz boş (hata yok VE kayıt yok):    boş durum
    // Yükleniyor (hata yok, kayıt yok, meşgul): yükleniyor durumu
    public bool KayitYok => Kayitlar.Count == 0 && !Yukleniyor && Hata is null;
    public bool BayatUyari => Hata is { Length: > 0 } && Kayitlar.Count > 0;
    public bool HataGorunur => Hata is { Length: > 0 } && Kayitlar.Count == 0;

    public void Baslat()
    {
        if (!ZilGorunur) return;
        // A loop already running is not duplicated. Durdur clears the token source so a later call
        // can start again.
        if (_pollingCts is not null) return;
        _pollingCts = new CancellationTokenSource();
        // Fetches immediately instead of waiting for the first delay.
        _ = YenileAsync();
        _ = LoopAsync(_pollingCts.Token);
    }

    public void Durdur(bool temizle = false)
    {
        _pollingCts?.Cancel();
        _pollingCts = null;
        // Stopping without clearing keeps the list and the baseline for toasts already shown, so a
        // restart raises no duplicate toasts.
        if (!temizle)
        {
            return;
        }

        // Cancels an in-flight fetch so it cannot refill data from the old session.
        _yukleCts?.Cancel();
        Kayitlar.Clear();
        OkunmamisSayi = 0;
        Hata = null;
        _toastAtilan.Clear();
        // The next fetch after clearing becomes a silent baseline again.
        _ilkCekimYapildi = false;
    }

    private async Task LoopAsync(CancellationToken ct)
    {
        // Uygulama plana döndüğünde de bir yenileme yapılır.
        UygulamaGorunurluk.OnPlanaDondu += YeniTazelik;
        try
        {
            while (!ct.IsCancellationRequested)
            {
                try { await Task.Delay(PollingMs, ct).ConfigureAwait(false); }
                catch (OperationCanceledException) when (ct.IsCancellationRequested) { return; }
                if (ct.IsCancellationRequested)
                {
                    return;
                }

                // The delay resumes off the UI thread (ConfigureAwait(false)), so the refresh is
                // queued back onto the UI thread, which the observable collection needs.
                _ui.TryEnqueue(() => _ = YenileAsync());
            }
        }
        finally { UygulamaGorunurluk.OnPlanaDondu -= YeniTazelik; }
    }

    private void YeniTazelik(object? s, EventArgs e) =>
        _ui.TryEnqueue(() => _ = YenileAsync());

    public async Task YenileAsync()
    {
        if (!ZilGorunur)
        {
            return;
        }

        // A newer refresh cancels the older one, so only the latest response updates the state.
        _yukleCts?.Cancel();
        _yukleCts = new CancellationTokenSource();
        var ct = _yukleCts.Token;
        // The loading state shows only when the list is empty; otherwise the old list stays
        // visible during the refresh.
        Yukleniyor = Kayitlar.Count == 0;
        Hata = null;

        try
        {
            KagitBittiBildirimListesi sonuc;
            try
            {
                sonuc = await _service.GetKagitBittiBildirimleriAsync(ct).ConfigureAwait(true);
                // A response that arrives after cancellation is dropped even if the call itself
                // finished.
                ct.ThrowIfCancellationRequested();

                // "Yeni" = sunucunun son görülen zamanından sonraki kayıtlar;
                // son görülen zaman yoksa tüm kayıtlar yenidir.
                var sonGorulen = sonuc.SonGorulenZaman;
                Kayitlar.ReplaceAll(sonuc.Kayitlar.Select(k => new KagitBittiGoruntu(
                    k,
                    sonGorulen is null || (k.GonderimT is { } zaman && zaman > sonGorulen.Value))));
                OkunmamisSayi = sonuc.OkunmamisSayi;
                // These are computed from Kayitlar.Count, which no generated property notifies
                // about.
                OnPropertyChanged(nameof(KayitYok));
                OnPropertyChanged(nameof(BayatUyari));
                OnPropertyChanged(nameof(HataGorunur));

                ToastlariAt(sonuc.Kayitlar);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                return;
            }
            catch (Exception ex)
            {
                // The list is left as it was. If it has data, this shows as the stale banner
                // instead of an error.
                Hata = HataBildir.Mesaj(ex);
                return;
            }
        }
        finally
        {
            Yukleniyor = false;
        }
    }

    /// <summary>
    /// İlk çekimde mevcut kayıtlar sessizce temel alınır (toast üretilmez);
    /// sonraki çekimlerde yalnız daha önce görülmemiş olaylar için toast gösterilir.
    /// </summary>
    private void ToastlariAt(IReadOnlyList<KagitBittiBildirim> kayitlar)
    {
        if (!_ilkCekimYapildi)
        {
            foreach (var kayit in kayitlar)
            {
                _toastAtilan.Add(kayit.OlayAnahtari);
            }
            _ilkCekimYapildi = true;
            return;
        }

        // Liste sonundan başa doğru üretilir: sunucu yeniden eskiye verdiğinden
        // toast'lar zaman sırasıyla düşer.
        for (var i = kayitlar.Count - 1; i >= 0; i--)
        {
            var kayit = kayitlar[i];
            // Add returns false for a key already seen, so each event raises at most one toast per
            // session.
            if (!_toastAtilan.Add(kayit.OlayAnahtari))
            {
                continue;
            }

            Toastla(kayit);
        }
    }

    private static void Toastla(KagitBittiBildirim k)
    {
        try
        {
            var toast = new AppNotificationBuilder()
                .AddText("Beyaz kağıtlar bitti ✅")
                .AddText(k.ToastGovdesi)
                .BuildNotification();
            // The shared group lets the notification center handle these toasts together.
            toast.Group = ToastGrubu;
            AppNotificationManager.Default.Show(toast);
        }
        catch (Exception)
        {
            // Bildirim sistemi kullanılamayabilir; rozet yine çalışır.
        }
    }

    /// <summary>
    /// Bildirimleri okundu olarak işaretler, ardından listeyi yenileyip polling'i
    /// yeniden başlatır.
    /// </summary>
    public async Task OkunduIsaretleAsync()
    {
        // The loop is stopped so a poll cannot run in the middle and bring back the old count.
        Durdur(temizle: false);
        // Zeroed optimistically; the refresh below sets the server's real count.
        OkunmamisSayi = 0;
        try
        {
            await _service.KagitBittiOkunduIsaretleAsync().ConfigureAwait(true);
        }
        catch
        {
            // Sunucu hatası: watermark yerinde kalır; sonraki yenilemede sayı geri gelir.
        }
        await YenileAsync();
        // Baslat returns at once if the bell has become hidden meanwhile.
        Baslat();
    }

    public void Dispose()
    {
        _auth.AuthStateChanged -= OnAuthStateChanged;
        Durdur(temizle: false);
        // Durdur without clearing does not cancel the load, so it is cancelled here.
        _yukleCts?.Cancel();
    }
}

/// <summary>
/// Yeni is true when the record is newer than the server's last-seen time.
/// </summary>
public sealed record KagitBittiGoruntu(KagitBittiBildirim Kayit, bool Yeni);
