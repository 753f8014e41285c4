/*
 * Shows a server-generated password once: the user name, the password in a read-only monospaced
 * box, and a warning that it cannot be shown again. It also lists the closed-session count when it
 * is positive, plus any warnings carried by the result. The primary button copies user name and
 * password to the clipboard and cancels its own close, so only the close button ends the dialog.
 * Highlight brushes are looked up by resource key and are null when the key is absent.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Üretilen tek şifreyi gösterir. Şifre bir daha gösterilemez; bu yüzden burada
/// kullanıcı adı ve şifreyi panoya alan bir Kopyala düğmesi var.
/// </summary>
internal static class SifreDialog
{
    public static async Task GosterAsync(XamlRoot xamlRoot, SifreSonucu sonuc)
    {
        var govde = new StackPanel { Spacing = 8, MinWidth = 360 };
        govde.Children.Add(new TextBlock
        {
            Text = sonuc.KullaniciAdi,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
        });
        // A read-only text box keeps the password selectable but not editable.
        govde.Children.Add(new TextBox
        {
            Text = sonuc.Sifre,
            FontFamily = new FontFamily("Consolas, Cascadia Mono, Courier New"),
            FontSize = 20,
            IsReadOnly = true,
        });
        govde.Children.Add(new TextBlock
        {
            Text = "Bu şifre bir daha gösterilemez — sunucuda geri okunamaz biçimde saklanıyor. "
                 + "Kaybolursa tek çare yeniden yenilemektir.",
            FontSize = 11, TextWrapping = TextWrapping.Wrap,
            Foreground = Firca("LorrelinAmber"),
        });
        // A zero or negative count adds no line.
        if (sonuc.IptalEdilenOturum > 0)
        {
            govde.Children.Add(new TextBlock
            {
                Text = $"{sonuc.IptalEdilenOturum} açık oturum kapatıldı — kullanıcı yeniden giriş yapacak.",
                FontSize = 11, TextWrapping = TextWrapping.Wrap,
                Foreground = TemaFircalari.YaziIkincil,
            });
        }
        // A null warning list is treated as empty.
        foreach (var uyari in sonuc.Uyarilar ?? Array.Empty<string>())
        {
            govde.Children.Add(new TextBlock
            {
                Text = "⚠ " + uyari,
                FontSize = 11, TextWrapping = TextWrapping.Wrap,
                Foreground = Firca("LorrelinAmber"),
            });
        }

        var dialog = new ContentDialog
        {
            Title = sonuc.YeniHesap ? "Hesap açıldı" : "Şifre yenilendi",
            Content = govde,
            PrimaryButtonText = "Kopyala",
            CloseButtonText = "Kapat",
            XamlRoot = xamlRoot,
        };
        // The handler is attached to the returned instance, which is also the one shown below.
        var stilli = DiyalogStili.ButonDili(
            dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Notr);

        // PrimaryButton'a basınca diyalog kapanmasın — olay iptal edilir, şifre panoya
        // kopyalanır ve diyalog açık kalır.
        stilli.PrimaryButtonClick += (_, args) =>
        {
            // Cancelling keeps the dialog open, so the button can be pressed repeatedly; each
            // press overwrites the clipboard.
            args.Cancel = true;
            var paket = new Windows.ApplicationModel.DataTransfer.DataPackage();
            // The clipboard text has the form "name / password".
            paket.SetText(sonuc.KullaniciAdi + " / " + sonuc.Sifre);
            Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(paket);
        };

        await stilli.ShowAsync();
    }

    /// <summary>
    /// Returns null when the key is missing or its value is not a Brush.
    /// </summary>
    private static Brush? Firca(string anahtar) =>
        Application.Current.Resources.TryGetValue(anahtar, out var deger)
            ? deger as Brush : null;
}
