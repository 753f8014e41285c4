using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace MineDor.Desktop;

/// <summary>
/// Assets/LogoBrand.png'yi (açık tema) veya Assets/LogoBrandDark.png'yi (koyu tema) uygulama
/// klasöründen okuyup verilen görselin Source'una bağlayan paylaşılan yükleyici. Hata uygulamayı
/// yıkmasın diye tüm gövde catch ile sarılıdır.
/// </summary>
public static class BrandLogoLoader
{
    /// <summary>
    /// async void is needed for a fire-and-forget call from UI code; any exception must stay inside
    /// the catch or it would reach the dispatcher.
    /// </summary>
    public static async void Apply(Image target, ElementTheme theme)
    {
        try
        {
            // Every theme other than Dark, including Default, gets the light logo.
            string dosya = theme == ElementTheme.Dark ? "LogoBrandDark.png" : "LogoBrand.png";
            StorageFile dosyaNesnesi = await StorageFile.GetFileFromPathAsync(Path.Combine(AppContext.BaseDirectory, "Assets", dosya));
            using IRandomAccessStreamWithContentType akis = await dosyaNesnesi.OpenReadAsync();
            BitmapImage imaj = new();
            await imaj.SetSourceAsync(akis);
            target.Source = imaj;
        }
        catch
        {
            // Marka görseli yüklenemezse uygulama kızaktan çıkmasın; görsel boş kalsın
        }
    }
}
