using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Yenilik turu diyaloğu: ana sayfa, tur görülmemişse bir kez gösterir (FeatureTourProgram).
/// Salt bilgilendirici; görüldü işaretini çağıran koyar.
/// </summary>
internal static class YeniBakimTuruDialog
{
    public static ContentDialog Olustur(XamlRoot xamlRoot) => new()
    {
        XamlRoot = xamlRoot,
        Title = "Yenilikler",
        Content = new TextBlock
        {
            Text = "Uygulama güncellendi. Değişikliklerin listesine ana sayfadaki sürüm notlarından ulaşabilirsiniz.",
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 420
        },
        CloseButtonText = "Tamam",
        DefaultButton = ContentDialogButton.Close
    };
}
