using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.Views;
using Windows.Graphics;
using Windows.System;

namespace MineDor.Desktop;

/// <summary>
/// Uygulamanın ana penceresi. İçerik başlık çubuğuna uzatılıyor, pencere yerleşimi
/// kapanışta saklanıp açılışta geri yükleniyor, tema ve zorunlu güncelleme bildirimleri
/// burada ele alınıyor.
/// </summary>
public sealed partial class MainWindow : Window {
    // Kurulum kanalından güncelleme yoksa ve sunucunun verdiği bağlantı açılamazsa
    // son çare olarak Microsoft Store kaydı açılıyor.
    private const string MicrosoftStoreUrl =
        "https://apps.microsoft.com/detail/9NFF9J8PLXWT?hl=tr&gl=TR";

    // Pencere yerleşiminin ayarlar deposundaki anahtarı.
    private const string PencereKonumAnahtari = "PencereYerlesimi";

    private readonly ISettingsStore _ayarlar;

    // Pencere maksimize edildiğinde konum ve boyut normal hali göstermediği için
    // son normal haldeki dikdörtgen burada tutuluyor.
    private RectInt32 _sonNormalKonum;

    private bool _forceUpdateShown;

    public MainWindow() {
        InitializeComponent();

        _ayarlar = App.Services.GetRequiredService<ISettingsStore>();

        ExtendsContentIntoTitleBar = true;
        SetTitleBar(AppTitleBar);

        // Pencere ve görev çubuğu simgesi paketteki .ico dosyasından yükleniyor.
        AppWindow.SetIcon("Assets/AppIcon.ico");

        PencereKonumunuUygula();

        var navigasyon = App.Services.GetRequiredService<INavigationService>();
        navigasyon.Initialize(RootFrame);

        // Esc ile geri gitme.
        Kok.KeyDown += Kok_KeyDown;

        // Tema değiştiğinde fırçalar ve zemin UI iş parçacığında güncelleniyor.
        var tema = App.Services.GetRequiredService<IThemeService>();
        ApplyTheme(tema.CurrentTheme);
        // ThemeChanged may be raised from any thread, and brushes and elements must be changed on
        // the UI thread.
        tema.ThemeChanged += (_, t) => DispatcherQueue.TryEnqueue(() => ApplyTheme(t));

        var guncelleme = App.Services.GetRequiredService<IForceUpdateBus>();
        guncelleme.Notified += (_, info) =>
            DispatcherQueue.TryEnqueue(async () => await ForceUpdateGosterGuvenliAsync(info));

        navigasyon.Navigate<SplashPage>();
    }

