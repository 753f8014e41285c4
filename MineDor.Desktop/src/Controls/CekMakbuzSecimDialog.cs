/*
 * Shows a dialog with one button per candidate receipt target and returns the target the user
 * clicks, or null if the dialog closes through the cancel button. GosterAsync fills a panel with
 * buttons whose content comes from SecenekIcerigi. Each click stores its target in a captured
 * local and hides the dialog, which ends the awaited ShowAsync so that local can be returned.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Çekin makbuzu için tahsilat mı tediye mi olduğunu kullanıcıya seçtiren diyalog.
/// </summary>
internal static class CekMakbuzSecimDialog
{
    /// <summary>
    /// Aday listeyi Tahsilat/Tediye butonları olarak gösterir.
    /// Seçim yapılmadan kapanırsa <c>null</c> döner.
    /// </summary>
    public static async Task<CekMakbuzHedefi?> GosterAsync(
        XamlRoot xamlRoot,
        IReadOnlyList<CekMakbuzHedefi> hedefler)
    {
        // Captured by every click handler below; it stays null unless a button is clicked before
        // the dialog closes.
        var secilen = (CekMakbuzHedefi?)null;

        var panel = new StackPanel { Spacing = 8, MinWidth = 340 };
        var dialog = DiyalogStili.ButonDili(new ContentDialog
        {
            Title = "Tahsilat mı, tediye mi?",
            XamlRoot = xamlRoot,
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            Content = panel,
        }, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // With an empty list the panel holds no buttons, so only the cancel button is available
        // and the method returns null.
        foreach (var hedef in hedefler)
        {
            var buton = new Button
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Padding = new Thickness(14, 10, 14, 10),
                Content = SecenekIcerigi(hedef),
            };
            buton.Click += (_, _) =>
            {
                secilen = hedef;
                // Hiding the dialog completes the ShowAsync await below; the selection is written
                // first so it is already set when the method resumes.
                dialog.Hide();
            };
            panel.Children.Add(buton);
        }

        await dialog.ShowAsync();
        return secilen;
    }

    private static StackPanel SecenekIcerigi(CekMakbuzHedefi hedef)
    {
        var panel = new StackPanel { Spacing = 2 };
        panel.Children.Add(new TextBlock
        {
            Text = hedef.Baslik,
            FontSize = 14,
            FontWeight = FontWeights.SemiBold,
            // Tahsilat yeşil, tediye kırmızı.
            Foreground = Firca(hedef.Tur == CekMakbuzTuru.Tahsilat ? "LorrelinGreen" : "LorrelinRed"),
        });
        // A long account name wraps to at most two lines and is then cut with an ellipsis.
        panel.Children.Add(new TextBlock
        {
            Text = hedef.CariUnvan,
            FontSize = 13,
            MaxLines = 2,
            TextWrapping = TextWrapping.Wrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        // The document number line is added only when EvrakNo is not null.
        if (hedef.EvrakNo is { } evrak)
        {
            panel.Children.Add(new TextBlock
            {
                Text = $"Evrak no: {evrak}",
                FontSize = 11,
                Foreground = TemaFircalari.YaziIkincil,
            });
        }
        return panel;
    }

    /// <summary>
    /// Uygulama kaynaklarından verilen anahtardaki fırçayı döndürür;
    /// bulunamazsa <c>null</c>.
    /// </summary>
    private static Microsoft.UI.Xaml.Media.Brush? Firca(string anahtar)
    {
        // A missing key or a resource that is not a Brush gives null rather than an exception.
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(anahtar, out var deger)
            && deger is Microsoft.UI.Xaml.Media.Brush firca)
        {
            return firca;
        }
        return null;
    }
}
