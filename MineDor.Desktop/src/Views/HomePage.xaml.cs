using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Threading.Tasks;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Ana sayfa — sekmeli menü shell'i. SelectorBar üstte, içerik orta bölmede
/// (scroll olur). Sekme değişimi Slide + Fade animasyonuyla görünür geçiş.
/// </summary>
public sealed partial class HomePage : Page
{
    public HomeViewModel ViewModel { get; }

    public KagitBittiIzleyici Izleyici { get; }

    public HomePage()
    {
        ViewModel = App.Services.GetRequiredService<HomeViewModel>();
        Izleyici = App.Services.GetRequiredService<KagitBittiIzleyici>();
        InitializeComponent();
        UpdateBindings();
        ViewModel.Aac();
        Izleyici.Baslat();
        UpdateThemeIcon();
        BrandLogoLoader.Apply(BrandLogo, ActualTheme);
        ActualThemeChanged += (_, _) => BrandLogoLoader.Apply(BrandLogo, ActualTheme);
        Loaded += HomePage_Loaded;

        // Yenilik turu ve portal lansmanı: sayfa yüklendiğinde, her biri bir kez.
        Loaded += YeniBakimTuruniGoster;
    }

    private async void KagitBittiFlyout_Opening(object sender, object e)
        => await Izleyici.OkunduIsaretleAsync();


    private bool _lansmanGosteriliyor;

    private const string WhatsNewVersionKey = "LastSeenAppVersion";

    /// <summary>
    /// Yenilikler link vurgusunun erişim anahtarları (yalnız vurgu
    /// işareti için).
    /// </summary>
    private const string WhatsNewIlkGorulmeVersionKey = "WhatsNewIlkGorulmeVersion";
    private const string WhatsNewIlkGorulmeAtKey = "WhatsNewIlkGorulmeAtMs";
    private const int WhatsNewVurguGun = 7;

    // Oturum boyunca tek kez (sekme değişimlerinde tekrarlamaz)
    private static bool _updateCheckedThisSession;
    // Oturum düşme olayı bir kez bağlanır.
    private static bool _oturumDustuBagli;
    private bool _yenilikDialoguAcik;


    /// <summary>
    /// Tüm ana sayfa bağlamalarını başlatır: yenilik vurgusu + kağıt-tüketimi
    /// yenilemesi (sessiz; lansman/olay tetiği) + portal minik lansmanı.
    /// </summary>
    private void HomePage_Loaded(object sender, RoutedEventArgs e)
    {
        if (!_oturumDustuBagli)
        {
            _oturumDustuBagli = true;
            ViewModel.OturumDustu += ViewModel_OturumDustu;
        }
        _ = PortalLansmaniGosterAsync();
        // This static flag limits the update check to one per process. The page's Loaded event
        // fires again on every return to the home page.
        if (!_updateCheckedThisSession)
        {
            // The flag is set before the check starts, so a failed check is not retried during
            // this session.
            _updateCheckedThisSession = true;
            _ = CheckForUpdatesInBackgroundAsync();
        }
        try
        {
            GuncelleSurumYenilikleriLinki();
            // These refreshes run silently. Any exception is swallowed so that a failing summary
            // cannot stop the page from loading.
            ViewModel.SemaDegisimiYenile(display: false, ct: default);
            ViewModel.GeriBildirimSonucKontrolu();
        }
        catch (Exception)
        {
            // Yenileme hatası sessiz; kullanıcı elle yenileyebilir
        }
    }


    /// <summary>Lansman denetlendikten sonra özellik açılırsa, sayfa hâlâ
    /// yaşıyorsa lansman hemen gösterilir. Sayfa navigasyonla
    /// uzaklaşmışsa gösterilmez — aksi halde başka bir iş sırasında
    /// beklenmedik diyalog açılırdı.</summary>
    private void PortalDurumuDegisti(object? sender, EventArgs e)
    {
        // The handler removes itself before showing the notice, so the notice is only ever retried
        // once per subscription.
        MusteriHesapErisim.Degisti -= PortalDurumuDegisti;
        _ = DispatcherQueue.TryEnqueue(async () =>
        {
            try
            {
                // XamlRoot is null once the page has left the visual tree; the launch notice is then
                // skipped rather than shown over another screen.
                if (XamlRoot != null) await PortalLansmaniGosterAsync();
            }
            catch (Exception)
            {
                // Lansman diyaloğu ana sayfa gösterimini bekletmez
            }
        });
    }

    /// <summary>
    /// Oturum tamamen bitti (hem access hem refresh token geçersiz). Yerel
    /// oturumu kapatır ve geri yığınını temizleyerek giriş sayfasına döner.
    /// </summary>
    private void ViewModel_OturumDustu(object? sender, EventArgs e)
        => DispatcherQueue.TryEnqueue(async () =>
        {
            // This static flag keeps several expiry events queued in a row from running logout and
            // navigation more than once at a time. It is cleared in finally, so a failed logout
            // does not block later attempts.
            if (_oturumDustuIsleniyor) return;
            _oturumDustuIsleniyor = true;
            try
            {
                // Oturumu yerelde de sonlandır
                var auth = App.Services.GetRequiredService<IAuthService>();
                await auth.LogoutAsync();

                var nav = App.Services.GetRequiredService<INavigationService>();
                nav.NavigateAndClearStack<LoginPage>();
            }
            catch (Exception)
            {
            }
            finally
            {
                _oturumDustuIsleniyor = false;
            }
        });

