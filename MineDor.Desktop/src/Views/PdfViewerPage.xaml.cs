/*
 * Shows a PDF passed in a PdfViewArg in a WebView2 and lets the user copy it to the clipboard,
 * print it or save it to disk; when the argument carries a generator, the year picker, detail
 * switch and cost panel rebuild the document. OnNavigatedTo fills the fields and controls from the
 * argument and takes the bytes from the argument, a local file or a generator. It hands them to
 * GosterAsync, which writes a temp file and points the WebView at it. Every option handler goes
 * through YenidenUretAsync, which cancels the previous run through the shared _uretCts and
 * replaces _bytes only while its own token is live. Copy, print and save all use the current
 * _bytes and report through one InfoBar that closes after four seconds.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace MineDor.Desktop.Views;

/// <summary>
/// PDF görüntüleyici: <see cref="PdfViewArg"/> ile gelen belgeyi WebView2'de gösterir; panoya
/// kopyalar, yazdırır, diske kaydeder. Yıl / detaylı / maliyet seçimi verilmişse belge seçime
/// göre yeniden üretilir.
/// </summary>
public sealed partial class PdfViewerPage : Page
{
    private PdfViewArg? _arg;
    private byte[] _bytes = Array.Empty<byte>();
    private string _dosyaAdi = "belge.pdf";
    private CancellationTokenSource? _uretCts;
    private bool _yukleniyor;
    private bool _yazdirMesgul;
    private DispatcherTimer? _bildirimTimer;

    public PdfViewerPage()
    {
        InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (e.Parameter is not PdfViewArg arg)
        {
            return;
        }

        _arg = arg;
        _bytes = arg.Bytes ?? Array.Empty<byte>();
        _dosyaAdi = string.IsNullOrWhiteSpace(arg.Filename) ? "belge.pdf" : arg.Filename;
        BaslikText.Text = arg.Title;

        // Seçenekler yalnız belgeyi yeniden üretebilen bir üretici verilmişse gösterilir.
        bool uretilebilir = arg.PdfUret is not null || arg.PdfUretAsync is not null || arg.PdfUretMaliyetAsync is not null;
        // Setting SelectedItem or IsOn below can raise the change handlers that call
        // YenidenUretAsync; while this flag is true that method returns at once, so nothing is
        // generated while the controls are still being filled.
        _yukleniyor = true;
        if (arg.YilSecenekleri is { Count: > 0 } yillar && uretilebilir)
        {
            YilSecici.ItemsSource = yillar;
            // Falls back to the first year when SeciliYil is not in the list; for example, years
            // [2024, 2023] with SeciliYil 2022 select 2024.
            YilSecici.SelectedItem = yillar.Contains(arg.SeciliYil) ? arg.SeciliYil : yillar[0];
            YilSecici.Visibility = Visibility.Visible;
        }
        // The detail switch needs one of the async generators, because PdfUret takes only the year
        // and has no detail argument.
        if (arg.DetayliDestekli && (arg.PdfUretAsync is not null || arg.PdfUretMaliyetAsync is not null))
        {
            DetayliAnahtar.OnContent = arg.IkinciSecenekEtiket;
            DetayliAnahtar.OffContent = arg.IkinciSecenekEtiket;
            DetayliAnahtar.IsOn = arg.DetayliBaslangic;
            if (!string.IsNullOrWhiteSpace(arg.IkinciSecenekIpucu))
                ToolTipService.SetToolTip(DetayliAnahtar, arg.IkinciSecenekIpucu);
            DetayliAnahtar.Visibility = Visibility.Visible;
        }
        // Only PdfUretMaliyetAsync takes a PdfMaliyetSecim, so the cost panel is shown only when
        // it is present.
        if (arg.MaliyetDestekli && arg.PdfUretMaliyetAsync is not null)
        {
            MaliyetPanel.Visibility = Visibility.Visible;
        }
        _yukleniyor = false;

        // Bayt verilmemişse belge yerel dosyadan okunur ya da verilen üreticiyle üretilir.
        if (_bytes.Length == 0 && !string.IsNullOrWhiteSpace(arg.YerelDosyaYolu) && File.Exists(arg.YerelDosyaYolu))
        {
            _bytes = await File.ReadAllBytesAsync(arg.YerelDosyaYolu);
        }
        // This branch returns because YenidenUretAsync calls GosterAsync itself, so the clipboard
        // copy below runs only for bytes given directly or read from the file.
        if (_bytes.Length == 0 && uretilebilir)
        {
            await YenidenUretAsync();
            return;
        }

        await GosterAsync();

        if (arg.PanoyaKopyala && _bytes.Length > 0)
        {
            await KopyalaAsync();
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Cancelling stops a pending generation, so its result is not shown after the page is
        // left. Stopping the timer keeps it from touching the InfoBar later.
        _uretCts?.Cancel();
        _uretCts?.Dispose();
        _uretCts = null;
        _bildirimTimer?.Stop();
        base.OnNavigatedFrom(e);
    }

    /// <summary>Geçerli baytları geçici dosyaya yazıp görüntüleyicide açar.</summary>
    private async Task GosterAsync()
    {
        try
        {
            string yol;
            // Each call writes a new file named by a fresh GUID under temp/MineDor/goruntule, so
            // an earlier file is never overwritten.
            var klasor = Path.Combine(Path.GetTempPath(), "MineDor", "goruntule");
            Directory.CreateDirectory(klasor);
            yol = Path.Combine(klasor, $"{Guid.NewGuid():N}.pdf");
            await File.WriteAllBytesAsync(yol, _bytes);

            // The WebView2 control is prepared through the shared WebView2Ortam service before
            // Source is set.
            await App.Services.GetRequiredService<WebView2Ortam>().KontrolHazirlaAsync(PdfWebView);
            var uri = new Uri(yol);
            // When EnAltaKaydir is true, the fragment asks the PDF viewer to open at page 9999,
            // which is used to land at the end of the document.
            PdfWebView.Source = _arg?.EnAltaKaydir == true ? new Uri(uri.AbsoluteUri + "#page=9999") : uri;
        }
        catch (Exception ex)
        {
            BildirimGoster("PDF açılamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
    }

    /// <summary>
    /// When the cost switch is on, an empty NumberBox (NaN) gives 0 and other values are truncated
    /// (12.7 gives 12), together with the VAT check state. When it is off, the selection is
    /// PdfMaliyetSecim.Kapali.
    /// </summary>
    private PdfMaliyetSecim MaliyetSecimi() => MaliyetAnahtar.IsOn
        ? new PdfMaliyetSecim(true, double.IsNaN(KarYuzdeKutusu.Value) ? 0 : (int)KarYuzdeKutusu.Value, KdvDahilKutusu.IsChecked == true)
        : PdfMaliyetSecim.Kapali;

    /// <summary>Seçili yıl, detaylı ve maliyet seçimine göre belgeyi yeniden üretip gösterir.</summary>
    private async Task YenidenUretAsync()
    {
        // Returns while _yukleniyor is set, so handlers fired during the setup in OnNavigatedTo do
        // nothing.
        if (_arg is not { } arg || _yukleniyor)
        {
            return;
        }

        // Uses SeciliYil when the picker holds no int, for example when it was never filled
        // because no years were given.
        int yil = YilSecici.SelectedItem is int y ? y : arg.SeciliYil;
        bool detayli = DetayliAnahtar.IsOn;
        var maliyet = MaliyetSecimi();

        // Yeni seçim bir öncekinin üretimini iptal eder.
        _uretCts?.Cancel();
        _uretCts?.Dispose();
        _uretCts = new CancellationTokenSource();
        var ct = _uretCts.Token;

        YukleniyorRing.IsActive = true;
        try
        {
            byte[] yeni;
            // The generators are tried in a fixed order (cost, then async, then sync) and the
            // first one that is not null is used. Only the cost path can change the file name used
            // by copy and save.
            if (arg.PdfUretMaliyetAsync is not null)
            {
                yeni = await arg.PdfUretMaliyetAsync(yil, detayli, maliyet, ct);
                if (arg.DosyaAdiUret is not null)
                    _dosyaAdi = arg.DosyaAdiUret(maliyet);
            }
            else if (arg.PdfUretAsync is not null)
            {
                yeni = await arg.PdfUretAsync(yil, detayli, ct);
            }
            else if (arg.PdfUret is not null)
            {
                // The sync generator runs on the thread pool so the UI stays responsive; the token
                // only stops it if it is cancelled before the task starts.
                yeni = await Task.Run(() => arg.PdfUret(yil), ct);
            }
            else
            {
                return;
            }

            // A newer call may have cancelled this token while a generator ignored it; returning
            // here keeps older bytes from replacing newer ones.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            _bytes = yeni;
            await GosterAsync();
        }
        catch (OperationCanceledException)
        {
            // Daha yeni bir seçim yapıldı.
        }
        catch (Exception ex)
        {
            BildirimGoster("PDF üretilemedi", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            // When this call was cancelled, a newer call owns the ring and has already switched it
            // on, so only a call that was not cancelled switches it off.
            if (!ct.IsCancellationRequested)
                YukleniyorRing.IsActive = false;
        }
    }

    private async void YilSecici_SelectionChanged(object sender, SelectionChangedEventArgs e) => await YenidenUretAsync();

    private async void Secenek_Degisti(object sender, RoutedEventArgs e) => await YenidenUretAsync();

    /// <summary>
    /// The profit percent affects the output only through MaliyetSecimi, so it triggers a rebuild
    /// only while the cost switch is on; KdvDahil_Click below follows the same rule.
    /// </summary>
    private async void KarYuzde_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        if (MaliyetAnahtar.IsOn)
            await YenidenUretAsync();
    }

    private async void KdvDahil_Click(object sender, RoutedEventArgs e)
    {
        if (MaliyetAnahtar.IsOn)
            await YenidenUretAsync();
    }

    private async Task KopyalaAsync()
    {
        try
        {
            await PdfPano.PanoyaKopyalaAsync(_bytes, _dosyaAdi);
            BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.", InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
    }

    private async void Kopyala_Click(object sender, RoutedEventArgs e) => await KopyalaAsync();

    private async void Yazdir_Click(object sender, RoutedEventArgs e)
    {
        // _yazdirMesgul drops a second click while a print job is still running. With no bytes
        // there is nothing to print.
        if (_yazdirMesgul || _bytes.Length == 0)
        {
            return;
        }

        _yazdirMesgul = true;
        try
        {
            BildirimGoster("Yazdırılıyor…", "Belge varsayılan yazıcıya gönderiliyor.", InfoBarSeverity.Informational);
            // Printing goes through the separate PrintWebView, so the document in PdfWebView stays
            // as shown.
            var ok = await PdfYazdir.YazdirAsync(PrintWebView, _bytes);
            BildirimGoster(ok ? "Yazdırıldı" : "Yazdırılamadı",
                ok ? "Belge varsayılan yazıcıya gönderildi." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.",
                ok ? InfoBarSeverity.Success : InfoBarSeverity.Error);
        }
        catch (Exception ex)
        {
            BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            _yazdirMesgul = false;
        }
    }

    private async void Kaydet_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The suggested name has no extension because the single file type choice supplies
            // .pdf.
            var picker = new FileSavePicker
            {
                SuggestedStartLocation = PickerLocationId.Downloads,
                SuggestedFileName = Path.GetFileNameWithoutExtension(_dosyaAdi),
            };
            picker.FileTypeChoices.Add("PDF belgesi", new List<string> { ".pdf" });
            // In a WinUI desktop app, the picker must be bound to the main window's handle before
            // it can be shown.
            InitializeWithWindow.Initialize(picker, App.WindowHandle);

            var dosya = await picker.PickSaveFileAsync();
            // The picker gives null when the user cancels, and then nothing is written or
            // reported.
            if (dosya is null)
            {
                return;
            }

            await File.WriteAllBytesAsync(dosya.Path, _bytes);
            BildirimGoster("Kaydedildi", dosya.Path, InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Kaydedilemedi", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no page to go back to, the app goes to HomePage and clears the history.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }

    private void BildirimGoster(string baslik, string mesaj, InfoBarSeverity severity)
    {
        // Stopping the previous timer keeps its Tick from closing a newer message early; each
        // message gets its own fresh 4-second timer.
        _bildirimTimer?.Stop();
        BildirimBar.Severity = severity;
        BildirimBar.Title = baslik;
        BildirimBar.Message = mesaj;
        BildirimBar.IsOpen = true;
        _bildirimTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(4) };
        _bildirimTimer.Tick += (s, _) =>
        {
            BildirimBar.IsOpen = false;
            (s as DispatcherTimer)?.Stop();
        };
        _bildirimTimer.Start();
    }
}
