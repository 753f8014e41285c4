using Microsoft.Web.WebView2.Core;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Services;

/// <summary>
/// WebView2 için paylaşılan CoreWebView2Environment. Kullanıcının yerel uygulama
/// verisi altındaki bir depolama klasörü kullanılır.
/// </summary>
public sealed class WebView2Ortam
{
    /// <summary>
    /// The task is cached rather than the environment, so concurrent first calls share one creation
    /// attempt; a null result is cached too and never retried.
    /// </summary>
    private Task<CoreWebView2Environment?>? _ortam;

    /// <summary>Paylaşılan ortamı (ilk çağrıda oluşturur) döndürür.</summary>
    public Task<CoreWebView2Environment?> OrtamAsync() => _ortam ??= OlusturAsync();

    /// <summary>
    /// Starts creation early without awaiting, so a later KontrolHazirlaAsync finds the environment
    /// ready.
    /// </summary>
    public void Isit() => OrtamAsync();

    private static async Task<CoreWebView2Environment?> OlusturAsync()
    {
        try
        {
            string depolama = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "MineDor", "WebView2");
            // The user data folder must exist before the environment is created with it.
            Directory.CreateDirectory(depolama);
            return await CoreWebView2Environment.CreateWithOptionsAsync(
                browserExecutableFolder: string.Empty,
                userDataFolder: depolama,
                new CoreWebView2EnvironmentOptions());
        }
        catch (Exception)
        {
            // WebView2/Evergreen çalışma zamanı yoksa ortam oluşturulamaz
            return null;
        }
    }

    /// <summary>Paylaşılan ortamla (yoksa varsayılan ortamla) WebView2 kontrolünü hazırlar.</summary>
    public async Task KontrolHazirlaAsync(WebView2 kontrol)
    {
        // Stays on the UI thread because EnsureCoreWebView2Async runs on the control.
        CoreWebView2Environment? ortam = await OrtamAsync().ConfigureAwait(true);
        if (ortam is not null)
            await kontrol.EnsureCoreWebView2Async(ortam);
        else
            await kontrol.EnsureCoreWebView2Async();
    }
}
