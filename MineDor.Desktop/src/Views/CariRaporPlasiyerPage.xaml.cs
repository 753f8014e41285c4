/*
 * Lets the user get each plasiyer's cari report as a PDF, shown in the PDF viewer page, or as an
 * Excel file, saved through a save picker and then opened, and print many reports to the default
 * printer in turn. Every action uses the view model's PdfYukleniyor flag as a busy guard. Each
 * handler checks the flag, sets it and clears it in finally, so only one download or print run
 * goes at a time. A batch run keeps its CancellationTokenSource in _topluCts so the stop button
 * and unloading the page can cancel it. The run reports its result through BildirimBar, which a
 * timer can close after some seconds.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Dispatching;
using MineDor.Desktop.Services;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Desktop.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class CariRaporPlasiyerPage : Page
{
    /// <summary>
    /// Resolved from the app's service container when the page is constructed.
    /// </summary>
    public CariRaporPlasiyerViewModel ViewModel { get; } =
        App.Services.GetRequiredService<CariRaporPlasiyerViewModel>();

    /// <summary>
    /// Set only while TopluYazdirAsync runs and null otherwise, so the stop and unload handlers do
    /// nothing when no batch is active.
    /// </summary>
    private CancellationTokenSource? _topluCts;
    /// <summary>
    /// Holds the latest auto-close timer, so a new notification can stop the old timer before that
    /// timer hides the new message.
    /// </summary>
    private DispatcherQueueTimer? _bildirimTimer;

    public CariRaporPlasiyerPage()
    {
        InitializeComponent();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    private async void Plasiyer_Click(object sender, RoutedEventArgs e)
    {
        // The plasiyer name comes from the clicked button's Tag. The click is ignored if the
        // sender has no string Tag or if another download or print run is busy.
        if (sender is not Button { Tag: string plasiyer } || ViewModel.PdfYukleniyor)
            return;

        ViewModel.PdfYukleniyor = true;
        ViewModel.ErrorMessage = null;
        // Read once before awaiting, so the download, the viewer title and the file name all use
        // the same filter even if the user toggles it meanwhile.
        var sadeceBorc = ViewModel.SadeceBorc;
        try
        {
            var pdf = await ViewModel.PdfIndirAsync(plasiyer, sadeceBorc);
            App.Services.GetRequiredService<INavigationService>()
                .Navigate<PdfViewerPage>(new PdfViewArg(
                    "Cari Rapor — " + plasiyer + (sadeceBorc ? " (yalnız borç)" : ""),
                    pdf,
                    CariRaporPlasiyerViewModel.DosyaAdi(plasiyer, "pdf", sadeceBorc)));
        }
        catch (Exception ex)
        {
            ViewModel.ErrorMessage = "PDF alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // Clears the busy flag whether navigation succeeded or the error message was set.
            ViewModel.PdfYukleniyor = false;
        }
    }

    private async void Excel_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { Tag: string plasiyer } || ViewModel.PdfYukleniyor)
            return;

        ViewModel.PdfYukleniyor = true;
        ViewModel.ErrorMessage = null;
        var sadeceBorc = ViewModel.SadeceBorc;
        try
        {
            var dosya = await ViewModel.ExcelIndirAsync(plasiyer, sadeceBorc);

            var picker = new Windows.Storage.Pickers.FileSavePicker
            {
                SuggestedFileName = CariRaporPlasiyerViewModel.DosyaAdi(plasiyer, "xlsx", sadeceBorc),
                SuggestedStartLocation = Windows.Storage.Pickers.PickerLocationId.Downloads
            };
            picker.FileTypeChoices.Add("Excel", new[] { ".xlsx" });
            // In a desktop WinUI app the save picker must be tied to the owning window handle
            // before it is shown.
            WinRT.Interop.InitializeWithWindow.Initialize(picker, App.WindowHandle);

            var dosyaDonus = await picker.PickSaveFileAsync();
            // If the user cancels the picker, the downloaded bytes are dropped without a message,
            // and finally still clears the busy flag.
            if (dosyaDonus is null)
                return;

            await File.WriteAllBytesAsync(dosyaDonus.Path, dosya);
            DosyaAc.VarsayilanUygulamadaAc(dosyaDonus.Path);
        }
        catch (Exception ex)
        {
            ViewModel.ErrorMessage = "Excel alınamadı: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            ViewModel.PdfYukleniyor = false;
        }
    }

    /// <summary>Tümünü yazdır — önce onay diyaloğu gösterir.</summary>
    private async void TumunuYazdir_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.PdfYukleniyor || ViewModel.Plasiyerler.Count == 0)
            return;

        // Copies the list so the count in the dialog and the printed set stay the same while the
        // dialog is open.
        var hepsi = ViewModel.Plasiyerler.ToList();
        var onay = new ContentDialog
        {
            Title = "Tümünü yazdır",
            Content = $"{hepsi.Count} plasiyerin cari raporu" +
                      (ViewModel.SadeceBorc ? " (yalnız borç görünümü)" : "")
                      + " varsayılan yazıcıya sırayla gönderilecek.",
            PrimaryButtonText = "Yazdır",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        // Printing goes ahead only on the primary result; closing the dialog or choosing Vazgeç
        // returns without printing.
        if (await MineDor.Desktop.Controls.DiyalogStili.ButonDili(
                onay,
                DiyalogRol.Onay,
                DiyalogRol.Notr,
                DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return;

        await TopluYazdirAsync(hepsi);
    }

    /// <summary>Seçili plasiyerleri onay sormadan yazdırır.</summary>
    private async void SeciliYazdir_Click(object sender, RoutedEventArgs e)
    {
        // An empty selection is handled inside TopluYazdirAsync, which returns at once.
        await TopluYazdirAsync(ViewModel.SeciliPlasiyerler);
    }

    private void TumunuSec_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.TumunuSecDegistir();
    }

    /// <summary>
    /// Raporları sırayla varsayılan yazıcıya gönderir; bir rapor yazdırılırken sonrakinin PDF'i
    /// arka planda indirilir. Durdurulabilir; sonunda sonucu bildirim çubuğunda gösterir.
    /// </summary>
    private async Task TopluYazdirAsync(IReadOnlyList<string> plasiyerler)
    {
        if (plasiyerler.Count == 0 || ViewModel.PdfYukleniyor)
            return;

        var cts = new CancellationTokenSource();
        // Published so TopluDurdur_Click and Page_Unloaded can cancel this run.
        _topluCts = cts;
        var ct = cts.Token;

        ViewModel.PdfYukleniyor = true;
        ViewModel.ErrorMessage = null;
        BildirimBar.IsOpen = false;
        var sadeceBorc = ViewModel.SadeceBorc;

        int basilan = 0;
        var atlanan = new List<string>();
        string? yaziciHatasi = null;
        string? indirmeHatasi = null;
        var iptal = false;

        // Prefetch: the first download starts before the loop. Each pass awaits the pending
        // download and starts the next one before printing, so downloading report i+1 overlaps
        // printing report i. With A, B and C the order is: download A; await A, start B, print A;
        // await B, start C, print B; await C, print C.
        Task<byte[]>? sonraki = ViewModel.PdfIndirAsync(plasiyerler[0], sadeceBorc, ct);
        try
        {
            for (var i = 0; i < plasiyerler.Count; i++)
            {
                // Cancellation is checked once per report, before awaiting its download.
                if (ct.IsCancellationRequested)
                {
                    iptal = true;
                    break;
                }

                var plasiyer = plasiyerler[i];
                ViewModel.TopluIlerleme = $"{i + 1} / {plasiyerler.Count} · {plasiyer}";

                byte[]? pdf = null;
                try
                {
                    pdf = await sonraki!;
                }
                catch (Exception) when (ct.IsCancellationRequested)
                {
                    // A failure that comes after cancellation is counted as a stop, not as a
                    // skipped report.
                    iptal = true;
                    break;
                }
                catch (Exception ex)
                {
                    // Any other download failure skips only this plasiyer, and only the first
                    // error message is kept for the summary.
                    atlanan.Add(plasiyer);
                    if (indirmeHatasi == null)
                        indirmeHatasi = HataBildir.Mesaj(ex);
                }

                sonraki = i + 1 < plasiyerler.Count
                    ? ViewModel.PdfIndirAsync(plasiyerler[i + 1], sadeceBorc, ct)
                    : null;

                if (pdf != null)
                {
                    bool ok;
                    try
                    {
                        ok = await PdfYazdir.YazdirAsync(PrintWebView, pdf, 1, true);
                    }
                    catch (Exception ex)
                    {
                        ok = false;
                        yaziciHatasi = HataBildir.Mesaj(ex);
                    }

                    // A printer failure ends the whole run. A message from an exception is kept; a
                    // plain false result gets a generic message instead.
                    if (!ok)
                    {
                        if (yaziciHatasi != null)
                            break;
                        yaziciHatasi = "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.";
                        break;
                    }
                    basilan++;
                }
            }
        }
        finally
        {
            // A non-null sonraki means the loop left early with a download still pending. That
            // download is cancelled, and its exception is observed through ContinueWith so it does
            // not stay unobserved.
            if (sonraki != null)
            {
                cts.Cancel();
                _ = sonraki.ContinueWith(t => t.Exception, TaskScheduler.Default);
            }
            _topluCts = null;
            ViewModel.TopluIlerleme = null;
            ViewModel.PdfYukleniyor = false;
        }

        var toplam = plasiyerler.Count;
        var atlananNot = atlanan.Count > 0
            ? $" Alınamayan: {string.Join(", ", atlanan)} ({indirmeHatasi})."
            : "";
        // Order of priority is printer error, then stop, then skipped reports, then success. Only
        // the success bar closes by itself, after 6 seconds. Example: with 5 reports, 2 printed
        // and then stopped, the text is "2 / 5 rapor yazıcıya gönderildi."
        if (yaziciHatasi != null)
            BildirimGoster("Yazdırılamadı", $"{yaziciHatasi} ({basilan} / {toplam} rapor gönderilmişti.){atlananNot}", InfoBarSeverity.Error);
        else if (iptal)
            BildirimGoster("Yazdırma durduruldu", $"{basilan} / {toplam} rapor yazıcıya gönderildi.{atlananNot}", InfoBarSeverity.Warning);
        else if (atlanan.Count > 0)
            BildirimGoster("Bazı raporlar alınamadı", $"{basilan} / {toplam} rapor yazıcıya gönderildi.{atlananNot}", InfoBarSeverity.Warning);
        else
            BildirimGoster("Yazdırıldı",
                toplam == 1
                    ? plasiyerler[0] + " cari raporu varsayılan yazıcıya gönderildi."
                    : $"{toplam} plasiyerin cari raporu varsayılan yazıcıya gönderildi.",
                InfoBarSeverity.Success,
                saniye: 6);
    }

    private void TopluDurdur_Click(object sender, RoutedEventArgs e)
    {
        // The loop sees the cancellation at its next check, or when the pending download throws.
        _topluCts?.Cancel();
    }

    private void Page_Unloaded(object sender, RoutedEventArgs e)
    {
        // Leaving the page cancels a running batch, so it does not keep printing in the
        // background.
        _topluCts?.Cancel();
    }

    private void BildirimGoster(string baslik, string mesaj, InfoBarSeverity severity, int? saniye = null)
    {
        // Stops an earlier auto-close timer so it cannot hide this new message.
        _bildirimTimer?.Stop();
        BildirimBar.Severity = severity;
        BildirimBar.Title = baslik;
        BildirimBar.Message = mesaj;
        BildirimBar.IsOpen = true;
        // Without a duration the bar stays open until the user closes it.
        if (saniye is not int s)
            return;

        _bildirimTimer = DispatcherQueue.CreateTimer();
        _bildirimTimer.Interval = TimeSpan.FromSeconds(s);
        _bildirimTimer.IsRepeating = false;
        _bildirimTimer.Tick += (t, _) =>
        {
            BildirimBar.IsOpen = false;
            // The timer is already non-repeating; stopping it here makes sure it fires only once.
            t.Stop();
        };
        _bildirimTimer.Start();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // If there is no page to go back to, opens the home page and clears the navigation stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
