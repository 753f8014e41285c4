/*
 * Builds the home page's scrollable release-notes dialog in code and handles the header and tab
 * controls: theme cycling, logout, forgetting the device, navigation to the boss panel and KPI
 * details, a pulsing badge, and four-tab switching. Each handler resolves its service from
 * App.Services when it is called. The theme button stores the next theme, refreshes the icon and
 * swaps the brand logo, so all three follow the same value. The logout and forget handlers await
 * the auth call before they navigate, so the login page appears only after that call finishes.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Dashboard: hızlı aksiyonlar + KPI'lar.
/// </summary>
public sealed partial class HomePage : Page
{
    /// <summary>
    /// Builds one row per item: a rounded icon tile in an auto-width column, and a bold title over
    /// a wrapped, dimmed description in a star column. An empty list gives a dialog with an empty
    /// panel. The dialog gets this page's XamlRoot, which a WinUI ContentDialog needs before
    /// ShowAsync can place it.
    /// </summary>
    private ContentDialog ZenginWhatsNewDialog(string version, System.Collections.Generic.IReadOnlyList<(string icon, string baslik, string aciklama)> maddeler)
    {
        // Both brushes are created once and shared by every row's icon tile.
        var accentBrush = new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(0xFF, 0x1F, 0x9D, 0x3A));
        var foregroundBrush = new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));

        var panel = new StackPanel { Spacing = 14 };
        foreach (var (icon, baslik, aciklama) in maddeler)
        {
            var grid = new Grid { ColumnSpacing = 12 };
            // Column 0 sizes to the 36-pixel tile, and column 1 takes the remaining width, so long
            // descriptions wrap instead of widening the dialog.
            grid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = Microsoft.UI.Xaml.GridLength.Auto });
            grid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Star) });

            var iconBox = new Border
            {
                Width = 36,
                Height = 36,
                CornerRadius = new CornerRadius(9),
                Background = accentBrush,
                VerticalAlignment = VerticalAlignment.Top,
                Child = new FontIcon
                {
                    Glyph = icon,
                    FontSize = 16,
                    Foreground = foregroundBrush,
                },
            };
            Grid.SetColumn(iconBox, 0);

            var textStack = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
            textStack.Children.Add(new TextBlock { Text = baslik, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            textStack.Children.Add(new TextBlock
            {
                Text = aciklama,
                TextWrapping = TextWrapping.Wrap,
                FontSize = 12,
                Opacity = 0.75,
            });
            Grid.SetColumn(textStack, 1);

            // Grid.SetColumn decides left and right placement, so the order of these Add calls
            // does not move the tile or the text.
            grid.Children.Add(iconBox);
            grid.Children.Add(textStack);
            panel.Children.Add(grid);
        }

        // MaxHeight caps the body at 460, so a long list scrolls vertically, and MinWidth keeps a
        // short list from producing a narrow dialog.
        var scrollable = new ScrollViewer
        {
            Content = panel,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollMode = ScrollMode.Auto,
            MaxHeight = 460,
            MinWidth = 420,
        };

        var dlg = new ContentDialog
        {
            Title = $"Sürüm notları — v{version}",
            Content = scrollable,
            CloseButtonText = "Anladım",
        };
        dlg.XamlRoot = this.XamlRoot;
        return dlg;
    }

    /// <summary>
    /// Maps a version string to a title and a newline-joined bullet body. Only the exact strings
    /// 1.7.0, 1.6.0 and 1.5.0 match. "1.7" or "v1.7.0" falls to the default arm, which puts the raw
    /// version in the title and returns a placeholder body. The bullets are literal text, so a new
    /// release needs a new arm.
    /// </summary>
    private static (string titlePrefix, string body) WhatsNewContent(string version) =>
        version switch
        {
            "1.7.0" => ("Yenilikler — v1.7.0",
                "• Ana sayfa Cari/Borç/Alacak kartlarına son 30 gün sparkline grafiği\n" +
                "• Bekleyen Siparişler: çoklu seçim ile toplu Onay İptal + Kapat aksiyonları\n" +
                "• Teklif Listesi: sekme (Tümü/Açık/Kapalı) + toplu Siparişe Al / Geri Aç / Kapat\n" +
                "• Bekleyen Siparişler ekranında onay bildirimleri zili — son onaylananlar paneli (30 sn polling)\n" +
                "• Geliştirici: Sipariş Aksiyon Log denetim ekranı (kim, ne zaman, hangi belge)\n" +
                "• Satır/teklif başlığında “AHMET KAYA onayı iptal etti” gibi son-aksiyon rozeti\n" +
                "• Sistem Nabzı dashboard (geliştirici-only) — online kullanıcı, sürüm dağılımı, API trafik özeti\n" +
                "• Kar/Zarar Raporu ekranı (yönetici): aylık net satış, maliyet ve kar oranı\n" +
                "• Mesajlaşma modülü (geliştirici-only): iş arkadaşlarıyla anlık mesajlaşma\n" +
                "• 4 sekmeli ana sayfa — Anasayfa / Araçlar / Raporlar / Profil"),
            "1.6.0" => ("Yenilikler — v1.6.0",
                "• Cari hesapta kesilen irsaliyeler: artık faturaya çevrilmesini beklemeden cari hareketlerine eklenir\n" +
                "• Teklif PDF görüntüleme: teklif kalemleri ekranından PDF'i tek dokunuşla açıp paylaşabilirsiniz\n" +
                "• Bekleyen İrsaliyeler: faturaya dönüşmemiş satış irsaliyelerinizi tek ekrandan takip edin\n" +
                "• POS / Kredi Kartları yalnız geliştirici hesabına özel — banka POS sağlayıcı ayarları ve şirket kartı kasası bu rolde\n" +
                "• Login sırasında orphan token kontrolü: eski token sahte 'şifre hatalı' uyarısı vermesin"),
            "1.5.0" => ("Yenilikler — v1.5.0",
                "• Çek / Senet modülü: portföy, verilen çek/senet, vade ve durum filtreleri (yönetici)\n" +
                "• Mikro ile uyumlu bakiye işaretleri — Borç / Alacak gösterimi düzeltildi\n" +
                "• Fatura TASLAK rozeti: e-fatura/e-arşiv'e gönderilmemiş evraklar artık işaretli\n" +
                "• Otomatik güncelleme: yeni sürüm zorunlu olduğunda kalıcı uyarı + Velopack ile tek tıkla kurulum\n" +
                "• Rol bazlı menü: yönetici-only kutucuklar (Araç Sevk, Çek/Senet) plasiyer hesaplarda gizli\n" +
                "• Performans: token bellek-içi cache, listelerde toplu güncelleme, GR/Cari ekranlarında yeniden çizim azaltıldı"),
            _ => ($"Sürüm notları ({version})", "Bu sürümdeki değişiklikler burada listelenecek."),
        };

    // ---------- Header / theme / logout ----------

    private void ThemeButton_Click(object sender, RoutedEventArgs e)
    {
        var theme = App.Services.GetRequiredService<IThemeService>();
        // ActualTheme is passed in so SonrakiTema can choose a next theme when the stored value is
        // outside its three-step cycle.
        var next = SonrakiTema(theme.CurrentTheme, ActualTheme);
        theme.SetTheme(next);
        // The icon and logo are refreshed only after SetTheme, so the icon reads the new stored
        // value; the logo is given next directly, converted with ElemanTemasi.
        UpdateThemeIcon();
        // Logo'yu yeni temaya göre swap et.
        BrandLogoLoader.Apply(BrandLogo, next.ElemanTemasi());
    }

    /// <summary>
    /// Cycles Acik to Koyu to Gri and back to Acik. Any other stored value, such as the one shown
    /// with the Auto glyph, is resolved from what is on screen. If the page renders dark, the next
    /// theme is Acik; otherwise it is Koyu. Either way the user moves into the fixed cycle.
    /// </summary>
    private static UygulamaTemasi SonrakiTema(UygulamaTemasi mevcut, ElementTheme gorunen) => mevcut switch
    {
        UygulamaTemasi.Acik => UygulamaTemasi.Koyu,
        UygulamaTemasi.Koyu => UygulamaTemasi.Gri,
        UygulamaTemasi.Gri => UygulamaTemasi.Acik,
        _ => gorunen == ElementTheme.Dark ? UygulamaTemasi.Acik : UygulamaTemasi.Koyu,
    };

    private void UpdateThemeIcon()
    {
        var theme = App.Services.GetRequiredService<IThemeService>();
        // The glyph follows the stored theme, not ActualTheme, and any value outside the three
        // known ones gets the fallback glyph.
        ThemeIcon.Glyph = theme.CurrentTheme switch
        {
            UygulamaTemasi.Acik => "\uE706", // Sun
            UygulamaTemasi.Koyu => "\uE708", // Moon
            UygulamaTemasi.Gri => "\uE793",
            _ => "\uE713",                   // Auto
        };
    }

    /// <summary>
    /// Waits for the session to close before showing the login page; the back stack is cleared.
    /// </summary>
    private async void LogoutButton_Click(object sender, RoutedEventArgs e)
    {
        var session = App.Services.GetRequiredService<IAuthService>();
        // If LogoutAsync throws, the navigation line is not reached.
        await session.LogoutAsync();
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<LoginPage>();
    }

    /// <summary>
    /// ForgetThisDeviceAsync is used for the forget-me action, as opposed to LogoutAsync for a plain
    /// logout.
    /// </summary>
    private async void ForgetButton_Click(object sender, RoutedEventArgs e)
    {
        var session = App.Services.GetRequiredService<IAuthService>();
        // As with logout, the page navigates only after this call completes without throwing.
        await session.ForgetThisDeviceAsync();
        App.Services.GetRequiredService<INavigationService>().NavigateAndClearStack<LoginPage>();
    }

    private void CariFiltreSifirla_Click(object sender, RoutedEventArgs e)
    {
        // The reset logic lives in the view model; this handler only forwards the click.
        ViewModel.CariFiltresiniSifirla();
    }

    private void PatronPanoyuAc_Click(object sender, RoutedEventArgs e)
    {
        var loader = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
        loader.Navigate<PatronPanoPage>();
    }

    /// <summary>
    /// Patron kartına tıklayınca ilgili detay sayfasına yönlendirir.
    /// </summary>
    private void PatronKalemi_Click(object sender, RoutedEventArgs e)
    {
        // Clicks are ignored silently when the sender is not a FrameworkElement bound to a
        // PatronKpiGorunumu, or when the card has Tiklanabilir set to false.
        if (sender is not FrameworkElement fe || fe.DataContext is not PatronKpiGorunumu gorunum || !gorunum.Tiklanabilir)
            return;

        var item = gorunum.Kalem;
        // When DetayHedefi returns null, the pattern match below is skipped and nothing happens;
        // the last argument is always null here.
        var hedef = PatronSayfaYardimcisi.DetayHedefi(item.Tur, item.Anahtar, item.Baslik, null);
        if (hedef is { } d)
        {
            var loader = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
            // d.Girdi goes to the d.Hedef page as its navigation parameter.
            loader.Navigate(d.Hedef, d.Girdi);
        }
    }

    private void Nabiz_Loaded(object sender, RoutedEventArgs e)
    {
        if (sender is not Border b) return;
        // Yalnız gösterilen rozet animasyonlansın.
        if (b.Visibility != Visibility.Visible) return;

        // Storyboard kod ile kuruluyor (Tag üzerinden tek seferlik).
        if (b.Tag is Storyboard existing)
        {
            // A badge that loads again reuses the Storyboard kept in Tag; Begin restarts it after
            // the Unloaded handler stopped it.
            existing.Begin();
            return;
        }
        // Opacity runs from 0.35 to 1.0 in 850 ms and reverses, so one full pulse takes 1.7 s and
        // repeats until it is stopped.
        var anim = new DoubleAnimation
        {
            From = 0.35,
            To = 1.0,
            Duration = new Duration(TimeSpan.FromMilliseconds(850)),
            AutoReverse = true,
            RepeatBehavior = RepeatBehavior.Forever,
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseInOut },
        };
        Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(anim, b);
        Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(anim, "Opacity");
        var sb = new Storyboard();
        sb.Children.Add(anim);
        // This Tag value is what the reuse check above reads; anything already in Tag is
        // overwritten.
        b.Tag = sb;
        // This handler stops the endless animation when the badge leaves the tree. Later loads
        // return early at the reuse check, so it is attached once per Border.
        b.Unloaded += (s, _) =>
        {
            if ((s as Border)?.Tag is Storyboard st) st.Stop();
        };
        sb.Begin();
    }

    // 4 sekme — seçime göre panel Visibility'leri.
    private void TabSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        // Each panel compares the selected item by reference to its tab. Exactly one panel shows
        // when the selection is one of the four tabs, and all four collapse when it is null or
        // another item.
        AnasayfaPanel.Visibility = (object)sender.SelectedItem == TabAnasayfa ? Visibility.Visible : Visibility.Collapsed;
        AraclarPanel.Visibility = (object)sender.SelectedItem == TabAraclar ? Visibility.Visible : Visibility.Collapsed;
        RaporlarPanel.Visibility = (object)sender.SelectedItem == TabRaporlar ? Visibility.Visible : Visibility.Collapsed;
        ProfilPanel.Visibility = (object)sender.SelectedItem == TabProfil ? Visibility.Visible : Visibility.Collapsed;
    }
}
