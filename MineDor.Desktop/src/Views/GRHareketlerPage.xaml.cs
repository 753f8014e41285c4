/*
 * Shows one current account's movements for a single responsibility center and drives every action
 * on that page. OnNavigatedTo passes the GRHareketArg values to the view model, and Page_Loaded
 * runs its LoadCommand. Selecting a row sets `_seciliKayit`, which drives the row action overlay
 * and the row copy, print and PDF handlers; a selection can also start a detail load that a newer
 * selection cancels. The statement handlers (Kopyala, Yazdir, Pdf, Excel) first pass
 * EkstreHazirMi, then read `_detayli` and report through BildirimGoster, which uses one shared
 * timer to close the info bar. OnNavigatedFrom stops loading, enrichment, the timer and any detail
 * load.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// GR / Cari hareketler sayfası — bir cari hesabın sorumluluk merkezi
/// bazındaki hareketleri: bakiye özeti, rozetler, satır detayları, belge
/// işlemleri ve ekstre çıktıları (Kopyala / Yazdır / PDF / Excel).
/// </summary>
public sealed partial class GRHareketlerPage : Page
{
    /// <summary>
    /// Resolved from the app's service container when the page is constructed, so the XAML bindings
    /// and every handler use this same instance.
    /// </summary>
    public GRHareketlerViewModel ViewModel { get; } = App.Services.GetRequiredService<GRHareketlerViewModel>();
    /// <summary>
    /// Token source for the row detail load in flight; a new load replaces it, and navigating away
    /// cancels it, disposes it and sets it to null.
    /// </summary>
    private CancellationTokenSource? _detayCts;
    /// <summary>
    /// Set while either print handler runs; SatirYazdir_Click and Yazdir_Click both return early
    /// while it is true, so only one print job runs at a time.
    /// </summary>
    private bool _yazdirMesgul;
    /// <summary>
    /// Mirrors the detail checkbox; the statement handlers read it when clicked, so a change
    /// affects only the next output.
    /// </summary>
    private bool _detayli;
    /// <summary>
    /// One timer shared by every notification; BildirimGoster stops the previous timer so it cannot
    /// close a newer message early.
    /// </summary>
    private DispatcherQueueTimer? _bildirimTimer;
    private readonly DataGridSatirAksiyonOverlay _aksiyonOverlay;
    /// <summary>
    /// Holds the selected row only when it has a document PDF and is not a purchase invoice;
    /// otherwise it is null, and the row copy, print and PDF handlers do nothing.
    /// </summary>
    private HareketRowViewModel? _seciliKayit;

    public GRHareketlerPage()
    {
        InitializeComponent();
        // Created after InitializeComponent because it needs the grid and the named XAML elements,
        // which exist only after that call.
        _aksiyonOverlay = new DataGridSatirAksiyonOverlay(
            HareketGrid, TabloAlani, SatirAksiyonOverlay, OverlayTransform);
        // Registered with handledEventsToo so the right tap reaches HareketGrid_RightTapped even
        // if an element inside the grid has already marked it handled.
        HareketGrid.AddHandler(
            UIElement.RightTappedEvent,
            new RightTappedEventHandler(HareketGrid_RightTapped),
            handledEventsToo: true);
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Only a GRHareketArg parameter initializes the view model; any other parameter leaves its
        // state as it was.
        if (e.Parameter is GRHareketArg arg)
            ViewModel.Initialize(arg.CariKod, arg.SrmrkKodu, arg.Baslik, arg.FirmaUnvan, arg.SrmrkBakiye);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The load runs only when the command allows it; afterwards a non-empty list is scrolled
        // so its last row is visible.
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
        if (ViewModel.HareketRows.Count > 0)
            KaydirGorunume(ViewModel.HareketRows[^1]);
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Cancels the list load, the enrichment and the notification timer, then cancels and
        // disposes the detail token; clearing the field lets a later selection start a fresh
        // source.
        ViewModel.LoadCommand.Cancel();
        ViewModel.DurdurCinsiZenginlestir();
        _bildirimTimer?.Stop();
        _detayCts?.Cancel();
        _detayCts?.Dispose();
        _detayCts = null;
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // GoBack returns false when there is no back entry; the page then opens HomePage and
        // clears the stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    // Toplam şeridi her zaman DataGrid'in toplam genişliğinde kalacak.
    private void HareketGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        => ToplamSeridi.Width = e.NewSize.Width;

    /// <summary>
    /// Fatura çift tıklama — fatura belgesini kalemleriyle açar
    /// (<c>FaturaKalemleriPage</c>). Yalnız fatura GUID'i olan ve
    /// evrak tipi 0 veya 63 olan satırlarda çalışır.
    /// </summary>
    private void HareketGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (HareketGrid.SelectedItem is not HareketRowViewModel item)
            return;
        var h = item.Hareket;
        if (string.IsNullOrEmpty(h.FaturaGuid))
            return;
        if (h.EvrakTip is not (0 or 63))
            return;
        // Fields the movement does not supply are passed as null or 0, Meblag is the only amount
        // carried over, and a null Seri becomes an empty string.
        var fatura = new Core.Models.Fatura(h.FaturaGuid, null, h.Seri ?? string.Empty, h.Sira, h.FormatlanmisTarih,
            h.EvrakTip, h.EvrakTipAciklama, h.BelgeNo, h.Aciklama, 0, 0, 0, h.Meblag, 0, h.Taslak);
        App.Services.GetRequiredService<INavigationService>()
            .Navigate<FaturaKalemleriPage>(fatura);
    }

    /// <summary>Satır üzerinde sağ tık — satır taşınabilir veya KDV
    /// indirimine uygunsa önce satırı seçer, sonra belge menüsünü
    /// yalnız uygun öğeleri göstererek açar.</summary>
    private void HareketGrid_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // The row is found from the tapped element, not from SelectedItem, because the
        // right-tapped row can differ from the current selection.
        var item = SatirBul(e.OriginalSource as DependencyObject);
        if (item is null)
            return;
        var tasinabilir = BelgeCariTasimaDialog.TasinabilirMi(item);
        var indirim = KdvIndirimiDialog.Uygun(item);
        // When neither action applies, the event stays unhandled and no menu opens.
        if (!tasinabilir && !indirim)
            return;
        e.Handled = true;
        // The row is selected first because KdvIndirimi_Click and CariDegistir_Click read
        // SelectedItem, so they act on the right-tapped row.
        if (!ReferenceEquals(HareketGrid.SelectedItem, item))
            HareketGrid.SelectedItem = item;
        if (Resources["BelgeMenu"] is MenuFlyout menu)
        {
            foreach (var oge in menu.Items.OfType<MenuFlyoutItem>())
            {
                // An item tagged "KdvIndirimi" follows the discount check; every other menu item
                // follows the move check.
                var goster = (oge.Tag as string) == "KdvIndirimi" ? indirim : tasinabilir;
                oge.Visibility = goster ? Visibility.Visible : Visibility.Collapsed;
            }
            // Opens the menu at the tap position, measured relative to the grid.
            menu.ShowAt(HareketGrid, new FlyoutShowOptions { Position = e.GetPosition(HareketGrid) });
        }
    }

    /// <summary>Seçili satıra KDV indirimi uygular.</summary>
    private async void KdvIndirimi_Click(object sender, RoutedEventArgs e)
    {
        if (HareketGrid.SelectedItem is not HareketRowViewModel item)
            return;
        // A null result ends the handler with no notification; the list reloads only when the
        // result reports Tasindi.
        var bildirim = await KdvIndirimiDialog.AkisAsync(XamlRoot, item);
        if (bildirim is null)
            return;
        BildirimGoster(bildirim.Baslik, bildirim.Mesaj, bildirim.Severity);
        if (bildirim.Tasindi)
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    /// <summary>Olayın kaynağından görsel ağaçta yukarı çıkarak ait olduğu
    /// DataGrid satırının kaydını bulur.</summary>
    private static HareketRowViewModel? SatirBul(DependencyObject? kaynak)
    {
        // Climbs parents until a DataGridRow or the root is reached; a source outside any row
        // yields null, and the right-tap handler then does nothing.
        while (kaynak is not null && kaynak is not DataGridRow)
            kaynak = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(kaynak);
        return (kaynak as DataGridRow)?.DataContext as HareketRowViewModel;
    }

    /// <summary>Seçili belgeyi başka bir cariye taşır.</summary>
    private async void CariDegistir_Click(object sender, RoutedEventArgs e)
    {
        if (HareketGrid.SelectedItem is not HareketRowViewModel item)
            return;
        // Without a displayed current account code the move dialog is never opened.
        var cariKod = ViewModel.CariKodGosterim;
        if (string.IsNullOrEmpty(cariKod))
            return;
        var bildirim = await BelgeCariTasimaDialog.AkisAsync(
            XamlRoot, item, cariKod, ViewModel.FirmaAdi);
        if (bildirim is null)
            return;
        BildirimGoster(bildirim.Baslik, bildirim.Mesaj, bildirim.Severity);
        if (bildirim.Tasindi)
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    /// <summary>
    /// Seçim değişince satır aksiyonlarını günceller; detay destekleyen
    /// satırın detaylarını (gerekirse, iptal edilebilir biçimde) yükler ve
    /// satırı görünür alana kaydırır.
    /// </summary>
    private async void HareketGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only rows that have a document PDF and are not purchase invoices get the action overlay;
        // any other selection clears it.
        _seciliKayit = HareketGrid.SelectedItem is HareketRowViewModel r && r.BelgePdfVar && !r.IsAlisFatura
            ? r : null;
        _aksiyonOverlay?.SecimiAyarla(_seciliKayit);
        // Rows without detail support stop here and are not scrolled into view.
        if (HareketGrid.SelectedItem is not HareketRowViewModel row || !row.IsDetayDestekli)
            return;

        // An already loaded or currently loading row is not fetched again; it is only scrolled.
        if (!row.IsDetayLoaded && !row.IsLoadingDetay)
        {
            // Cancelling the previous source makes an earlier handler still awaiting its load
            // return without scrolling, so only the latest selection moves the grid.
            _detayCts?.Cancel();
            _detayCts?.Dispose();
            _detayCts = new CancellationTokenSource();
            var ct = _detayCts.Token;
            try
            {
                await ViewModel.LoadDetayAsync(row, ct);
            }
            catch when (ct.IsCancellationRequested)
            {
                // Only failures that occur after this token was cancelled are swallowed; any other
                // exception leaves the async void handler.
                return;
            }
        }

        // Scrolling runs after the detail load because the row's size may have changed, and
        // KaydirGorunume measures the layout first.
        KaydirGorunume(row);
    }

    private void KaydirGorunume(HareketRowViewModel row)
    {
        // maks. kaydırma hesabı yeni boyutla yapılsın …
        HareketGrid.UpdateLayout();
        // … sonra satır görünür alana gelsin.
        HareketGrid.ScrollIntoView(row, null);
    }

    // -- Makbuz PDF satırı -------------------------------------------
    // Tahsilat/ödeme satırının makbuz PDF'ini üretip görüntüleyicide açar.
    private async void MakbuzPdf_Click(object sender, RoutedEventArgs e)
    {
        // The button carries its row in Tag; a sender without a row-typed Tag is ignored.
        if (sender is not FrameworkElement fe || fe.Tag is not HareketRowViewModel row)
            return;
        var h = row.Hareket;
        try
        {
            // Makbuz bytes come from the view model; the viewer title joins the statement title
            // with the row's makbuz heading.
            var bytes = await ViewModel.GetMakbuzPdfAsync(h.EvrakTip, h.Sira, h.Seri);
            var arg = new PdfViewArg(
                $"{ViewModel.EkstreUnvan} — {row.MakbuzBaslik}",
                bytes,
                Core.Util.Makbuz.PdfAdi(h.EvrakTip, h.Seri, h.Sira));
            App.Services.GetRequiredService<INavigationService>()
               .Navigate<PdfViewerPage>(arg);
        }
        catch (Exception ex)
        {
            // Any failure in fetching or navigating becomes an error notification instead of
            // leaving the handler.
            BildirimGoster("Makbuz PDF alınamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
    }

    // Satırın belge PDF'i: fatura satırı için fatura PDF'i, diğerleri
    // (tahsilat/ödeme) için makbuz PDF'i.
    private Task<byte[]> SatirPdfBytesAlAsync(HareketRowViewModel row)
    {
        var h = row.Hareket;
        // A row marked as an invoice but lacking FaturaGuid also takes the makbuz path; for
        // example, IsFatura true with an empty GUID calls GetMakbuzPdfAsync.
        if (row.IsFatura && !string.IsNullOrEmpty(h.FaturaGuid))
            return App.Services.GetRequiredService<Core.Abstractions.ICariService>()
                      .GetFaturaPdfAsync(h.FaturaGuid);
        return ViewModel.GetMakbuzPdfAsync(h.EvrakTip, h.Sira, h.Seri);
    }

    // Belge adı: fatura → satırın EvrakTipAciklama'sı ya da "Fatura";
    // diğerleri → makbuz başlığı.
    private static string SatirBelgeAd(HareketRowViewModel row)
    {
        if (!row.IsFatura)
            return row.MakbuzBaslik;
        // An empty or whitespace-only description falls back to "Fatura".
        if (!string.IsNullOrWhiteSpace(row.Hareket.EvrakTipAciklama))
            return row.Hareket.EvrakTipAciklama!;
        return "Fatura";
    }

    private static string SatirDosyaAdi(HareketRowViewModel row)
    {
        var h = row.Hareket;
        // Invoice names come from "Fatura" plus the series and sequence text; every other row uses
        // the makbuz file name.
        return row.IsFatura
            ? Core.Util.PdfDosyaAdi.Pdf("Fatura", Core.Util.PdfDosyaAdi.SeriSira(h.Seri, h.Sira))
            : Core.Util.Makbuz.PdfAdi(h.EvrakTip, h.Seri, h.Sira);
    }

    // Seçili satırın belge PDF'ini panoya kopyalar.
    private async void SatirKopyala_Click(object sender, RoutedEventArgs e)
    {
        // With no qualifying selected row, the copy button does nothing.
        if (_seciliKayit is not { } row)
            return;
        // The button stays disabled while the PDF is fetched and copied; finally re-enables it
        // even after an error.
        if (sender is Button b)
            b.IsEnabled = false;
        try
        {
            var bytes = await SatirPdfBytesAlAsync(row);
            await PdfPano.PanoyaKopyalaAsync(bytes, SatirDosyaAdi(row));
            BildirimGoster("Panoya kopyalandı",
                "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.",
                InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            if (sender is Button b2)
                b2.IsEnabled = true;
        }
    }

    // Seçili satırın belge PDF'ini gizli WebView üzerinden varsayılan
    // yazıcıya sessizce gönderir. `_yazdirMesgul` + buton disable çift
    // tıklamayı engeller.
    private async void SatirYazdir_Click(object sender, RoutedEventArgs e)
    {
        if (_seciliKayit is not { } row)
            return;
        // Returns while either print handler is busy, so a second click cannot queue another
        // print.
        if (_yazdirMesgul)
            return;
        var btn = sender as Button;
        _yazdirMesgul = true;
        if (btn != null)
            btn.IsEnabled = false;
        try
        {
            var bytes = await SatirPdfBytesAlAsync(row);
            // The informational notice appears only after the bytes arrive, and the result notice
            // then replaces it.
            BildirimGoster("Yazdırılıyor…", $"{SatirBelgeAd(row)} varsayılan yazıcıya gönderiliyor.", InfoBarSeverity.Informational);
            // Prints one copy through the hidden PrintWebView; a false result shows an error
            // notice without any exception.
            var ok = await PdfYazdir.YazdirAsync(PrintWebView, bytes, kopyaSayisi: 1);
            BildirimGoster(ok ? "Yazdırıldı" : "Yazdırılamadı",
                ok ? $"{SatirBelgeAd(row)} varsayılan yazıcıya gönderildi." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.",
                ok ? InfoBarSeverity.Success : InfoBarSeverity.Error);
        }
        catch (Exception ex)
        {
            BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            _yazdirMesgul = false;
            if (btn != null)
                btn.IsEnabled = true;
        }
    }

    // Seçili satırın belge PDF'ini görüntüleyicide açar.
    private async void SatirPdf_Click(object sender, RoutedEventArgs e)
    {
        if (_seciliKayit is not { } row)
            return;
        var btn = sender as Button;
        if (btn != null)
            btn.IsEnabled = false;
        try
        {
            var bytes = await SatirPdfBytesAlAsync(row);
            var arg = new PdfViewArg(
                $"{ViewModel.EkstreUnvan} — {SatirBelgeAd(row)}",
                bytes,
                SatirDosyaAdi(row));
            App.Services.GetRequiredService<INavigationService>()
               .Navigate<PdfViewerPage>(arg);
        }
        catch (Exception ex)
        {
            BildirimGoster("PDF alınamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            if (btn != null)
                btn.IsEnabled = true;
        }
    }

    /// <summary>
    /// Uses the selected starting year, or the default statement year when no start is selected.
    /// </summary>
    private int SeciliYil => ViewModel.SeciliBaslangic?.Yil ?? HareketFoyViewModelBase.EkstreVarsayilanYili;

    /// <summary>Seçili yılın ekstre PDF baytlarını üretir. Özet ekstre
    /// doğrudan üretilir; detaylı ekstre önce detay kalemlerini yükler.
    /// İptal aynen iletilir, diğer hatalar detaylı ekstre hatası olarak
    /// sarmalanır.</summary>
    private async Task<byte[]> EkstreBytesAlAsync(int yil, bool detayli,
        System.Threading.CancellationToken ct = default)
    {
        // The account and its movements are gathered on the UI thread before Task.Run, so PDF
        // building on the thread pool does not touch page state.
        var cari = ViewModel.SentetikCari();
        var hareketler = ViewModel.EkstreHareketleri();
        var pdfSvc = App.Services.GetRequiredService<IPdfReportService>();
        if (!detayli)
        {
            // The token given to Task.Run only stops the work from starting if it is already
            // cancelled; it does not interrupt a build in progress.
            return await Task.Run(() => pdfSvc.BuildCariEkstre(cari, hareketler, yil),
                ct);
        }
        try
        {
            var kalemler = await ViewModel.GetDetayliEkstreKalemleriAsync(yil, ct);
            // Checked again after the detail fetch so no PDF is built for a request cancelled
            // meanwhile.
            ct.ThrowIfCancellationRequested();
            return await Task.Run(
                () => pdfSvc.BuildCariEkstre(cari, hareketler, yil, kalemler),
                ct);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown unchanged so callers can tell it apart; every other failure
            // is wrapped as a detailed statement error.
            throw;
        }
        catch (Exception ex)
        {
            throw DetayliEkstreHatasi.Sarmala(ex);
        }
    }

    /// <summary>Detaylı seçimini saklar; bir sonraki ekstre eyleminde
    /// kullanılır.</summary>
    private void Detayli_Click(object sender, RoutedEventArgs e)
    {
        // IsChecked is nullable; only true enables detailed output, so the indeterminate state
        // counts as summary.
        if (sender is CheckBox cb)
            _detayli = cb.IsChecked == true;
    }

    /// <summary>Ekstre çıktı eylemlerinin ortak ön koşulu: liste yüklenmiş
    /// ve en az bir hareket varsa true; aksi halde kullanıcıya bildirim
    /// gösterir.</summary>
    private bool EkstreHazirMi()
    {
        // The loading check comes first, so a list in progress is reported as loading rather than
        // as empty.
        if (ViewModel.IsLoadingHareketler)
        {
            BildirimGoster("Hareketler yükleniyor", "Liste yüklendikten sonra ekstre alabilirsiniz.",
                InfoBarSeverity.Informational);
            return false;
        }
        // An empty movement list stops every statement output with an informational notice.
        if (ViewModel.Hareketler.Count == 0)
        {
            BildirimGoster("Hareket bulunamadı", "Bu sorumluluk merkezinde ekstre oluşturulacak hareket yok.",
                InfoBarSeverity.Informational);
            return false;
        }
        return true;
    }

    private async void Kopyala_Click(object sender, RoutedEventArgs e)
    {
        if (!EkstreHazirMi())
            return;
        if (sender is Button b)
            b.IsEnabled = false;
        try
        {
            // The preparation notice appears only for detailed output, since only that path
            // fetches detail lines first.
            if (_detayli) BildirimGoster("Hazırlanıyor…", $"{ViewModel.FirmaAdi} detaylı ekstresi oluşturuluyor.",
                InfoBarSeverity.Informational);
            var bytes = await EkstreBytesAlAsync(SeciliYil, _detayli);
            // The clipboard file name is built from the view model's EkstreDosyaKod.
            await PdfPano.PanoyaKopyalaAsync(bytes, $"GR-Ekstre-{ViewModel.EkstreDosyaKod}.pdf");
            BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.",
                InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            if (sender is Button b2)
                b2.IsEnabled = true;
        }
    }

    private async void Yazdir_Click(object sender, RoutedEventArgs e)
    {
        if (!EkstreHazirMi())
            return;
        if (_yazdirMesgul)
            return;
        // Shares `_yazdirMesgul` with the row print handler, so a statement print and a row print
        // never overlap.
        var btn = sender as Button;
        _yazdirMesgul = true;
        if (btn != null)
            btn.IsEnabled = false;
        try
        {
            var bytes = await EkstreBytesAlAsync(SeciliYil, _detayli);
            BildirimGoster("Yazdırılıyor…", $"{ViewModel.FirmaAdi} ekstresi varsayılan yazıcıya gönderiliyor.", InfoBarSeverity.Informational);
            var ok = await PdfYazdir.YazdirAsync(PrintWebView, bytes, kopyaSayisi: 1);
            BildirimGoster(ok ? "Yazdırıldı" : "Yazdırılamadı",
                ok ? $"{ViewModel.FirmaAdi} ekstresi varsayılan yazıcıya gönderildi." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.",
                ok ? InfoBarSeverity.Success : InfoBarSeverity.Error);
        }
        catch (Exception ex)
        {
            BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            _yazdirMesgul = false;
            if (btn != null)
                btn.IsEnabled = true;
        }
    }

    private async void Pdf_Click(object sender, RoutedEventArgs e)
    {
        if (!EkstreHazirMi())
            return;

        if (sender is Button b)
            b.IsEnabled = false;
        try
        {
            if (_detayli) BildirimGoster("Hazırlanıyor…", $"{ViewModel.FirmaAdi} detaylı ekstresi oluşturuluyor.",
                InfoBarSeverity.Informational);
            var cari = ViewModel.SentetikCari();
            var hareketler = ViewModel.EkstreHareketleri();
            var pdfSvc = App.Services.GetRequiredService<IPdfReportService>();
            int seciliYil = SeciliYil;
            // Synchronous summary generator for any year; it captures the same account and
            // movement snapshot.
            Func<int, byte[]> uretici = yil => pdfSvc.BuildCariEkstre(cari, hareketler, yil);
            // Async generator for both modes; like EkstreBytesAlAsync, it fetches detail lines for
            // detailed output before building.
            Func<int, bool, System.Threading.CancellationToken, Task<byte[]>> asyncUretici =
                async (yil, detayli, ct) =>
                {
                    if (!detayli)
                        return await Task.Run(() => pdfSvc.BuildCariEkstre(cari, hareketler, yil), ct);
                    try
                    {
                        var kalemler = await ViewModel.GetDetayliEkstreKalemleriAsync(yil, ct);
                        ct.ThrowIfCancellationRequested();
                        return await Task.Run(
                            () => pdfSvc.BuildCariEkstre(cari, hareketler, yil, kalemler), ct);
                    }
                    catch when (ct.IsCancellationRequested)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw DetayliEkstreHatasi.Sarmala(ex);
                    }
                };
            // The first render uses the async generator with no token for detailed output, and the
            // summary generator on the thread pool otherwise.
            var bytes = _detayli
                ? await asyncUretici(seciliYil, true, System.Threading.CancellationToken.None)
                : await Task.Run(() => uretici(seciliYil));
            // The viewer receives the first bytes, the file name, the year list, the selected
            // year, both generators and the current detail flag.
            var arg = new PdfViewArg(
                $"{ViewModel.FirmaAdi} — Ekstre",
                bytes,
                $"GR-Ekstre-{ViewModel.EkstreDosyaKod}.pdf",
                ViewModel.EkstreYillari,
                seciliYil,
                uretici,
                false,
                asyncUretici,
                true,
                _detayli,
                true);
            App.Services.GetRequiredService<INavigationService>()
               .Navigate<PdfViewerPage>(arg);
        }
        catch (Exception ex)
        {
            BildirimGoster("PDF üretilemedi", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            if (sender is Button b2)
                b2.IsEnabled = true;
        }
    }

    private async void Excel_Click(object sender, RoutedEventArgs e)
    {
        if (!EkstreHazirMi())
            return;

        if (sender is Button b)
            b.IsEnabled = false;
        try
        {
            if (_detayli) BildirimGoster("Hazırlanıyor…", $"{ViewModel.FirmaAdi} detaylı ekstresi oluşturuluyor.",
                InfoBarSeverity.Informational);
            var cari = ViewModel.SentetikCari();
            var hareketler = ViewModel.EkstreHareketleri();
            int seciliYil = SeciliYil;
            byte[] bytes;
            if (_detayli)
            {
                // Detail lines are fetched without a token; any fetch failure is wrapped before it
                // reaches the outer catch.
                Core.Models.DetayliEkstreKalemleri kalemler;
                try
                {
                    kalemler = await ViewModel.GetDetayliEkstreKalemleriAsync(seciliYil);
                }
                catch (Exception ex)
                {
                    throw Services.DetayliEkstreHatasi.Sarmala(ex);
                }
                // The workbook is built on the thread pool from the snapshot taken above, with or
                // without detail lines.
                bytes = await Task.Run(() => Core.Util.CariEkstreExcel.Uret(
                    cari, hareketler, seciliYil, kalemler));
            }
            else
            {
                bytes = await Task.Run(() => Core.Util.CariEkstreExcel.Uret(
                    cari, hareketler, seciliYil));
            }
            // Saves and opens the file; a null path shows no notification, and a returned path is
            // shown as the success message.
            var yol = await ExcelKaydet.KaydetVeAcAsync(bytes,
                Core.Util.CariEkstreExcel.DosyaAdi(ViewModel.EkstreUnvan, seciliYil, _detayli, "GR Ekstre"));
            if (yol != null)
                BildirimGoster("Excel kaydedildi", yol, InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Excel üretilemedi", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            if (sender is Button b2)
                b2.IsEnabled = true;
        }
    }

    private void BildirimGoster(string? baslik, string mesaj, InfoBarSeverity severity)
    {
        // Stopping the previous timer first matters: if message A shows at 0 s and message B at 3
        // s, A's timer is stopped and the bar closes at 7 s, not 4 s.
        _bildirimTimer?.Stop();
        BildirimBar.Severity = severity;
        BildirimBar.Title = baslik;
        BildirimBar.Message = mesaj;
        BildirimBar.IsOpen = true;

        // A new one-shot timer is made for each call; its Tick closes the bar and stops the timer
        // that raised it.
        _bildirimTimer = DispatcherQueue.CreateTimer();
        _bildirimTimer.Interval = TimeSpan.FromSeconds(4);
        _bildirimTimer.IsRepeating = false;
        _bildirimTimer.Tick += (s, _) =>
        {
            BildirimBar.IsOpen = false;
            s.Stop();
        };
        _bildirimTimer.Start();
    }

    /// <summary>
    /// XAML'daki bakiye durumu etiketinin metni.
    /// </summary>
    public string DurumAciklamaText(Core.Models.BakiyeDurumu durum) => durum switch
    {
        Core.Models.BakiyeDurumu.Borclu => "Borçlu",
        Core.Models.BakiyeDurumu.Alacakli => "Alacaklı",
        _ => "Bakiye Yok",
    };
}
