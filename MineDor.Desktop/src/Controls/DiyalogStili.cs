/*
 * Applies role-based styles to a ContentDialog's buttons and overrides its accent brushes so the
 * theme's colours win over the platform defaults. ButonDili sets the theme and assigns a Style per
 * role to each button style property. It then rewrites the AccentButton* resources for whichever
 * button is the default, and subscribes to Opened so the template's buttons are styled again once
 * they exist in the visual tree. Styles and brushes come from application resources or the theme's
 * own brushes. A missing key leaves that button untouched or falls back to a fixed colour.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Controls;

/// <summary>Diyalog butonlarının WinUI varsayılan stilinin ezdiğini önler.</summary>
internal static class DiyalogStili
{
    /// <summary>
    /// Returns the same dialog so it can be chained onto an object initializer. Call it after the
    /// button texts and DefaultButton are set, because both are read here.
    /// </summary>
    public static ContentDialog ButonDili(
        this ContentDialog diyalog,
        DiyalogRol birincil = DiyalogRol.Onay,
        DiyalogRol ikincil = DiyalogRol.Notr,
        DiyalogRol kapat = DiyalogRol.Vazgec)
    {
        diyalog.RequestedTheme = TemaFircalari.SeciliElemanTemasi;
        if (string.IsNullOrEmpty(diyalog.PrimaryButtonText) && string.IsNullOrEmpty(diyalog.SecondaryButtonText))
            return diyalog;  // tek butonlu (bilgi) diyalog — ezilecek bir şey yok.

        // A role with no style (Notr, or a missing resource key) leaves that button's style
        // property as it was.
        void Ata(Action<Style> yaz, DiyalogRol rol) { if (Stil(rol) is { } s) yaz(s); }
        Ata(s => diyalog.PrimaryButtonStyle = s, birincil);
        Ata(s => diyalog.SecondaryButtonStyle = s, ikincil);
        Ata(s => diyalog.CloseButtonStyle = s, kapat);

        VurguFircalariniEz(diyalog, VarsayilanRol(diyalog, birincil, ikincil, kapat));

        // Şablon butonları ancak şablon uygulandıktan sonra ağaca bağlanır;
        // bu yüzden diyalog açıldığında bir kez daha boyanır.
        diyalog.Opened += (gonderen, _) => SablonParcalariniBoya(gonderen, birincil, ikincil, kapat);
        return diyalog;
    }

    // Varsayılan butonun rolü; AccentButtonStyle'ın vurgu fırçaları buna göre ezilir.
    private static DiyalogRol VarsayilanRol(
        ContentDialog d, DiyalogRol birincil, DiyalogRol ikincil, DiyalogRol kapat) =>
        d.DefaultButton switch
        {
            ContentDialogButton.Primary => birincil,
            ContentDialogButton.Secondary => ikincil,
            ContentDialogButton.Close => kapat,
            _ => DiyalogRol.Notr,
        };

    private static void VurguFircalariniEz(ContentDialog d, DiyalogRol rol)
    {
        // A neutral default button keeps the platform accent colours unchanged.
        if (rol == DiyalogRol.Notr) return;
        var yaziAnahtari = rol switch
        {
            DiyalogRol.Onay => "DiyalogOnayYazi",
            DiyalogRol.Yikici => "DiyalogYikiciYazi",
            _ => "DiyalogVazgecYazi",
        };
        var arkaAnahtari = rol switch
        {
            DiyalogRol.Onay => "DiyalogOnayArka",
            DiyalogRol.Yikici => "DiyalogYikiciArka",
            _ => null,
        };
        var yazi = Firca(yaziAnahtari) ?? new SolidColorBrush(Colors.White);
        // The cancel role has no background key, so it gets a transparent background and uses
        // LorrelinRedSoft for hover and press.
        var arka = arkaAnahtari is null
            ? new SolidColorBrush(Colors.Transparent)
            : Firca(arkaAnahtari) ?? new SolidColorBrush(Colors.Transparent);
        // With a background key, the hover and pressed states reuse the background colour at 0.88
        // and 0.75 opacity; a background that is not a solid colour is reused unchanged.
        var imlec = arkaAnahtari is null
            ? Firca("LorrelinRedSoft") ?? arka
            : Saydamlik(arka, 0.88);
        var basili = arkaAnahtari is null ? imlec : Saydamlik(arka, 0.75);

        // Writing into the dialog's own Resources limits the override to this dialog's subtree.
        // Border brushes reuse the background brushes, so the button shows no separately coloured
        // outline.
        d.Resources["AccentButtonBackground"] = arka;
        d.Resources["AccentButtonBackgroundPointerOver"] = imlec;
        d.Resources["AccentButtonBackgroundPressed"] = basili;
        d.Resources["AccentButtonBorderBrush"] = arka;
        d.Resources["AccentButtonBorderBrushPointerOver"] = imlec;
        d.Resources["AccentButtonBorderBrushPressed"] = basili;
        d.Resources["AccentButtonForeground"] = yazi;
        d.Resources["AccentButtonForegroundPointerOver"] = yazi;
        d.Resources["AccentButtonForegroundPressed"] = yazi;
    }

    // "Diyalog" ile başlayan anahtarlar temanın kendi fırçalarından,
    // diğerleri uygulama kaynaklarından okunur.
    private static Brush? Firca(string anahtar) =>
        anahtar.StartsWith("Diyalog", StringComparison.Ordinal)
            ? TemaFircalari.Kendi(anahtar)
            : Application.Current.Resources.TryGetValue(anahtar, out var b) ? b as Brush : null;

    private static Brush Saydamlik(Brush kaynak, double oran)
    {
        if (kaynak is not SolidColorBrush katı)
            return kaynak;   // düz renk değilse olduğu gibi kullanılır.
        // A new brush is created so that changing the opacity does not alter the shared resource
        // brush.
        return new SolidColorBrush(katı.Color) { Opacity = oran };
    }

    private static Style? Stil(DiyalogRol rol)
    {
        var anahtar = rol switch
        {
            DiyalogRol.Onay => "DiyalogOnayButonu",
            DiyalogRol.Yikici => "DiyalogYikiciButonu",
            DiyalogRol.Vazgec => "DiyalogVazgecButonu",
            _ => null,
        };
        return anahtar is not null
            && Application.Current.Resources.TryGetValue(anahtar, out var s)
            && s is Style stil
                ? stil
                : null;
    }

    private static void SablonParcalariniBoya(
        ContentDialog diyalog, DiyalogRol birincil, DiyalogRol ikincil, DiyalogRol kapat)
    {
        void Boya(string parcaAdi, DiyalogRol rol)
        {
            if (Stil(rol) is not { } stil) return;
            // Only the first button with the matching name is restyled, and the dialog's own tree
            // is searched before any open popup.
            if (ParcayiBul(diyalog, parcaAdi) is { } b)
            {
                b.Style = stil;
                return;
            }
            // Diyalog ağacında bulunamazsa açık açılır pencerelerde aranır.
            foreach (var popup in VisualTreeHelper.GetOpenPopupsForXamlRoot(diyalog.XamlRoot))
                if (popup.Child is { } cocuk && ParcayiBul(cocuk, parcaAdi) is { } b2)
                {
                    b2.Style = stil;
                    return;
                }
        }
        Boya("PrimaryButton", birincil);
        Boya("SecondaryButton", ikincil);
        Boya("CloseButton", kapat);
    }

    private static Button? ParcayiBul(DependencyObject? kok, string ad)
    {
        // This is a depth-first search: each child is checked by name before its subtree is
        // searched, the first match is returned, and null is returned when nothing matches.
        var n = VisualTreeHelper.GetChildrenCount(kok);
        for (var i = 0; i < n; i++)
        {
            var cocuk = VisualTreeHelper.GetChild(kok, i);
            if (cocuk is Button b && b.Name == ad) return b;
            if (ParcayiBul(cocuk, ad) is { } derin) return derin;
        }
        return null;
    }
}
