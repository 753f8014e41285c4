/*
 * Shows a list of quotes and lets the user act on them. All list data and commands come from a
 * TeklifListeViewModel resolved from the service container. The constructor attaches a single
 * row-action overlay, hands the ViewModel a confirmation-dialog callback and aligns the date bar.
 * OnNavigatedTo only records whether the page is embedded, and Page_Loaded does the loading.
 * Selecting exactly one row feeds the overlay, whose copy, print and PDF actions each regenerate
 * the PDF through PdfBytesAlAsync. Results are reported in a notification bar that closes itself.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;

namespace MineDor.Desktop.Views
{
    /// <summary>Teklif listesi — navigasyon görünümü, tüm veri <see cref="TeklifListeViewModel"/> üzerinden.</summary>
    public sealed partial class TeklifListePage : Page
    {
        /// <summary>
        /// Resolved once when the page instance is built, so every binding and handler on this page
        /// works against the same ViewModel.
        /// </summary>
        public TeklifListeViewModel ViewModel { get; } = App.Services.GetRequiredService<TeklifListeViewModel>();

        // Teklifler ekranı ana ekranda gömülü açılıyken bu arg set edilir; bağımsız sayfada null kalır.
        private TeklifEkraniGomuluArg? _gomulu;

        private DataGridSatirAksiyonOverlay? _aksiyonOverlay;
        /// <summary>
        /// Holds the quote only when exactly one row is selected, and null otherwise; every row
        /// action returns early on null.
        /// </summary>
        private Teklif? _seciliKayit;
        /// <summary>
        /// Set while a print is running so a second Yazdir_Click is ignored until the finally block
        /// clears it.
        /// </summary>
        private bool _yazdirMesgul;
        /// <summary>
        /// Keeps the current auto-hide timer so a newer notification can stop it before it closes
        /// the bar early.
        /// </summary>
        private DispatcherQueueTimer? _bildirimTimer;
        /// <summary>
        /// Stays false until the first Page_Loaded; until then TarihBar selection events are
        /// reverted to the ViewModel value instead of being written into it.
        /// </summary>
        private bool _tarihBarHazir;

        // Satır butonları her satırdaki hücre içi butonlar değil, DataGrid'in üstüne bir kez yerleştirilen
        // DataGridSatirAksiyonOverlay'de tutuluyor.
        public TeklifListePage()
        {
            InitializeComponent();
            _aksiyonOverlay = new DataGridSatirAksiyonOverlay(Grid, TabloAlani, SatirAksiyonOverlay, OverlayTransform);
            // The ViewModel asks for user confirmation through this delegate, which shows the
            // dialog on this page.
            ViewModel.OnayIsteyici = OnayIsteAsync;
            TarihBarHizala();
        }

        // TarihBar seçimini ViewModel.TarihFiltresi ile hizalar.
        private void TarihBarHizala()
        {
            // The filter enum value is used as the item index, so a value of 2 selects the third
            // TarihBar item. The range check skips values with no matching item, and the reference
            // check avoids re-selecting the same item, which would fire SelectionChanged again.
            var hedef = (int)ViewModel.TarihFiltresi;
            if (hedef >= 0 && hedef < TarihBar.Items.Count && !ReferenceEquals(TarihBar.SelectedItem, TarihBar.Items[hedef]))
                TarihBar.SelectedItem = TarihBar.Items[hedef];
        }

        // ViewModel.OnayIsteyici alıcısı: onay diyaloğu açar, "Devam" seçilirse true döner.
        private async Task<bool> OnayIsteAsync(string baslik, string mesaj)
        {
            // Falls back to the main window's root when the page is not yet in the visual tree and
            // its own XamlRoot is null.
            var xamlRoot = XamlRoot ?? (App.Window.Content as FrameworkElement)?.XamlRoot;
            if (xamlRoot is null)
            {
                // With no root the request counts as declined, so the caller does not start the
                // operation.
                ViewModel.ErrorMessage = "Onay penceresi açılamadı, işlem başlatılmadı.";
                return false;
            }
            // DefaultButton is Close, so pressing Enter cancels rather than confirms.
            var dialog = new ContentDialog
            {
                Title = baslik,
                Content = new TextBlock { Text = mesaj, TextWrapping = TextWrapping.Wrap },
                PrimaryButtonText = "Devam",
                CloseButtonText = "Vazgeç",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = xamlRoot
            };
            DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
            // Only the primary "Devam" button yields true; closing or dismissing the dialog
            // returns false.
            return await dialog.ShowAsync() == ContentDialogResult.Primary;
        }

        // OnNavigatedTo yalnız argümanı okur, veri çekme Page_Loaded'da.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // In embedded mode the host screen owns navigation, so the back button is hidden.
            if (e.Parameter is TeklifEkraniGomuluArg gomulu)
            {
                _gomulu = gomulu;
                GeriButon.Visibility = Visibility.Collapsed;
            }
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Alignment and the ready flag happen only on the first Loaded, but the list is
            // reloaded every time Loaded fires.
            if (!_tarihBarHazir)
            {
                TarihBarHizala();
                _tarihBarHazir = true;
            }
            await ViewModel.YenidenYukleAsync();
        }

        // Sayfadan çıkılırken bekleyen yükleme iptal edilir.
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Cancels any pending load before the base handler runs, so a load does not complete
            // into a page that has been left.
            ViewModel.LoadCommand.Cancel();
            base.OnNavigatedFrom(e);
        }

        /// <summary>Gömülü panel kapanırken bekleyen yüklemeyi iptal eder.</summary>
        public void GomuluKapaniyor()
        {
            ViewModel.LoadCommand.Cancel();
        }

        private async void Yenile_Click(object sender, RoutedEventArgs e) => await ViewModel.YenidenYukleAsync();

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            var navService = App.Services.GetRequiredService<INavigationService>();
            // When there is no history to go back to, it navigates to HomePage and clears the
            // stack.
            if (!navService.GoBack())
                navService.NavigateAndClearStack<HomePage>();
        }

        private void Grid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            // Uses the grid's current SelectedItem; with no quote selected the double tap does
            // nothing.
            if (Grid.SelectedItem is not Teklif kayit) return;
            var navService = App.Services.GetRequiredService<INavigationService>();
            navService.Navigate<TeklifKalemleriPage>(kayit);
        }

        private void NewTeklif_Click(object sender, RoutedEventArgs e)
        {
            // Gömülü açıldıysa yeni sayfaya gitmek yerine ana ekranın ilk sekmesi seçilir.
            if (_gomulu is { } gomulu)
            {
                gomulu.SekmeSec(0);
                return;
            }
            var navService = App.Services.GetRequiredService<INavigationService>();
            navService.Navigate<TeklifOlusturPage>();
        }

        private void Grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is CommunityToolkit.WinUI.UI.Controls.DataGrid grid)
            {
                // The ViewModel receives the full multi-selection, while the overlay below only
                // gets a single-row choice.
                ViewModel.SecimleriYenile(grid.SelectedItems);
            }
            // For example, selecting three rows gives null, so the overlay receives no record.
            _seciliKayit = Grid.SelectedItems.Count == 1 ? Grid.SelectedItem as Teklif : null;
            _aksiyonOverlay?.SecimiAyarla(_seciliKayit);
        }

        // Seçili teklifin PDF'i panoya kopyalanır.
        private async void Kopyala_Click(object sender, RoutedEventArgs e)
        {
            if (_seciliKayit is not { } kayit) return;
            // The button is disabled while the PDF is produced and copied, and the finally block
            // re-enables it even on failure.
            if (sender is Button btn) btn.IsEnabled = false;
            try
            {
                var pdf = await PdfBytesAlAsync(kayit);
                // The clipboard file name comes from the Id, so Id 42 gives "Teklif-42.pdf".
                await PdfPano.PanoyaKopyalaAsync(pdf, "Teklif-" + kayit.Id + ".pdf");
                BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.", InfoBarSeverity.Success);
            }
            catch (Exception ex)
            {
                BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
            }
            finally
            {
                if (sender is Button btn2) btn2.IsEnabled = true;
            }
        }

        // Seçili teklif doğrudan sistemin varsayılan yazıcısına gönderilir.
        private async void Yazdir_Click(object sender, RoutedEventArgs e)
        {
            if (_seciliKayit is not { } kayit) return;
            if (_yazdirMesgul) return;
            var btn = sender as Button;
            _yazdirMesgul = true;
            if (btn is not null) btn.IsEnabled = false;
            try
            {
                var pdf = await PdfBytesAlAsync(kayit);
                BildirimGoster("Yazdırılıyor…", "Teklif " + kayit.Id + " varsayılan yazıcıya gönderiliyor.", InfoBarSeverity.Informational);
                // A false result shows the "Yazdırılamadı" notification; thrown errors are handled
                // in the catch below.
                var ok = await PdfYazdir.YazdirAsync(PrintWebView, pdf);
                BildirimGoster(ok ? "Yazdırıldı" : "Yazdırılamadı", ok ? "Teklif " + kayit.Id + " varsayılan yazıcıya gönderildi." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.", ok ? InfoBarSeverity.Success : InfoBarSeverity.Error);
            }
            catch (Exception ex)
            {
                BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
            }
            finally
            {
                _yazdirMesgul = false;
                if (btn is not null) btn.IsEnabled = true;
            }
        }

        private void Pdf_Click(object sender, RoutedEventArgs e)
        {
            if (_seciliKayit is not { } kayit) return;
            // No bytes are passed, so the viewer builds the PDF itself by calling PdfUretAsync
            // with the "Resimli" choice and its own cancellation token. The first callback
            // argument is ignored.
            var arg = new PdfViewArg(
                "Teklif " + kayit.Id,
                null, // PDF PdfUretAsync ile üretilir
                "Teklif-" + kayit.Id + ".pdf",
                DetayliDestekli: true, IkinciSecenekEtiket: "Resimli", IkinciSecenekIpucu: "Kalem tablosuna ürün resmi kolonu ekle (üretim uzun sürebilir)",
                PdfUretAsync: (_, resimli, ct) => PdfBytesAlAsync(kayit, resimli, ct));
            var navService = App.Services.GetRequiredService<INavigationService>();
            navService.Navigate<PdfViewerPage>(arg);
        }

        // PDF her çağrıda teklif servisinden yeniden üretilir.
        private static async Task<byte[]> PdfBytesAlAsync(Teklif kayit, bool resimli = false, CancellationToken ct = default)
        {
            var svc = App.Services.GetRequiredService<ITeklifService>();
            // The quote is identified by Seri and Sira; copy and print use the default of no
            // images.
            return await svc.GetTeklifPdfAsync(kayit.Seri, kayit.Sira, resimli: resimli, ct: ct);
        }

        private void BildirimGoster(string baslik, string mesaj, InfoBarSeverity severity)
        {
            // Each call stops the old timer and creates a new one, so only the latest
            // notification's timer can close the bar.
            _bildirimTimer?.Stop();
            BildirimBar.Severity = severity;
            BildirimBar.Title = baslik;
            BildirimBar.Message = mesaj;
            BildirimBar.IsOpen = true;
            // Bildirim 4 saniye sonra tek seferlik zamanlayıcıyla kapanır.
            _bildirimTimer = DispatcherQueue.CreateTimer();
            _bildirimTimer.Interval = TimeSpan.FromSeconds(4);
            _bildirimTimer.IsRepeating = false;
            // The tick closes the bar and stops its own timer, because the timer is not reused.
            _bildirimTimer.Tick += (s, _) => { BildirimBar.IsOpen = false; ((DispatcherQueueTimer)s).Stop(); };
            _bildirimTimer.Start();
        }

        // Seçilen sekmenin sırası ViewModel.Sekme'ye yazılır.
        private void SekmeBar_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
        {
            // Finds the index by reference; if nothing is selected no item matches and Sekme is
            // left unchanged.
            for (var i = 0; i < sender.Items.Count; i++)
                if (ReferenceEquals(sender.Items[i], sender.SelectedItem)) { ViewModel.Sekme = i; break; }
        }

        // Seçilen tarih sekmesi ViewModel.TarihFiltresi'ne yazılır; sayfa yüklenmeden gelen seçim ise
        // ViewModel'deki değere geri hizalanır.
        private void TarihBar_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
        {
            if (!_tarihBarHazir)
            {
                // Selection events that arrive before the first load are reverted so they cannot
                // overwrite the ViewModel's filter.
                TarihBarHizala();
                return;
            }
            for (var i = 0; i < sender.Items.Count; i++)
                if (ReferenceEquals(sender.Items[i], sender.SelectedItem)) { ViewModel.TarihFiltresi = (TeklifTarihFiltresi)i; break; }
        }
    }
}
