using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Microsoft.Extensions.DependencyInjection;
using Windows.Foundation;

namespace MineDor.Desktop.Services;

/// <summary>
/// Hafızadaki PDF bayt dizisini geçici bir dosyaya yazıp verilen WebView2'ye yükler, sayfa render
/// edilince belgeyi yazıcıya gönderir.
/// </summary>
public static class PdfYazdir
{
    /// <summary>PDF'i sayfaya yükleyip istenen kopya sayısı kadar yazdırır. Dönüş: tüm kopyalar yazdırıldıysa true.</summary>
    public static async Task<bool> YazdirAsync(WebView2 host, byte[] bytes, int kopyaSayisi = 1, bool tekTarafli = true)
    {
        // A zero or negative count is raised to one, so at least one copy is always attempted.
        if (kopyaSayisi < 1) kopyaSayisi = 1;

        var klasor = Path.Combine(Path.GetTempPath(), "MineDor", "yazdir");
        Directory.CreateDirectory(klasor);
        // Önceki yazdırmalardan kalan dosyaları temizle
        foreach (var eski in Directory.EnumerateFiles(klasor, "*.pdf"))
            try { File.Delete(eski); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        // A fresh GUID name per call keeps a file that another print still has open from being
        // overwritten; the cleanup above skips such locked files.
        var dosya = Path.Combine(klasor, $"{Guid.NewGuid():N}.pdf");
        await File.WriteAllBytesAsync(dosya, bytes);

        var ortam = App.Services.GetRequiredService<WebView2Ortam>();
        await ortam.KontrolHazirlaAsync(host);
        var core = host.CoreWebView2;

        // Sayfanın render edilmesini bekle
        var navTcs = new TaskCompletionSource<bool>();
        // The handler removes itself on first completion, so a later navigation in the same host
        // cannot complete a finished task.
        TypedEventHandler<CoreWebView2, CoreWebView2NavigationCompletedEventArgs>? handler = null;
        handler = (s, e) =>
        {
            core.NavigationCompleted -= handler;
            navTcs.TrySetResult(e.IsSuccess);
        };
        // Subscribing before setting Source ensures a fast navigation cannot complete before the
        // handler is attached.
        core.NavigationCompleted += handler;
        host.Source = new Uri(dosya);
        // A failed navigation returns false before any copy is printed.
        if (!await navTcs.Task) return false;
        await BelgeYerlessinAsync(core);

        // Copies are printed one after another; the first failed copy stops the loop, so earlier
        // copies may already be printed when false is returned.
        for (var kopya = 0; kopya < kopyaSayisi; kopya++)
        {
            if (!await TekKopyaBasAsync(core, tekTarafli))
                return false;
        }
        return true;
    }

    /// <summary>Tek kopya yazdırır; başarılıysa true. Yazıcı yoksa hemen false döner, diğer hatalarda birkaç kez yeniden dener.</summary>
    private static async Task<bool> TekKopyaBasAsync(CoreWebView2 core, bool tekTarafli)
    {
        // Up to three attempts, 700 ms apart, so a transient failure costs at most about 1.4 s of
        // waiting per copy.
        const int maxYaziciYeniden = 3;
        for (var deneme = 0; deneme < maxYaziciYeniden; deneme++)
        {
            // Settings are recreated on each attempt so no state from a failed print carries over.
            var settings = core.Environment.CreatePrintSettings();
            settings.ShouldPrintBackgrounds = true;
            if (tekTarafli)
                settings.Duplex = CoreWebView2PrintDuplex.OneSided;

            var status = await core.PrintAsync(settings);
            if (status == CoreWebView2PrintStatus.Succeeded)
                return true;
            // A missing printer will not recover by retrying, so it fails at once.
            if (status == CoreWebView2PrintStatus.PrinterUnavailable)
                return false;
            await Task.Delay(700);
        }
        return false;
    }

    /// <summary>Belge hazır görünse de PDF görüntüleyicinin düzeni tam oturması için kısa bir tampon bekler.</summary>
    private static async Task BelgeYerlessinAsync(CoreWebView2 core)
    {
        // Fixed 400 ms before polling, then up to eight 250 ms polls (about 2 s), then 600 ms;
        // worst case about 3 s even if readyState never reports complete.
        await Task.Delay(400);
        for (var i = 0; i < 8; i++)
        {
            try
            {
                // ExecuteScriptAsync returns JSON text, so the string arrives quoted; Contains
                // matches it regardless of the quotes.
                var durum = await core.ExecuteScriptAsync("document.readyState");
                if (durum is not null && durum.Contains("complete", StringComparison.Ordinal))
                    break;
            }
            catch
            {
            }
            await Task.Delay(250);
        }
        await Task.Delay(600);
    }
}
