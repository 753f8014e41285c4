using Microsoft.UI.Dispatching;
using Velopack;

namespace MineDor.Desktop;

/// <summary>
/// Uygulamanın giriş noktası (XAML derleyicisinin Main'i DISABLE_XAML_GENERATED_MAIN ile kapalı):
/// önce Velopack'in başlangıç kodu, sonra XAML'ın ürettiği Main'in yaptığı gibi App.
/// </summary>
public static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // Velopack her pencereden önce: kurulum/kaldırma kancalarını işler (gerekirse süreci bitirir) ve
        // UpdateManager'ın kullandığı konum bilgisini kurar; bu olmadan güncelleme denetimi hiç çalışmaz.
        VelopackApp.Build().Run();

        WinRT.ComWrappersSupport.InitializeComWrappers();
        Application.Start(_ =>
        {
            var context = new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread());
            SynchronizationContext.SetSynchronizationContext(context);
            new App();
        });
    }
}
