using Microsoft.UI.Xaml;
using MineDor.Desktop.Models;

namespace MineDor.Desktop.Views;

/// <summary>
/// Sayfaların açıldığı ana pencerenin bağlamı.
/// </summary>
public static class MainPage
{
    /// <summary>
    /// Sayfanın açıldığı penceredeki etkin kurum. Uygulama tek pencerede tek firma için çalışır;
    /// etkin kurum firmanın kendi unvanıdır.
    /// </summary>
    public static string AktifKurum(FrameworkElement sayfa) => LorrelinStaticInfo.FirmaUnvan;
}
