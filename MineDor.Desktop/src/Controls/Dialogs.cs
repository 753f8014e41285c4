using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Controls;

/// <summary>Kısa evet/vazgeç soruları.</summary>
internal static class Dialogs
{
    /// <summary>
    /// Soruyu sorar; yalnız <paramref name="evet"/> düğmesine basılınca true döner. Vazgeç
    /// varsayılandır, Enter ya da Escape bir şey yapmaz.
    /// </summary>
    public static async Task<bool> SoruSorAsync(XamlRoot kok, string baslik, string metin, string evet)
    {
        var pencere = new ContentDialog
        {
            Title = baslik,
            Content = new TextBlock { Text = metin, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = evet,
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = kok
        };
        return await pencere.ButonDili().ShowAsync() == ContentDialogResult.Primary;
    }
}
