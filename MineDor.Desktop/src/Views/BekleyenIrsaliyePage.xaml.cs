/*
 * Code-behind for a page that lists BekleyenIrsaliye records in a DataGrid, filtered by a
 * Satis/Iade selector and loaded through the view model on page load and whenever the window is
 * reactivated. Selecting a row sets _seciliKayit, which drives the row-action buttons and an
 * overlay that is positioned next to that row. _satirHaritasi maps each record to its on-screen
 * row so the overlay and the preview can find where the row is. A right-click or Space opens a
 * flyout with the record's line items; these are fetched once per Seri|Sira key, cached, and
 * guarded by a request counter. Further actions build a PDF for the selected record and copy it to
 * the clipboard, print it or open it in a viewer, with results reported in a notification bar that
 * closes after a few seconds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using CommunityToolkit.WinUI.UI.Controls;
using Windows.Foundation;
using Windows.System;

namespace MineDor.Desktop.Views;

public sealed partial class BekleyenIrsaliyePage : Page
{
    /// <summary>
    /// Resolved in a field initializer, which runs before the constructor body, so the constructor
    /// can already read Filtreler for the column headers.
    /// </summary>
    public BekleyenIrsaliyeViewModel ViewModel { get; } = App.Services.GetRequiredService<BekleyenIrsaliyeViewModel>();
    private BekleyenIrsaliye? _seciliKayit;
    private ScrollBar? _dikeyScroll;
    private double _baslikYuk;
    private bool _yazdirMesgul;
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _bildirimTimer;
    /// <summary>
    /// Incremented each time a preview opens; an async result is applied only if the counter has
    /// not moved on since that request started.
    /// </summary>
    private int _onizlemeIstek;
    private bool _sekmeHazir;
    private Brush? _uygulamadanArkaplan;
    /// <summary>
    /// Reference comparison means two records that are Equal still map to their own rows. Entries
    /// are added in LoadingRow and removed in UnloadingRow, so only rows the grid currently has
    /// realized are present.
    /// </summary>
    private readonly Dictionary<object, DataGridRow> _satirHaritasi = new(ReferenceEqualityComparer.Instance);
    /// <summary>
    /// Keyed by "Seri|Sira". Cleared on any change to Irsaliyeler and on a type switch, so line
    /// items from an earlier load are not shown after a reload.
    /// </summary>
    private readonly Dictionary<string, FaturaSatirlar> _kalemOnbellek = new();
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    public BekleyenIrsaliyePage()
    {
        InitializeComponent();
        // Headers are copied by index and the loop stops at the shorter list. With 5 filters and 4
        // columns, only columns 0–3 get new headers.
        for (int s = 0; s < ViewModel.Filtreler.Count && s < Grid.Columns.Count; s++)
            Grid.Columns[s].Header = ViewModel.Filtreler[s];
        Grid.SizeChanged += (_, _) =>
        {
            // A zero width during early layout is skipped, so the border keeps its last valid
            // width.
            if (Grid.ActualWidth > 0) OzetBorder.Width = Grid.ActualWidth;
            KonumGuncelle();
        };
        Grid.Loaded += (_, _) => ScrollBarBagla();
        SatirAksiyonOverlay.SizeChanged += (_, _) => KonumGuncelle();
        // This handler is removed on Unloaded; while it is attached, every reactivation of the
        // window reloads the list.
        App.Window.Activated += OnWindowActivated;
        Unloaded += (_, _) => App.Window.Activated -= OnWindowActivated;
        // handledEventsToo lets these handlers run even after the DataGrid has already marked
        // right-taps or key presses as handled.
        Grid.AddHandler(UIElement.RightTappedEvent, new RightTappedEventHandler(Tablo_RightTapped), handledEventsToo: true);
        Grid.AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(Tablo_KeyDown), handledEventsToo: true);
        ViewModel.Irsaliyeler.CollectionChanged += (_, _) => _kalemOnbellek.Clear();
    }

    // Uygulama alta çekilip geri gelince yeniden yüklenir; yük zaten sürüyorsa atlanır.
    private async void OnWindowActivated(object sender, WindowActivatedEventArgs e)
    {
        // Any activation state other than Deactivated triggers a load.
        if (e.WindowActivationState == WindowActivationState.Deactivated) return;
        if (ViewModel.LoadCommand.CanExecute(null)) await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Sekme içine gömülü açıldığında geri butonu gizlenir.
        if (e.Parameter is Models.IrsaliyeEkraniGomuluArg)
            GeriButon.Visibility = Visibility.Collapsed;
    }

    // Açılışta seçili tür sekmesi ayarlanır ve liste yüklenir.
    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The selector is set before _sekmeHazir becomes true, so the SelectionChanged raised by
        // this assignment returns early in Tur_SelectionChanged and does not start a second load.
        TurSecici.SelectedItem = ViewModel.IadeSecili ? TurIade : TurSatis;
        _sekmeHazir = true;
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    // Tür değişince önizleme kapanır, seçim ve kalem önbelleği temizlenir.
    private async void Tur_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        if (!_sekmeHazir) return;
        // Any item other than TurIade is treated as Satis.
        var tur = ReferenceEquals(sender.SelectedItem, TurIade) ? BekleyenIrsaliyeTuru.Iade : BekleyenIrsaliyeTuru.Satis;
        OnizlemeyiKapat();
        Grid.SelectedItem = null;
        _kalemOnbellek.Clear();
        await ViewModel.TurSecAsync(tur);
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        OnizlemeyiKapat();
        // Cancels a running load so that it does not finish after the page has been left.
        ViewModel.LoadCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    // Gömülü sekme kapanırken çağrılır.
    public void GomuluKapaniyor()
    {
        OnizlemeyiKapat();
        ViewModel.LoadCommand.Cancel();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        // With no back history, the app goes to HomePage and the navigation stack is cleared.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>(null);
    }
    private void FiltreleriTemizle_Click(object sender, RoutedEventArgs e) => ViewModel.FiltreleriTemizle();
    // Uygulama içi yeni irsaliye.
    private void Yeni_Click(object sender, RoutedEventArgs e)
        => App.Services.GetRequiredService<Services.INavigationService>()
            .Navigate<IrsaliyeOlusturPage>(new Models.IrsaliyeOlusturArg(null));

    // Uygulamadan oluşturulan irsaliyeyi düzenleme ekranında açar.
    private void Duzenle_Click(object sender, RoutedEventArgs e)
    {
        // Only records with UygulamadanMi set can be edited; the Sira value identifies the record
        // on the edit page.
        var k = _seciliKayit; if (k == null || !k.UygulamadanMi) return;
        App.Services.GetRequiredService<Services.INavigationService>().Navigate<IrsaliyeOlusturPage>(new Models.IrsaliyeOlusturArg(k.Sira));
    }

    // İptal öncesi onay diyalogu.
    private async void Iptal_Click(object sender, RoutedEventArgs e)
    {
        var k = _seciliKayit; if (k == null || !k.UygulamadanMi) return;
        var dlg = new ContentDialog
        {
            Title = "İrsaliyeyi iptal et?",
            Content = "Bu irsaliye Mikro'da iptal edilecek. Bu işlem geri alınamaz.",
            PrimaryButtonText = "İptal Et",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        MineDor.Desktop.Controls.DiyalogStili.ButonDili(dlg, MineDor.Desktop.Controls.DiyalogRol.Yikici, MineDor.Desktop.Controls.DiyalogRol.Notr, MineDor.Desktop.Controls.DiyalogRol.Vazgec);
        // Because the default button is Close, pressing Enter dismisses the dialog without
        // cancelling the record.
        if (await dlg.ShowAsync() != ContentDialogResult.Primary) return;
        await ViewModel.IptalEtAsync(k);
        // StatusMessage takes priority; if both messages are null, no notification is shown.
        if (ViewModel.StatusMessage is { } mesaj) BildirimGoster("İptal edildi", mesaj, InfoBarSeverity.Success);
        else if (ViewModel.ErrorMessage is { } hata) BildirimGoster("İptal başarısız", hata, InfoBarSeverity.Error);
    }

    // Çift tık: uygulamadan oluşturulan kayıt → düzenleme ekranı, diğerleri → irsaliye detayı.
    private void Grid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (Grid.SelectedItem is not BekleyenIrsaliye kayit) return;
        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        if (kayit.UygulamadanMi) nav.Navigate<IrsaliyeOlusturPage>(new Models.IrsaliyeOlusturArg(kayit.Sira));
        else nav.Navigate<IrsaliyeDetayPage>(kayit);
    }

    // Seçili kayıt değişince satır aksiyonları ve overlay konumu güncellenir.
    private void Grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        _seciliKayit = Grid.SelectedItem as BekleyenIrsaliye;
        UygulamadanAksiyonlariGuncelle();
        KonumGuncelle();
    }

    private void UygulamadanAksiyonlariGuncelle()
    {
        // The buttons and separator appear only when the view model allows cancellation and the
        // selected record has UygulamadanMi set.
        var gorunur = ViewModel.IptalKullanilabilir && (_seciliKayit?.UygulamadanMi ?? false)
            ? Visibility.Visible : Visibility.Collapsed;
        DuzenleButon.Visibility = gorunur;
        IptalButon.Visibility = gorunur;
        UygulamadanAyrac.Visibility = gorunur;
    }

    private void Grid_LoadingRow(object sender, DataGridRowEventArgs e)
    {
        // Called on every row load because the vertical scroll bar may not exist yet at
        // Grid.Loaded; once it is attached, the call returns at once.
        ScrollBarBagla();
        if (e.Row.DataContext is { } ic) _satirHaritasi[ic] = e.Row;
        // The background is set to null explicitly for other records, so a row loaded for a
        // non-UygulamadanMi record does not keep a previous brush.
        e.Row.Background = e.Row.DataContext is BekleyenIrsaliye bi && bi.UygulamadanMi ? UygulamadanArkaplan() : null;
        // Positioning is deferred because the new row has no final layout position while
        // LoadingRow is running.
        if (ReferenceEquals(e.Row.DataContext, _seciliKayit)) KonumGuncelleGecikmeli();
    }

    // Uygulamadan oluşturulan satırların arka planı (ilk kullanımda uygulama kaynaklarından alınır).
    private Brush UygulamadanArkaplan()
        => _uygulamadanArkaplan ??= (Brush)Application.Current.Resources["LorrelinGreenSoft"];

    private void Grid_UnloadingRow(object sender, DataGridRowEventArgs e)
    {
        if (e.Row.DataContext is { } ic) _satirHaritasi.Remove(ic);
        // The row is already removed from the map at this point, so this call hides the overlay.
        if (ReferenceEquals(e.Row.DataContext, _seciliKayit)) KonumGuncelle();
    }

    // Seçili satırın yanına aksiyon overlay'ini konumlar; satır görünmüyorsa overlay gizlenir.
    private void KonumGuncelle()
    {
        if (_seciliKayit == null
            || !_satirHaritasi.TryGetValue(_seciliKayit, out var satir)
            || satir.ActualHeight <= 0 || Grid.ActualWidth <= 0)
        {
            SatirAksiyonOverlay.Visibility = Visibility.Collapsed;
            return;
        }
        // Y of the row's top edge in TabloAlani coordinates.
        var altY = satir.TransformToVisual(TabloAlani).TransformPoint(new Point(0, 0)).Y;
        var yukseklik = satir.ActualHeight;
        var baslikY = BaslikYuksekligi();
        // The overlay is hidden when the row's bottom is at or above the header's bottom (1 px
        // tolerance), or when its top is below the visible area. Example: header 36, row top 10,
        // height 26 → bottom 36 ≤ 37, so the overlay is hidden.
        if (altY + yukseklik <= baslikY + 1 || altY >= TabloAlani.ActualHeight)
        {
            SatirAksiyonOverlay.Visibility = Visibility.Collapsed;
            return;
        }
        const double marj = 8;
        var genislik = SatirAksiyonOverlay.ActualWidth;
        // Example: grid 800, area 900, overlay 120 → x = 808, maksX = 900 − 120 − 4 = 776, so x
        // becomes 776. While the overlay width is still 0, maksX equals x and no clipping happens.
        var x = Grid.ActualWidth + marj;                      // Tablonun hemen sağı
        var maksX = genislik > 0 ? TabloAlani.ActualWidth - genislik - 4 : x;
        if (x > maksX) x = Math.Max(0, maksX);                // Sağdan taşıyorsa alana sığacak şekilde kırp
        OverlayTransform.X = x;
        // Centers the overlay vertically on the row; this uses the set Height rather than the
        // measured one.
        OverlayTransform.Y = altY + (yukseklik - SatirAksiyonOverlay.Height) / 2;
        SatirAksiyonOverlay.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// The update is queued on the UI thread so it runs after the current event, once layout has
    /// caught up.
    /// </summary>
    private void KonumGuncelleGecikmeli()
        => DispatcherQueue.TryEnqueue(KonumGuncelle);

    // Dikey kaydırma çubuğu — kaydırma sonrası overlay konumu yeniden hesaplanır.
    private void ScrollBarBagla()
    {
        // The handler is attached only once. If no vertical bar is found, the field stays null and
        // the next call searches again.
        if (_dikeyScroll != null) return;
        _dikeyScroll = AraDescendant<ScrollBar>(Grid, b => b.Orientation == Orientation.Vertical);
        if (_dikeyScroll == null) return;
        // ValueChanged fires before the rows are laid out at their new positions, so the update is
        // deferred.
        _dikeyScroll.ValueChanged += (_, _) => KonumGuncelleGecikmeli();
    }

    // Sütun başlıklarının yüksekliği; bulunamazsa 36 px varsayılır.
    private double BaslikYuksekligi()
    {
        // Only a positive measurement is cached. The 36 px fallback is returned without caching,
        // so a later call can still measure the real height.
        if (_baslikYuk > 0) return _baslikYuk;
        var b = AraByTypeName(Grid, "DataGridColumnHeadersPresenter");
        if (b != null && b.ActualHeight > 0) _baslikYuk = b.ActualHeight;
        return _baslikYuk > 0 ? _baslikYuk : 36d;
    }

    /// <summary>
    /// Depth-first search that checks a child before its descendants and before later siblings, and
    /// returns the first match.
    /// </summary>
    private static T? AraDescendant<T>(DependencyObject root, Func<T, bool>? pred = null)
        where T : class
    {
        int adet = VisualTreeHelper.GetChildrenCount(root);
        for (int i = 0; i < adet; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            if (child is T typed && (pred == null || pred(typed))) return typed;
            if (AraDescendant<T>(child, pred) is { } alt) return alt;
        }
        return null;
    }

    // Tip adı string eşleşmesi — DataGridColumnHeadersPresenter gibi dahili tipler için
    // (internal sınıf, T ile kalıtım zincirinde olmadığından AraDescendant bulamaz).
    private static FrameworkElement? AraByTypeName(DependencyObject root, string typeName)
    {
        int adet = VisualTreeHelper.GetChildrenCount(root);
        for (int i = 0; i < adet; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            // Compares the short type name only, without the namespace.
            if (child is FrameworkElement fe && child.GetType().Name == typeName) return fe;
            if (AraByTypeName(child, typeName) is { } alt) return alt;
        }
        return null;
    }

    // ── Sağ tık / Boşluk → kalem önizlemesi ──────────────────────────────────
    private void Tablo_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // Walks up from the tapped element. Taps outside a row (header, empty space) give null,
        // and the event is left unhandled.
        var kayit = SatirKaydiBul(e.OriginalSource as DependencyObject);
        if (kayit == null) return;
        e.Handled = true;
        // The row is selected first so that _seciliKayit and the overlay follow the previewed
        // record.
        if (!ReferenceEquals(Grid.SelectedItem, kayit)) Grid.SelectedItem = kayit;
        OnizlemeAc(kayit, e.GetPosition(TabloAlani));
    }

    private void Tablo_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Only Space with a selection opens the preview; all other keys pass through untouched.
        if (e.Key != VirtualKey.Space || _seciliKayit == null) return;
        e.Handled = true;
        SeciliyiOnizle();
    }

    private void Onizle_Click(object sender, RoutedEventArgs e) => SeciliyiOnizle();

    private void OnizlemeyiKapat() => KalemOnizlemeFlyout.Hide();

    private static BekleyenIrsaliye? SatirKaydiBul(DependencyObject? kaynak)
    {
        // Climbs visual parents until a DataGridRow is found or the root is passed.
        while (kaynak != null && kaynak is not DataGridRow)
            kaynak = VisualTreeHelper.GetParent(kaynak);
        return (kaynak as DataGridRow)?.DataContext as BekleyenIrsaliye;
    }

    // Klavyeyle seçili kaydın önizlemesi: satır görünüyorsa hemen altında açılır.
    private void SeciliyiOnizle()
    {
        var kayit = _seciliKayit;
        if (kayit == null) return;
        // Fallback anchor when the row is not realized (for example, scrolled away): x = min(240,
        // half the width), y = middle of the area. With a width of 300, x is 150.
        var konum = new Point(Math.Min(240d, TabloAlani.ActualWidth / 2), TabloAlani.ActualHeight / 2);
        if (_satirHaritasi.TryGetValue(kayit, out var satir) && satir.ActualHeight > 0)
        {
            var midY = satir.TransformToVisual(TabloAlani).TransformPoint(new Point(0, 0)).Y;
            // Keeps x and moves y to the row's bottom edge.
            konum = new Point(konum.X, midY + satir.ActualHeight);
        }
        OnizlemeAc(kayit, konum);
    }

    // Kalem önizlemesi; daha önce yüklenen kaydın satırları önbellekten gösterilir.
    private async void OnizlemeAc(BekleyenIrsaliye kayit, Point konum)
    {
        // The counter is captured before any await. If another preview opens meanwhile, this
        // request's result is neither shown nor cached.
        var istek = ++_onizlemeIstek;
        // Falls back to CariKodu, then to a dash, when CariUnvan is blank.
        OnizlemeCari.Text = string.IsNullOrWhiteSpace(kayit.CariUnvan) ? kayit.CariKodu ?? "—" : kayit.CariUnvan;
        OnizlemeAlt.Text = $"{kayit.Id} · {kayit.Tarih}";
        OnizlemeToplam.Text = kayit.FormatlanmisGenelToplam;
        // Records with the same Seri and Sira pair share one cache entry.
        var anahtar = $"{kayit.Seri}|{kayit.Sira}";
        if (_kalemOnbellek.TryGetValue(anahtar, out var cache))
        {
            OnizlemeSonucGoster(cache);
            KalemOnizlemeFlyout.ShowAt(TabloAlani, new FlyoutShowOptions { Position = konum, Placement = FlyoutPlacementMode.Auto, ShowMode = FlyoutShowMode.Standard });
            return;   // Önbellekteki kalemler için sunucuya yeniden gidilmez.
        }
        // The loading state is set before the flyout opens, which clears the previous record's
        // list from view.
        OnizlemeDurumGoster(true);
        KalemOnizlemeFlyout.ShowAt(TabloAlani, new FlyoutShowOptions { Position = konum, Placement = FlyoutPlacementMode.Auto, ShowMode = FlyoutShowMode.Standard });
        try
        {
            var data = await App.Services.GetRequiredService<ICariService>().GetFaturaSatirlariAsync(null, kayit.Seri, kayit.Sira);
            if (istek != _onizlemeIstek) return;
            // Only successful responses are cached, including empty ones, so a failed load is
            // retried the next time the preview opens.
            _kalemOnbellek[anahtar] = data;
            OnizlemeSonucGoster(data);
        }
        catch (Exception ex) when (ApiHata.Kod(ex) == System.Net.HttpStatusCode.Forbidden)
        {
            if (istek == _onizlemeIstek) OnizlemeDurumGoster(false, "Bu irsaliyenin kalemlerini görme yetkiniz yok.");
        }
        catch (Exception ex)
        {
            if (istek == _onizlemeIstek) OnizlemeDurumGoster(false, "Satırlar yüklenemedi: " + HataBildir.Mesaj(ex, nameof(OnizlemeAc)));
        }
    }

    private void OnizlemeSonucGoster(FaturaSatirlar data)
    {
        if (data.Satirlar.Count == 0)
        {
            // An empty result shows a message instead of the list.
            OnizlemeListe.ItemsSource = null;
            OnizlemeOzet.Text = string.Empty;
            OnizlemeDurumGoster(false, "Bu irsaliyeye ait satır bulunamadı.");
        }
        else
        {
            OnizlemeListe.ItemsSource = data.Satirlar;
            // Amounts use tr-TR N2 format, so 1234.5 becomes "1.234,50".
            OnizlemeOzet.Text = $"{data.SatirSayisi} kalem · Net ₺{data.ToplamTutar.ToString("N2", TrCulture)} · KDV ₺{data.ToplamKdv.ToString("N2", TrCulture)}";
            OnizlemeDurumGoster(false);
        }
    }

    /// <summary>
    /// Three visible states: while loading, only the progress ring (plus the message if one is
    /// given); with a message, only the message; with neither, only the list.
    /// </summary>
    private void OnizlemeDurumGoster(bool yukleniyor, string? mesaj = null)
    {
        if (yukleniyor)
        {
            OnizlemeListe.ItemsSource = null;
            OnizlemeOzet.Text = string.Empty;
        }
        OnizlemeProgress.IsActive = yukleniyor;
        OnizlemeProgress.Visibility = yukleniyor ? Visibility.Visible : Visibility.Collapsed;
        OnizlemeDurum.Text = mesaj ?? string.Empty;
        OnizlemeDurum.Visibility = mesaj != null ? Visibility.Visible : Visibility.Collapsed;
        OnizlemeListe.Visibility = !yukleniyor && mesaj == null ? Visibility.Visible : Visibility.Collapsed;
    }

    // ── Panoya kopyala — seçili kaydın PDF'i (iade: talimat belgesi) panoya kopyalanır ──
    private async void Kopyala_Click(object sender, RoutedEventArgs e)
    {
        var kayit = _seciliKayit;
        if (kayit == null) return;
        // The button is disabled while the PDF is fetched and copied, and re-enabled in finally
        // even on failure. A sender that is not a Button is left untouched.
        if (sender is Button b) b.IsEnabled = false;
        try
        {
            await Services.PdfPano.PanoyaKopyalaAsync(await PdfBytesAlAsync(kayit), KagitKimligi(kayit).Dosya);
            BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.", InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex, nameof(Kopyala_Click)), InfoBarSeverity.Error);
        }
        finally { if (sender is Button b2) b2.IsEnabled = true; }
    }

    // ── Yazdır: seçili kaydın PDF'i varsayılan yazıcıya 2 kopya gönderilir ──
    private async void Yazdir_Click(object sender, RoutedEventArgs e)
    {
        var kayit = _seciliKayit;
        // _yazdirMesgul blocks a second print while one is running, whatever control starts it.
        if (kayit == null || _yazdirMesgul) return;
        var btn = sender as Button;
        _yazdirMesgul = true;
        if (btn != null) btn.IsEnabled = false;
        try
        {
            var data = await PdfBytesAlAsync(kayit);
            BildirimGoster("Yazdırılıyor…", $"İrsaliye {kayit.Id} varsayılan yazıcıya gönderiliyor (2 kopya).", InfoBarSeverity.Informational);
            // Sends 2 copies; the returned flag decides whether a success or an error notification
            // follows.
            var basarili = await Services.PdfYazdir.YazdirAsync(PrintWebView, data, 2, true);
            BildirimGoster(basarili ? "Yazdırıldı" : "Yazdırılamadı", basarili ? $"İrsaliye {kayit.Id} varsayılan yazıcıya gönderildi (2 kopya)." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.", basarili ? InfoBarSeverity.Success : InfoBarSeverity.Error);
        }
        catch (IrsaliyeHazirDegilException ex)
        {
            BildirimGoster("İrsaliye hazır değil", HataBildir.Mesaj(ex, nameof(Yazdir_Click)), InfoBarSeverity.Warning);
        }
        catch (Exception ex)
        {
            BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex, nameof(Yazdir_Click)), InfoBarSeverity.Error);
        }
        finally
        {
            _yazdirMesgul = false;
            if (btn != null) btn.IsEnabled = true;
        }
    }

    // ── Seçili kaydın PDF'ini PdfViewerPage'de aç; iadede irsaliye yerine talimat üretilir ──
    private async void Pdf_Click(object sender, RoutedEventArgs e)
    {
        var kayit = _seciliKayit;
        if (kayit == null) return;
        if (sender is Button b) b.IsEnabled = false;
        try
        {
            // The PDF is fetched before navigating, so a failure keeps the user on this page with
            // a notification.
            var data = await PdfBytesAlAsync(kayit);
            var k = KagitKimligi(kayit);
            var vArg = new Models.PdfViewArg(k.Baslik, data, k.Dosya);
            App.Services.GetRequiredService<Services.INavigationService>().Navigate<PdfViewerPage>(vArg);
        }
        catch (IrsaliyeHazirDegilException ex)
        {
            BildirimGoster("İrsaliye hazır değil", HataBildir.Mesaj(ex, nameof(Pdf_Click)), InfoBarSeverity.Warning);
        }
        catch (Exception ex)
        {
            BildirimGoster("PDF alınamadı", HataBildir.Mesaj(ex, nameof(Pdf_Click)), InfoBarSeverity.Error);
        }
        finally { if (sender is Button b2) b2.IsEnabled = true; }
    }

    // ── Ortak yardımcılar ────────────────────────────────────────────────────

    private static async Task<byte[]> PdfBytesAlAsync(BekleyenIrsaliye kayit)
    {
        var svc = App.Services.GetRequiredService<IIrsaliyePdfService>();
        // Return records get an instruction PDF keyed by CariKodu (empty string when null) and
        // SrmrkKodu; all others are keyed by Seri and Sira.
        return kayit.IadeMi
            ? await svc.GetIadeTalimatPdfAsync(kayit.CariKodu ?? string.Empty, kayit.SrmrkKodu)
            : await svc.GetIrsaliyePdfAsync(kayit.Seri, kayit.Sira);
    }

    /// <summary>
    /// Example: a non-return record with Id "A-12" → ("İrsaliye A-12", "Irsaliye-A-12.pdf"). For a
    /// return with CariKodu "120.01", the file name is "IadeBildirimi-120-01.pdf", and the title
    /// prefers CariUnvan.
    /// </summary>
    private static (string Baslik, string Dosya) KagitKimligi(BekleyenIrsaliye kayit)
        => kayit.IadeMi
            ? ("İade Bildirimi " + (kayit.CariUnvan ?? kayit.CariKodu ?? kayit.Id),
               "IadeBildirimi-" + (kayit.CariKodu ?? kayit.Id).Replace('.', '-') + ".pdf")
            : ("İrsaliye " + kayit.Id,
               "Irsaliye-" + kayit.Id + ".pdf");

    // Bildirim çubuğunu 4 saniyeliğine gösterir.
    private void BildirimGoster(string baslik, string mesaj, InfoBarSeverity severity)
    {
        // The previous timer is stopped so it cannot close the new message early; each call
        // creates a fresh timer.
        _bildirimTimer?.Stop();
        BildirimBar.Severity = severity;
        BildirimBar.Title = baslik;
        BildirimBar.Message = mesaj;
        BildirimBar.IsOpen = true;
        _bildirimTimer = DispatcherQueue.CreateTimer();
        _bildirimTimer.Interval = TimeSpan.FromSeconds(4);
        _bildirimTimer.IsRepeating = false;
        // The one-shot tick closes the bar and stops the timer that raised it.
        _bildirimTimer.Tick += (s, _) => { BildirimBar.IsOpen = false; s.Stop(); };
        _bildirimTimer.Start();
    }
}