    private static bool _oturumDustuIsleniyor;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        ViewModel.KatalogBildirimiYenile();
        ViewModel.BeyazKagitBildirimiYenile();
        // Müşteri portalı durumu (ana sayfaya her dönüşte)
        _ = ViewModel.PortalDurumYenile();
        _ = ViewModel.CekSenetOzetiYenile();
        // Patron özeti de ana sayfaya her dönüşte
        _ = ViewModel.PatronOzetiniYenile();
        // Geri-bildirim rozeti
        ViewModel.GeriBildirimRozetiYenile();

        // Removing the handler before adding it keeps repeated navigations from attaching the same
        // handler to the static event twice.
        MineDor.Desktop.Services.GeriBildirimOlaylari.Hareket -= GeriBildirimHareketi;
        MineDor.Desktop.Services.GeriBildirimOlaylari.Hareket += GeriBildirimHareketi;
        // The retry loop runs only while the page is shown. OnNavigatedFrom stops it because the
        // view model outlives the page.
        ViewModel.StartCariRetryLoop();

        // Any launch-dialog failure is caught here so that navigation itself never faults.
        _ = PortalLansmaniniGosterDenemeAsync();
    }

    private async Task PortalLansmaniniGosterDenemeAsync()
    {
        try
        {
            await PortalLansmaniGosterAsync();
        }
        catch (Exception)
        {
        }
    }

    private void GeriBildirimHareketi(object? sender,
        MineDor.Desktop.Services.GeriBildirimOlaylari.HareketArgs e)
        => DispatcherQueue.TryEnqueue(ViewModel.GeriBildirimRozetiYenile);

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        MineDor.Desktop.Services.GeriBildirimOlaylari.Hareket -= GeriBildirimHareketi;
        MusteriHesapErisim.Degisti -= PortalDurumuDegisti;
        // VM sayfadan uzun yaşar — periyodik yenileme burada durdurulur.
        ViewModel.StopCariRetryLoop();
    }

    // ==================== OTOMATİK GÜNCELLEME (sessiz arka plan) ====================

    private async Task CheckForUpdatesInBackgroundAsync()
    {
        try
        {
            var svc = App.Services.GetRequiredService<IUpdateService>();
            var update = await svc.CheckAsync();
            if (update == null) return;
            await svc.DownloadAsync(update);
            // The download runs off the UI thread, so the restart prompt is queued back onto this
            // page's dispatcher before the dialog is built.
            _ = DispatcherQueue.TryEnqueue(async () =>
            {
                try
                {
                    await GuncellemeHazirDiyaloguAsync(update, svc);
                }
                catch (Exception)
                {
                    // Diyalog kurulamadıysa çekilen sürümü kapanınca uygula
                    try { svc.ApplyOnExit(update); }
                    catch { }
                }
            });
        }
        catch (Exception)
        {
            // Bağlantı/sunucu hataları kullanıcıyı ilgilendirmez — sessiz geç
        }
    }

    private static string CurrentAppVersion()
    {
        var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        return version is null ? "0" : $"{version.Major}.{version.Minor}.{version.Build}";
    }

    private ContentDialog BuildWhatsNewDialog(string version)
    {
        var summary = WhatsNewMaddeleri(version);
        if (summary is not null)
            return ZenginWhatsNewDialog(version, summary);

        var (title, body) = WhatsNewContent(version);

        var panel = new StackPanel { Spacing = 8, MaxWidth = 420 };
        panel.Children.Add(new TextBlock
        {
            Text = body,
            TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap
        });

        var dialog = new ContentDialog
        {
            Title = title,
            Content = panel,
            CloseButtonText = "Tamam"
        };
        // A ContentDialog needs the page's XamlRoot before it can be shown.
        dialog.XamlRoot = XamlRoot;
        return dialog;
    }


    // ==================== YENİLİKLER LİNKİ VURGUSU ====================

    /// <summary>
    /// Kurulu sürüm ilk görüldükten sonraki 7 gün boyunca Yenilikler linkinin
    /// vurgulanıp vurgulanmayacağını belirler.
    /// </summary>
    private bool YenilikVurgulanmali()
    {
        var settings = App.Services.GetRequiredService<ISettingsStore>();
        var current = CurrentAppVersion();
        // The link is highlighted only when both the last-seen version and the first-seen version
        // equal the running version, so the highlight ends as soon as another version is
        // installed.
        if (settings.Get(WhatsNewVersionKey) != current) return false;
        if (settings.Get(WhatsNewIlkGorulmeVersionKey) != current) return false;
        // A missing, unparsable, zero or negative timestamp turns the highlight off instead of
        // throwing.
        if (!long.TryParse(settings.Get(WhatsNewIlkGorulmeAtKey), out var gorulmeMs)
            || gorulmeMs <= 0) return false;

        // Elapsed time since the version was first seen, in Unix milliseconds. The 7-day window is
        // 7 × 24 × 3600 × 1000 = 604,800,000 ms; the long literals keep the product in 64-bit
        // arithmetic.
        var gecenMs = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - gorulmeMs;
        // A negative elapsed time means the stored timestamp is ahead of the current clock; that
        // case does not highlight the link.
        return gecenMs >= 0 && gecenMs < WhatsNewVurguGun * 24L * 3600L * 1000L;
    }

    /// <summary>Vurgu durumuna göre link rengi güncellemesi.</summary>
    private void GuncelleSurumYenilikleriLinki()
    {
        SurumYenilikleriMetni.Foreground = YenilikVurgulanmali()
            ? (Brush)Resources["TileLorrelinGreen"]
            : TemaFircalari.YaziIkincil;
    }

    private async void YerelDene_Click(object sender, RoutedEventArgs e)
        => await ViewModel.YerelBaglantiyiDeneAsync();
}