    /// <summary>
    /// Esc tuşu önce açık sayfaya soruluyor; sayfa geri isteğini kendisi ele almıyorsa
    /// ve geri gidilebiliyorsa bir önceki sayfaya dönülüyor.
    /// </summary>
    private void Kok_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e) {
        if (e.Key != VirtualKey.Escape) return;

        // Sayfa Esc'i kendisi ele almak istiyorsa (ör. girilen verileri kaybetmeden önce
        // onay sormak için) karar ona bırakılıyor.
        var geriSayfa = (RootFrame.Content as MineDor.Desktop.Services.IGeriIsteyenSayfa);
        // Handled is set before the page is asked, so Esc never also triggers frame navigation,
        // whatever the page decides.
        if (geriSayfa != null) {
            e.Handled = true;
            geriSayfa.GeriIste();
            return;
        }

        var nav = App.Services.GetRequiredService<INavigationService>();
        if (!nav.CanGoBack) return;

        // The key is marked handled only when a back step actually happened.
        if (nav.GoBack()) e.Handled = true;
    }

    private sealed class PencereYerlesimi {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Maximized { get; set; }
    }

    // Kayıtlı yerleşim ekranda görünüyorsa geri yükleniyor; yoksa pencere bulunduğu
    // ekranın çalışma alanının sol yarısına yerleştiriliyor.
    private void PencereKonumunuUygula() {
        void AboneOl() {
            AppWindow.Changed += OnAppWindowDegisti;
            Closed += OnPencereKapandi;
        }

        var kayitli = KayitliYerlesimiOku();
        if (kayitli != null) {
            var dikdortgen = new RectInt32(kayitli.X, kayitli.Y, kayitli.Width, kayitli.Height);

            // Kayıtlı konum artık bağlı olmayan bir monitörde kalmış olabilir.
            if (KonumEkrandaGorunur(dikdortgen)) {
                AppWindow.MoveAndResize(dikdortgen);
                // The normal rectangle is recorded before maximizing. While the window is
                // maximized, the Changed handler does not overwrite it, so the restore size is
                // kept.
                _sonNormalKonum = dikdortgen;

                if (kayitli.Maximized && AppWindow.Presenter is OverlappedPresenter sunucu) {
                    sunucu.Maximize();
                }

                // The handlers are attached only after the initial placement, so placing the
                // window at startup does not go through the change handler.
                AboneOl();
                return;
            }
        }

        SolYariyaKonumlandir();
        // This reads the actual position rather than the computed half. That way it stays correct
        // even when no display area was found and the window was not moved.
        _sonNormalKonum = new RectInt32(
            AppWindow.Position.X,
            AppWindow.Position.Y,
            AppWindow.Size.Width,
            AppWindow.Size.Height);
        AboneOl();
    }

    private void OnAppWindowDegisti(AppWindow sender, AppWindowChangedEventArgs args) {
        if (!args.DidPositionChange && !args.DidSizeChange) return;

        // Maksimize ve simge durumu geçişleri de bu olayı tetikliyor; konum yalnızca
        // normal halde okunuyor.
        if (sender.Presenter is OverlappedPresenter sunucu &&
            sunucu.State == OverlappedPresenterState.Restored) {
            // Only Restored bounds are kept. Maximized or minimized bounds would otherwise be
            // saved as the normal size.
            _sonNormalKonum = new RectInt32(
                sender.Position.X,
                sender.Position.Y,
                sender.Size.Width,
                sender.Size.Height);
        }
    }

    private void OnPencereKapandi(
        object sender,
        Microsoft.UI.Xaml.WindowEventArgs args) {
        // The maximized state is read at close time, and the stored rectangle is the last normal
        // one. On the next start, the window is restored to that rectangle and then maximized.
        var maksimizeMiydi = AppWindow.Presenter is OverlappedPresenter sunucu &&
            sunucu.State == OverlappedPresenterState.Maximized;

        var kayit = new PencereYerlesimi {
            X = _sonNormalKonum.X,
            Y = _sonNormalKonum.Y,
            Width = _sonNormalKonum.Width,
            Height = _sonNormalKonum.Height,
            Maximized = maksimizeMiydi,
        };

        try {
            _ayarlar.Set(PencereKonumAnahtari, JsonSerializer.Serialize(kayit));
        } catch {
            // Yerleşim kaydedilemezse kapanış engellenmiyor.
        }
    }

    private PencereYerlesimi? KayitliYerlesimiOku() {
        var satir = _ayarlar.Get(PencereKonumAnahtari);
        // An empty or missing value, or unreadable JSON, counts as no saved layout, and the
        // left-half default is used.
        if (string.IsNullOrWhiteSpace(satir)) return null;
        try {
            return JsonSerializer.Deserialize<PencereYerlesimi>(satir);
        } catch {
            return null;
        }
    }

    // Pencere en az 200x200 piksel olmalı ve bir çalışma alanıyla en az 120x80 piksel kesişmeli.
    private static bool KonumEkrandaGorunur(RectInt32 r) {
        // Anything smaller than 200 on either side is rejected before the monitor check and
        // replaced by the default layout.
        if (r.Width < 200 || r.Height < 200) return false;

        var alanlar = DisplayArea.FindAll();
        for (var i = 0; i < alanlar.Count; i++) {
            var ortak = alanlar[i].WorkArea;
            // Overlap is the smaller right edge minus the larger left edge. For example, window
            // X=1800, W=800 against work area X=0, W=1920 gives min(2600,1920) - max(1800,0) =
            // 120, which just passes. A negative result means there is no overlap.
            var yatay = Math.Min(r.X + r.Width, ortak.X + ortak.Width) - Math.Max(r.X, ortak.X);
            var dikey = Math.Min(r.Y + r.Height, ortak.Y + ortak.Height) - Math.Max(r.Y, ortak.Y);
            if (yatay >= 120 && dikey >= 80) return true;
        }

        return false;
    }

    // Kayıt yoksa pencere, en yakın ekranın çalışma alanının sol yarısını kaplıyor.
    private void SolYariyaKonumlandir() {
        var alan = DisplayArea.GetFromWindowId(AppWindow.Id, DisplayAreaFallback.Nearest);
        // With the Nearest fallback this is not expected to be null. If it is, the window keeps
        // its current bounds.
        if (alan == null) return;

        var calisma = alan.WorkArea;
        // For a 1920x1040 work area at (0,0), the window becomes 960x1040 at (0,0). An odd width
        // rounds down.
        AppWindow.MoveAndResize(
            new RectInt32(calisma.X, calisma.Y, calisma.Width / 2, calisma.Height));
    }

    private void ApplyTheme(UygulamaTemasi theme) {
        TemaFircalari.Uygula(theme);

        // Pencere içeriği seçilen temanın açık/koyu karşılığıyla çiziliyor.
        if (Content is FrameworkElement fe) fe.RequestedTheme = theme.ElemanTemasi();

        // The grey layer spans both rows, so it also shows behind the title bar.
        ZeminGri.Visibility = theme == UygulamaTemasi.Gri
            ? Microsoft.UI.Xaml.Visibility.Visible
            : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    /// <summary>
    /// Zorunlu güncelleme iletişim kutusunu gösteriyor; gösterilemezse hata günlüğe
    /// yazılıyor ve bir sonraki bildirimde yeniden denenebiliyor.
    /// </summary>
    private async Task ForceUpdateGosterGuvenliAsync(ForceUpdateInfo info) {
        try {
            await ShowForceUpdateAsync(info);
        } catch (Exception ex) {
            // Bir sonraki bildirimde yeniden denenebilsin diye bayrak sıfırlanıyor.
            _forceUpdateShown = false;
            TaniyaYaz("ForceUpdate dialogu gosterilemedi", ex);
        }
    }

    // Başka bir açılır pencere varsa en fazla 60 saniye, saniyede bir bakarak kapanması bekleniyor.
    private static async Task<bool> DialogSlotuBosalsinAsync(Microsoft.UI.Xaml.XamlRoot kok) {
        for (var i = 0; i < 60; i++) {
            if (!AcikPopupVar(kok)) return true;
            await Task.Delay(1000);
        }
        // This is one last check after the 60th wait, so a popup that closed during the final
        // delay still counts as free.
        return !AcikPopupVar(kok);
    }

    internal static bool AcikPopupVar(Microsoft.UI.Xaml.XamlRoot kok) {
        if (kok == null) return false;
        try {
            return Microsoft.UI.Xaml.Media.VisualTreeHelper.GetOpenPopupsForXamlRoot(kok).Count > 0;
        } catch {
            // If the popup query fails, it is treated as having no open popup, so the dialog still
            // tries to show.
            return false;
        }
    }

    private static void TaniyaYaz(string baslik, Exception ex) {
        Services.CokmeGunlugu.Yaz(baslik, ex);
    }

    private async Task ShowForceUpdateAsync(ForceUpdateInfo info) {
        // The flag is set before any await, so repeated notifications that arrive while this
        // dialog is waiting or open do not stack a second dialog. It is cleared again when no slot
        // frees up and when showing throws.
        if (_forceUpdateShown) return;
        _forceUpdateShown = true;

        var govde = string.IsNullOrWhiteSpace(info.Mesaj) ? "Uygulamayı güncelleyin." : info.Mesaj;
        // The minimum version is shown only when the server sent one. The message falls back to a
        // generic text when empty.
        if (!string.IsNullOrWhiteSpace(info.MinSurum)) govde += "\n\nMinimum sürüm: " + info.MinSurum;

        var metin = new TextBlock { Text = govde, TextWrapping = TextWrapping.Wrap };
        var durum = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Margin = new Microsoft.UI.Xaml.Thickness(0, 12, 0, 0),
            Visibility = Microsoft.UI.Xaml.Visibility.Collapsed,
        };
        var cubuk = new ProgressBar
        {
            Minimum = 0,
            Maximum = 100,
            Margin = new Microsoft.UI.Xaml.Thickness(0, 8, 0, 0),
            Visibility = Microsoft.UI.Xaml.Visibility.Collapsed,
        };

        var panel = new Microsoft.UI.Xaml.Controls.StackPanel { Children = { metin, durum, cubuk } };

        var dialog = new ContentDialog { Title = "Güncelleme Gerekli", Content = panel };
        dialog.PrimaryButtonText = "Şimdi Güncelle";
        dialog.DefaultButton = ContentDialogButton.Primary;
        dialog.XamlRoot = (Content as FrameworkElement)?.XamlRoot;
        dialog = DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // Cancel is set before the first await so the dialog stays open while the update runs. The
        // deferral holds the close decision until the result is known, and the result then decides
        // whether the dialog closes.
        dialog.PrimaryButtonClick += async (d, args) => {
            var deferral = args.GetDeferral();
            args.Cancel = true;
            try {
                var kapansin = await GuncellemeyiYuruAsync(info, d, durum, cubuk);
                args.Cancel = !kapansin;
            } finally {
                deferral.Complete();
            }
        };

        // A ContentDialog cannot open while another popup is open on the same XamlRoot, so it
        // waits first. If the slot never frees up, it gives up quietly and the next notification
        // tries again.
        var varYer = await DialogSlotuBosalsinAsync(dialog.XamlRoot);
        if (!varYer) {
            _forceUpdateShown = false;
            return;
        }

        await dialog.ShowAsync();
    }

    /// <summary>
    /// Güncellemeyi yürütüyor. Uygulama kurulum kanalından geldiyse yeni sürüm aranıp
    /// indiriliyor ve uygulanıp uygulama yeniden başlatılıyor. Yeni sürüm yoksa sunucunun
    /// verdiği indirme sayfası, o da açılamazsa Microsoft Store açılıyor. Dönüş değeri
    /// iletişim kutusunun kapanıp kapanmayacağını belirtiyor.
    /// </summary>
    private async Task<bool> GuncellemeyiYuruAsync(
        ForceUpdateInfo info,
        ContentDialog dialog,
        TextBlock durum,
        ProgressBar cubuk) {
        void IlerlemeyiGoster(int yuzde) {
            // The progress callback may run off the UI thread, so the bar is only updated through
            // the dispatcher.
            DispatcherQueue.TryEnqueue(() => cubuk.Value = yuzde);
        }

        dialog.IsPrimaryButtonEnabled = false;
        durum.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        durum.Text = "Güncelleme aranıyor…";
        var guncelleyici = App.Services.GetRequiredService<Services.IUpdateService>();

        try {
            Services.PendingUpdate? bekleyen = null;
            if (guncelleyici.IsInstalled) {
                bekleyen = await guncelleyici.CheckAsync();
            }
            if (bekleyen != null) {
                durum.Text = "v" + bekleyen.Version + " indiriliyor…";
                cubuk.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
                await guncelleyici.DownloadAsync(bekleyen, IlerlemeyiGoster);
                durum.Text = "Kuruluyor, uygulama yeniden başlatılıyor…";
                guncelleyici.ApplyAndRestart(bekleyen);
                // Returning false keeps the dialog open. ApplyAndRestart is expected to end the
                // process, and until then the dialog keeps blocking the app.
                return false;
            }

            if (MasaustundeAcilabilirUrl(info.GuncellemeUrl)) {
                durum.Text = "İndirme sayfası tarayıcıda açılıyor…";
                // If the launcher reports failure, it falls through to the store link instead of
                // closing the dialog.
                if (await Launcher.LaunchUriAsync(new Uri(info.GuncellemeUrl))) return true;
            }

            durum.Text = "Microsoft Store açılıyor…";
            if (await Launcher.LaunchUriAsync(new Uri(MicrosoftStoreUrl))) return true;

            var kurulumSurumu = string.IsNullOrWhiteSpace(info.MinSurum) ? "" : " (gereken: " + info.MinSurum + ")";
            durum.Text = guncelleyici.IsInstalled
                ? "Güncelleme kanalında yeni sürüm bulunamadı" + kurulumSurumu + ". Lütfen yöneticinize bildirin."
                : "Bu derleme kurulum paketinden gelmediği için otomatik güncelleme yapılamıyor.";
            return false;
        } catch (Exception ex) {
            durum.Text = "Güncelleme başlatılamadı: " + ex.Message;
            return false;
        } finally {
            // Whatever the outcome, the progress bar is hidden and the button is re-enabled so the
            // user can try again. The status text stays so the reason is still visible.
            cubuk.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            dialog.IsPrimaryButtonEnabled = true;
        }
    }

    /// <summary>
    /// Yalnızca http/https olan ve mobil uygulama mağazalarına gitmeyen bağlantılar
    /// masaüstünde açılıyor.
    /// </summary>
    private static bool MasaustundeAcilabilirUrl(string url) {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri)) return false;
        if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) return false;

        // Mobile store links cannot be installed on the desktop, so these hosts are rejected and
        // the store fallback is used instead. Host comparison ignores case.
        return !new[] { "play.google.com", "market.android.com", "apps.apple.com", "itunes.apple.com" }
            .Contains(uri.Host, StringComparer.OrdinalIgnoreCase);
    }
}
