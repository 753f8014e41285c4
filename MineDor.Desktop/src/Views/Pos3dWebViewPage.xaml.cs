/*
 * Shows a bank 3D Secure HTML form in a WebView2 and turns whatever happens next into a single
 * outcome. That outcome can be a redirect to the success or failure URL, a failed network load, a
 * browser process crash, the watchdog timeout or a cancel. Every handler checks _sonucIslendi
 * first, so only the first of these events decides the outcome and later ones return early. The
 * outcome either polls the payment status through IPosService, or shows a dialog through
 * HataGosterAsync, which removes the WebView and navigates back. Temizle runs from both
 * OnNavigatedFrom and the leaving paths, so it has to cope with being called more than once.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Web.WebView2.Core;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

/// <summary>
/// Banka 3D Secure doğrulama sayfasını WebView2 içinde gösterir; banka dönüşü, yükleme hatası,
/// zaman aşımı veya kullanıcı iptalinde tahsilat durumunu sorgulayıp sonucu bildirir.
/// </summary>
public sealed partial class Pos3dWebViewPage : Page
{
    /// <summary>
    /// Set only in OnNavigatedTo; while it is null, NavigationStarting and DurumSorgulaAsync do
    /// nothing, since they need its OrderId, BasariUrl and HataUrl.
    /// </summary>
    private MineDor.Core.Models.PosOdeme3dBaslatYaniti? _oturum;
    /// <summary>
    /// Never reset, so one page instance handles one outcome; whichever handler sets it first owns
    /// the result.
    /// </summary>
    private bool _sonucIslendi;
    /// <summary>
    /// Never reset either: a second HataGosterAsync call returns at once and does not call GeriDon,
    /// leaving navigation to the first call.
    /// </summary>
    private bool _dialogAcik;
    /// <summary>
    /// Decides what a later failure or cancel means: once the bank page is up, the payment may have
    /// started, so the status is queried instead of just going back.
    /// </summary>
    private bool _bankaSayfasiAcildi;
    /// <summary>
    /// Read after the polling loop, which can outlive the page because it awaits the service and
    /// delays.
    /// </summary>
    private bool _sayfadanCikildi;
    private WebView2? _web;
    private DispatcherTimer? _watchdog;
    /// <summary>
    /// Holds NavigationIds of http/https navigations only, so events from the NavigateToString form
    /// load are ignored; each id is removed when that navigation completes.
    /// </summary>
    private readonly HashSet<ulong> _agNavigasyonlari = new();

    /// <summary>
    /// One-shot watchdog interval; reaching the bank page within this time stops the timer.
    /// </summary>
    private const int AcsBeklemeSaniye = 30;

    public Pos3dWebViewPage()
    {
        InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Defansif: menü zaten PosGecilenYoksaYonlendir ile gate ediyor; direkt navigasyonda da kontrol.
        if (RolGuard.PosGecilenYoksaYonlendir())
        {
            return;
        }

        // A Back or Forward arrival, or any parameter that is not a 3D start response, leaves
        // immediately instead of loading a form.
        if (e.NavigationMode != NavigationMode.New || e.Parameter is not PosOdeme3dBaslatYaniti oturum)
        {
            GeriDon();
            return;
        }

        _oturum = oturum;
        var html = oturum.Html3dForm;
        if (string.IsNullOrWhiteSpace(html))
        {
            // HTML boşsa 3D sayfası açılamaz — doğrudan tahsilat durumu sorgulanır.
            _sonucIslendi = true;
            // ucDsiz only changes the label text; the polling and result handling are the same as
            // after a bank return.
            await DurumSorgulaAsync(ucDsiz: true);
            return;
        }

        try
        {
            _web = new WebView2();
            WebHost.Child = _web;
            // CoreWebView2 is usable only after this await, so the handlers are attached here, and
            // before NavigateToString so the first navigation's events are not missed.
            await _web.EnsureCoreWebView2Async();
            _web.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;
            _web.CoreWebView2.DOMContentLoaded += CoreWebView2_DOMContentLoaded;
            _web.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;
            _web.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailed;
            _web.NavigateToString(html);
            DurumLabel.Text = "Banka 3D sayfasi aciliyor...";
            WatchdogBaslat();
        }
        catch (Exception ex)
        {
            // A failure to create or initialise the WebView ends here with a dialog and a banner,
            // then HataGosterAsync goes back.
            await HataGosterAsync("3D Sayfası Açılamadı",
                $"Banka doğrulama ekranı başlatılamadı: {HataBildir.Mesaj(ex)}");
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Set before Temizle so a DurumSorgulaAsync loop still running sees the page is gone and
        // does not navigate.
        _sayfadanCikildi = true;
        Temizle();
    }

    // Sayfa gidince sayfaya bağlı her şeyi temizle: zamanlayıcıyı durdur, olayları kopar,
    // WebView2'yi ağaçtan ayırıp kapat.
    private void Temizle()
    {
        _watchdog?.Stop();
        _watchdog = null;

        var core = _web?.CoreWebView2;
        if (core is not null)
        {
            core.NavigationStarting -= CoreWebView2_NavigationStarting;
            core.DOMContentLoaded -= CoreWebView2_DOMContentLoaded;
            core.NavigationCompleted -= CoreWebView2_NavigationCompleted;
            core.ProcessFailed -= CoreWebView2_ProcessFailed;
        }

        WebHost.Child = null;
        // The control is detached from WebHost before Close, and _web is cleared so a repeated
        // call finds nothing left to close.
        _web?.Close();
        _web = null;
    }

    private void WatchdogBaslat()
    {
        // Banka sayfası AcsBeklemeSaniye içinde açılmazsa "tahsilat alınamadı" hatası gösterilir.
        _watchdog = new DispatcherTimer { Interval = TimeSpan.FromSeconds(AcsBeklemeSaniye) };
        // DispatcherTimer ticks on the UI thread. For example, if DOMContentLoaded arrives at 12
        // s, BankaSayfasiAcildi stops the timer and this never runs; with no bank page by 30 s it
        // reports an error.
        _watchdog.Tick += async (_, _) =>
        {
            _watchdog?.Stop();
            if (_sonucIslendi || _bankaSayfasiAcildi)
            {
                return;
            }

            _sonucIslendi = true;
            await HataGosterAsync("Banka 3D Sayfası Açılamadı",
                "Banka doğrulama sayfası açılamadı; tahsilat alınamadı.\n\n" +
                "Bankamız 3D ödeme sayfasına yalnızca tanımlı internet bağlantılarından erişime izin veriyor. " +
                "Farklı bir bağlantı (telefon hotspot'u vb.) kullanıyorsanız iş yeri bağlantınıza dönüp tekrar deneyin; " +
                "sorun sürerse yöneticinize bildirin.");
        };
        _watchdog.Start();
    }

    private async void CoreWebView2_NavigationStarting(CoreWebView2 sender, CoreWebView2NavigationStartingEventArgs args)
    {
        // Başarı/hata dönüş adresine yönlendirme yakalanırsa navigasyon iptal edilip durum sorgulanır.
        if (_oturum is null || _sonucIslendi)
        {
            return;
        }

        var uri = args.Uri ?? string.Empty;
        // A case-insensitive prefix match, so a return address with a query string appended still
        // counts as success or failure.
        if (uri.StartsWith(_oturum.BasariUrl, StringComparison.OrdinalIgnoreCase)
            || uri.StartsWith(_oturum.HataUrl, StringComparison.OrdinalIgnoreCase))
        {
            _sonucIslendi = true;
            _watchdog?.Stop();
            // The WebView never loads the return address; the result comes only from the status
            // query.
            args.Cancel = true;
            await DurumSorgulaAsync();
            return;
        }

        // Yalnızca ağ navigasyonları izlenir; NavigateToString ile yüklenen yerel form sayılmaz.
        if (uri.StartsWith("http", StringComparison.OrdinalIgnoreCase))
        {
            _agNavigasyonlari.Add(args.NavigationId);
        }
    }

    // İzlenen bir ağ navigasyonunun DOM'u yüklendiğinde banka sayfası açılmış sayılır.
    private void CoreWebView2_DOMContentLoaded(CoreWebView2 sender, CoreWebView2DOMContentLoadedEventArgs args)
    {
        if (_sonucIslendi)
        {
            return;
        }

        if (!_agNavigasyonlari.Contains(args.NavigationId))
        {
            return;
        }

        BankaSayfasiAcildi();
    }

    private async void CoreWebView2_NavigationCompleted(CoreWebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        if (_sonucIslendi)
        {
            return;
        }

        // Yalnızca izlenen ağ navigasyonlarının tamamlanması değerlendirilir.
        if (!_agNavigasyonlari.Remove(args.NavigationId))
        {
            return;
        }

        if (args.IsSuccess)
        {
            // Ağ navigasyonu başarıyla tamamlandı = banka sayfası açıldı.
            BankaSayfasiAcildi();
            return;
        }

        // A failed load is final either way; the only question is whether the bank had already
        // been reached.
        _sonucIslendi = true;
        _watchdog?.Stop();
        if (_bankaSayfasiAcildi)
        {
            // Banka sayfası zaten açılmıştı; sonraki başarısız navigasyonda sonuç bankadan sorgulanır.
            await DurumSorgulaAsync();
            return;
        }

        await HataGosterAsync("Banka Sayfasına Ulaşılamadı",
            $"Banka 3D doğrulama sayfası yüklenemedi ({args.WebErrorStatus}); tahsilat alınamadı.\n\n" +
            "Bankamız 3D ödeme sayfasına yalnızca tanımlı internet bağlantılarından erişime izin veriyor. " +
            "Farklı bir bağlantı (telefon hotspot'u vb.) kullanıyorsanız iş yeri bağlantınıza dönüp tekrar deneyin; " +
            "sorun sürerse yöneticinize bildirin.");
    }

    /// <summary>
    /// Both DOMContentLoaded and a successful NavigationCompleted call this, and only the first
    /// call changes state.
    /// </summary>
    private void BankaSayfasiAcildi()
    {
        if (_bankaSayfasiAcildi)
        {
            return;
        }

        _bankaSayfasiAcildi = true;
        _watchdog?.Stop();
        Spinner.IsActive = false;
        DurumLabel.Text = "Banka 3D doğrulama sayfası açıldı — işlemi bankanın ekranından tamamlayın.";
    }

    private async void CoreWebView2_ProcessFailed(CoreWebView2 sender, CoreWebView2ProcessFailedEventArgs args)
    {
        if (_sonucIslendi)
        {
            return;
        }

        // A crash after the bank page opened is still treated as an error, not queried; the
        // message sends the user to check the payment manually.
        _sonucIslendi = true;
        _watchdog?.Stop();
        await HataGosterAsync("Tarayıcı Bileşeni Kapandı",
            $"Banka sayfasını gösteren bileşen beklenmedik şekilde kapandı ({args.ProcessFailedKind}).\n\n" +
            "Tahsilatın geçip geçmediğini Sanal POS → Geçilen Kartlar'dan doğrulayın.");
    }

    // Tahsilat durumunu en fazla 5 kez, 1 sn arayla sorgular; 3D beklemesi dışında bir durum gelince durur.
    private async Task DurumSorgulaAsync(bool kullaniciIptali = false, bool ucDsiz = false)
    {
        if (_oturum is null)
        {
            return;
        }

        DurumLabel.Text = ucDsiz
            ? "Tahsilat sonucu sorgulanıyor…"
            : "Banka dönüşü işlendi, durum sorgulanıyor…";
        Spinner.IsActive = true;

        var svc = App.Services.GetRequiredService<IPosService>();

        PosOdemeDurumSorgu? son = null;
        string? sorguHatasi = null;

        // The delay also runs after the fifth attempt, so five pending answers take about five
        // seconds. A throwing query keeps the previous son: if attempt one returns BEKLIYOR_3D and
        // attempts two to five throw, the result is the "not yet known" message and sorguHatasi
        // holds the last error.
        for (var i = 0; i < 5; i++)
        {
            try
            {
                son = await svc.OdemeDurumSorgulaAsync(_oturum.OrderId);
                sorguHatasi = null;
                if (son.Durum != "BEKLIYOR_3D")
                {
                    break;
                }
            }
            catch (Exception ex)
            {
                sorguHatasi = HataBildir.Mesaj(ex);
            }

            await Task.Delay(1000);
        }

        // The page may have been left during polling; it must not navigate again.
        if (_sayfadanCikildi)
        {
            return;
        }

        Spinner.IsActive = false;

        // Success shows no dialog and writes no banner; the page is replaced by the detail page
        // for this OrderId.
        if (son?.Durum == "BASARILI")
        {
            App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>()
                .NavigateAndRemoveCurrent<PosTahsilatDetayPage>(_oturum.OrderId);
            return;
        }

        // Only a user cancel with the payment still pending skips the banner.
        if (kullaniciIptali && son?.Durum == "BEKLIYOR_3D")
        {
            await HataGosterAsync("İşlem İptal Edildi",
                $"Banka doğrulaması tamamlanmadığı için tahsilat alınmadı.\n\nSipariş No: {_oturum.OrderId}",
                bannerYaz: false);
            return;
        }

        // son is null only if every attempt threw. The third element decides whether the hint to
        // check Sanal POS is appended; REDDEDILDI is the only status that sets it to false.
        var (baslik, mesaj, bankaSorulsun) = son is null
            ? ("Sonuç Alınamadı",
                $"Banka dönüşü alındı ancak tahsilat durumu sorgulanamadı: {sorguHatasi ?? "bilinmeyen hata"}.",
                true)
            : son.Durum switch
            {
                "BEKLIYOR_3D" => ("Sonuç Henüz Belli Değil",
                    "Banka nihai cevabı henüz kaydedilmedi.",
                    true),
                "TIMEOUT" => ("Zaman Aşımı",
                    "Banka cevabı belirsiz — TAHSİLAT GEÇMİŞ OLABİLİR. Tekrar çekmeden önce durumu doğrulayın.",
                    true),
                "REDDEDILDI" => (PosDurum.Etiket("REDDEDILDI"),
                    $"{son.Mesaj}\n\nBanka işlemi reddetti; kart borçlandırılmadı. Yeniden deneyebilirsiniz.",
                    false),
                _ => (PosDurum.Etiket(son.Durum),
                    son.Mesaj,
                    true)
            };

        await HataGosterAsync(baslik,
            $"{mesaj}\n\nSipariş No: {_oturum.OrderId}" +
            (bankaSorulsun ? "\n\nTahsilatın geçip geçmediğini Sanal POS → Geçilen Kartlar'dan doğrulayın." : ""));
    }

    // Sonuç sessiz kalmaz: WebView kaldırılır, istenirse banner'a yazılır, dialog gösterilir ve geri dönülür.
    private async Task HataGosterAsync(string baslik, string mesaj, bool bannerYaz = true)
    {
        if (_dialogAcik)
        {
            return;
        }

        _dialogAcik = true;

        // WebView2 olay işleyicisinden çıkılmasını bekle; ardından bileşeni kaldır.
        await Task.Yield();

        Temizle();
        Spinner.IsActive = false;
        DurumLabel.Text = baslik;

        // The banner text is stored as "title: message" in the shared IPos3dSonucState.
        if (bannerYaz)
        {
            App.Services.GetRequiredService<MineDor.Desktop.Services.IPos3dSonucState>()
                .BekleyenHata = $"{baslik}: {mesaj}";
        }

        try
        {
            // ContentDialog needs the page's XamlRoot to show in WinUI.
            var dialog = new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = baslik,
                Content = new TextBlock { Text = mesaj, TextWrapping = TextWrapping.Wrap },
                CloseButtonText = "Kapat"
            };

            await dialog.ShowAsync();
        }
        catch (Exception)
        {
            // Dialog gösterilemezse sayfadan yine de geri dönülür.
        }

        GeriDon();
    }

    // İptal: banka sayfası açılmadıysa doğrudan geri dönülür; açıldıysa sonuç bankadan sorgulanır.
    private async void Iptal_Click(object sender, RoutedEventArgs e)
    {
        // After an outcome has started, the button only leaves; a running poll then sees
        // _sayfadanCikildi through OnNavigatedFrom and stops there.
        if (_sonucIslendi)
        {
            GeriDon();
            return;
        }

        _sonucIslendi = true;
        _watchdog?.Stop();

        // Before the bank page opened there is nothing to query, so the page leaves without a
        // dialog.
        if (!_bankaSayfasiAcildi)
        {
            GeriDon();
            return;
        }

        await DurumSorgulaAsync(kullaniciIptali: true);
    }

    private void GeriDon()
    {
        Temizle();
        var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
        // When there is no back entry, the page falls back to the Sanal POS screen and clears the
        // navigation stack.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<SanalPosEkranPage>();
        }
    }
}
