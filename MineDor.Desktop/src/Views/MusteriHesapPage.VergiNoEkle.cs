/*
 * Builds and shows a dialog in code that adds an extra tax or ID number to the customer account
 * row attached to the clicked element's Tag. The Ekle button is enabled only while the number box
 * holds exactly ten or eleven ASCII digits. On confirm, the digits and the explanation go to
 * ViewModel.VergiNoEkleAsync. A non-empty returned message appears inline and keeps the dialog
 * open; otherwise the dialog closes and a forced list reload starts.
 */
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Müşteri Özeti ekranı.
/// </summary>
public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    /// <summary>Satırdaki müşteri hesabına ek vergi / TC kimlik numarası
    /// eklemek için diyaloğu açar.</summary>
    private async void VergiNoEkleTiklandi(object sender, RoutedEventArgs e)
    {
        // Nothing opens unless the sender is a FrameworkElement whose Tag is a PortalHesapSatiri.
        if ((sender as FrameworkElement)?.Tag is not PortalHesapSatiri satir) return;

        var vknKutusu = new TextBox
        {
            Header = "Vergi / TC kimlik numarası",
            MaxLength = 20,
        };
        var aciklamaKutusu = new TextBox
        {
            Header = "Açıklama (neden eklendi)",
            MaxLength = 200,
        };
        // Stays collapsed until a save attempt returns an error message.
        var hataMetni = new TextBlock
        {
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
            Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
            Visibility = Visibility.Collapsed,
        };

        var panel = new StackPanel { Spacing = 10, MinWidth = 420 };
        panel.Children.Add(new TextBlock
        {
            Text = $"{satir.GorunenAd} ({satir.CariKod})",
            FontSize = 12,
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap,
        });
        panel.Children.Add(new TextBlock
        {
            Text = "Müşteri birden fazla tüzel kişilikse (holding, şahıs + şirket, grup firması) diğer vergi numarasını buraya ekleyin.",
            FontSize = 12,
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap,
        });
        panel.Children.Add(new TextBlock
        {
            Text = "⚠ Bu numaraya ait TÜM carilerin bakiyesi, ekstresi, faturaları ve BİRİM FİYATLARI bu hesaba açılır. Doğru çözüm çoğu zaman Mikro'da carinin vergi numarasını düzeltmektir.",
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
            Foreground = (Brush)Application.Current.Resources["LorrelinAmber"],
        });
        panel.Children.Add(vknKutusu);
        panel.Children.Add(aciklamaKutusu);
        panel.Children.Add(hataMetni);

        // The primary button starts disabled, so an empty box cannot be submitted.
        var dialog = new ContentDialog
        {
            Title = "Vergi numarası ekle",
            Content = panel,
            PrimaryButtonText = "Ekle",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = false,
            XamlRoot = XamlRoot,
        };
        // Buton dili DiyalogStili'nden.
        dialog = DiyalogStili.ButonDili(dialog,
            DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        vknKutusu.TextChanged += (_, _) =>
        {
            // Only ASCII digits are counted, so spaces or dashes are tolerated. For example, "123
            // 456-7890" has 10 digits and enables Ekle. Any edit also hides the previous error.
            var rakamSayisi = vknKutusu.Text.Count(char.IsAsciiDigit);
            dialog.IsPrimaryButtonEnabled = rakamSayisi is 10 or 11;
            hataMetni.Visibility = Visibility.Collapsed;
        };

        // Diyalog kendiliğinden kapanmaz; kayıt başarılıysa elle kapatılır.
        dialog.PrimaryButtonClick += async (d, args) =>
        {
            // Cancelling keeps the dialog open. The deferral holds the click pending during the
            // await, and finally completes it even if the call throws.
            args.Cancel = true;
            var deferral = args.GetDeferral();
            try
            {
                // Uses the same digit filter as the enabling check, so separators are stripped
                // before sending.
                var rakamlar = string.Concat(vknKutusu.Text.Where(char.IsAsciiDigit));
                var mesaj = await ViewModel.VergiNoEkleAsync(satir, rakamlar, aciklamaKutusu.Text);
                if (!string.IsNullOrEmpty(mesaj))
                {
                    hataMetni.Text = mesaj;
                    hataMetni.Visibility = Visibility.Visible;
                    return;
                }
                d.Hide();
                // The reload is not awaited; the dialog is already hidden.
                _ = ViewModel.ListeYukleAsync(zorla: true);
            }
            finally { deferral.Complete(); }
        };

        // The method resumes only after the dialog closes.
        await dialog.ShowAsync();
    }
}
