using Microsoft.UI.Xaml;

namespace MineDor.Desktop;

/// <summary>
/// Pencere zemini yardımcıları: bir öğenin diyaloglarını taşıyacak XamlRoot.
/// </summary>
public static class WindowBackdrop
{
    /// <summary>
    /// Öğenin bulunduğu pencerenin XamlRoot'u; öğe henüz ağaca yerleşmediyse (Loaded öncesi) null.
    /// </summary>
    public static XamlRoot? GetDialogXamlRoot(UIElement oge) => oge.XamlRoot;
}
