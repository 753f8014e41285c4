/*
 * Button handlers for one row of the portal account list, each reading the row as a
 * PortalHesapSatiri from the clicked element's Tag. Closing an account and renewing its password
 * each ask for confirmation in a ContentDialog whose default button is Vazgeç, and only then call
 * the view model. The installment ceiling handler builds its dialog in code: scope chips, a level
 * panel, duration toggles and an error line, which it shares with a TavanDialogDurumu object that
 * draws the levels and duration. Every scope change goes through the local BankaSec, and the
 * dialog is handed to that object before the first BankaSec(null) draw.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, IGeriIsteyenSayfa
{
    /// <summary>
    /// Closing only deactivates the account through AktiflikDegistirAsync with aktif false; the
    /// dialog text says the record and password are kept.
    /// </summary>
    private async void HesapKapatButon_Click(object sender, RoutedEventArgs e)
    {
        // Elements whose Tag is not a PortalHesapSatiri fall through, so the click does nothing.
        if (sender is FrameworkElement { Tag: PortalHesapSatiri satir })
        {
            var onay = new ContentDialog
            {
                Title = "Hesap kapatılsın mı?",
                Content = $"{satir.GorunenAd} ({satir.KullaniciAdi}) hesabı kapatılacak.\n\n" +
                          "Müşteri anında giriş yapamaz ve açık oturumu kapanır. " +
                          "Kayıt SİLİNMEZ; listeden yeniden açabilirsiniz, şifresi de korunur.",
                PrimaryButtonText = "Kapat",
                CloseButtonText = "Vazgeç",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot,
            };
            // The primary button gets the Yikici role here, while password renewal uses Onay for
            // the same slot.
            DiyalogStili.ButonDili(onay, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec);
            // Only the Primary result acts; Vazgeç or Escape returns a different result and leaves
            // the account active.
            if (await onay.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.AktiflikDegistirAsync(satir, aktif: false);
        }
    }

    /// <summary>
    /// Asks for confirmation, then has the view model generate a new password for this row.
    /// </summary>
    private async void SifreYenileButon_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { Tag: PortalHesapSatiri satir })
        {
            var onay = new ContentDialog
            {
                Title = "Şifre yenilensin mi?",
                Content = $"{satir.GorunenAd} için yeni bir şifre üretilecek.\n\n" +
                          "Eski şifre geçersiz olur ve müşteri o anda Portal'da açık olan oturumundan da düşer; " +
                          "yeni bilgileri paylaşmadan giriş yapamaz.",
                PrimaryButtonText = "Yenile",
                CloseButtonText = "Vazgeç",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot,
            };
            DiyalogStili.ButonDili(onay, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
            if (await onay.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.ListedenSifreYenileAsync(satir);
        }
    }

    /// <summary>
    /// Opens the installment ceiling editor for a row and returns at once when the row has no Tavan
    /// data.
    /// </summary>
    private async void TavanButon_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement b || b.Tag is not PortalHesapSatiri satir ||
            satir.Tavan is null)
            return;
        // Prepares the view model's ceiling state before any control below reads TavanSeciliBanka
        // or the save flags.
        ViewModel.TavanDialoguHazirla(satir);

        var kapsamCipler = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        var seviyePanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        var ustSinirNotu = new TextBlock { FontSize = 11, Opacity = 0.7, TextWrapping = TextWrapping.Wrap };
        var sureAciklama = new TextBlock { FontSize = 11, Opacity = 0.7, TextWrapping = TextWrapping.Wrap };
        var hataMetni = new TextBlock
        {
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
            Foreground = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
            Visibility = Visibility.Collapsed,
        };
        // The two duration toggles are wired to durum, which decides which one is checked.
        var sureli = new ToggleButton { Content = "24 saat", FontSize = 12 };
        var suresiz = new ToggleButton { Content = "Süresiz", FontSize = 12 };

        var cipler = new List<ToggleButton>();
        // Seviye düğmeleri ve süre seçimi TavanDialogDurumu'nda çizilir.
        var durum = new TavanDialogDurumu
        {
            sayfa = this,
            seviyePanel = seviyePanel,
            ustSinirNotu = ustSinirNotu,
            sureli = sureli,
            suresiz = suresiz,
            sureAciklama = sureAciklama,
            cipler = cipler,
            hataMetni = hataMetni,
        };
        sureli.Click += durum.SureliTiklandi;
        suresiz.Click += durum.SuresizTiklandi;
        // Declared before BankaSec so the local function can capture it and update the primary
        // button after the dialog exists.
        ContentDialog? dialog = null;
        // Every scope click goes through here so the view model stays the single source of the
        // selected bank: chips are re-checked from TavanSeciliBanka rather than from the clicked
        // button, so exactly one chip ends up checked.
        void BankaSec(string? kod)
        {
            ViewModel.TavanSeciliBanka = kod;
            ViewModel.TavanKapsamDegisti();
            foreach (var c in cipler)
                c.IsChecked = Equals(c.Tag as string, ViewModel.TavanSeciliBanka);
            // The upper-limit note appears only for a specific bank; with Tüm bankalar the code is
            // null and the note is collapsed.
            ustSinirNotu.Visibility = ViewModel.TavanSeciliBanka is null
                                      || ViewModel.TavanSeciliBanka == PortalViewModel.TavanGenelBanka
                ? Visibility.Collapsed
                : Visibility.Visible;
            ustSinirNotu.Text = ViewModel.TavanUstSinirNotu;
            // Draws the levels and duration and offers "Varsayılana Dön" when the scope has a saved ceiling.
            durum.BankaSec(kod);
            // Keeps the Kaydet text and its enabled state in step with the view model after each
            // scope change.
            if (dialog is not null)
            {
                dialog.PrimaryButtonText = ViewModel.TavanKaydetmeAciklamasi;
                dialog.IsPrimaryButtonEnabled = ViewModel.TavanKaydetEtkin;
            }
        }

        // Önce genel tavan, sonra banka istisnaları tek listede görünür.
        var genelBtn = new ToggleButton { Content = "Tüm bankalar", FontSize = 12, Tag = null };
        // This chip's Tag is null, so Equals(null, null) checks it whenever TavanSeciliBanka is
        // null.
        genelBtn.Click += (_, _) => BankaSec(null);
        cipler.Add(genelBtn);
        kapsamCipler.Children.Add(genelBtn);
        // Adds one chip per bank in satir.Tavan.Cipler; inactive banks get a "(pasif)" label but
        // can still be selected.
        foreach (var b2 in satir.Tavan.Cipler)
        {
            var cip = new ToggleButton
            {
                Content = b2.Aktif ? b2.BankaAdi : $"{b2.BankaAdi} (pasif)",
                FontSize = 12,
                Tag = b2.BankaKodu,
            };
            var kod = b2.BankaKodu;
            cip.Click += (_, _) => BankaSec(kod);
            cipler.Add(cip);
            kapsamCipler.Children.Add(cip);
        }

        var icerik = new StackPanel { Spacing = 10, MinWidth = 420 };
        icerik.Children.Add(new TextBlock { Text = "Kapsam", FontSize = 12, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        icerik.Children.Add(kapsamCipler);
        icerik.Children.Add(new TextBlock { Text = "Taksit tavanı", FontSize = 12, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        icerik.Children.Add(seviyePanel);
        icerik.Children.Add(ustSinirNotu);
        icerik.Children.Add(new TextBlock { Text = "Süre", FontSize = 12, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        icerik.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6, Children = { sureli, suresiz } });
        icerik.Children.Add(sureAciklama);
        icerik.Children.Add(hataMetni);

        // The ScrollViewer caps the content at 460 pixels so a long chip or level list scrolls
        // instead of growing the dialog.
        dialog = new ContentDialog
        {
            Title = $"Taksit tavanı — {satir.GorunenAd}",
            Content = new ScrollViewer { Content = icerik, MaxHeight = 460 },
            PrimaryButtonText = "Kaydet",
            CloseButtonText = "Kapat",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };
        // ButonDili returns the styled dialog, which replaces the reference the handlers use.
        dialog = DiyalogStili.ButonDili(dialog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // durum needs the dialog before the first draw below.
        durum.dialog = dialog;
        // The first call selects the general scope: it checks Tüm bankalar, draws the levels and
        // sets the primary button text.
        BankaSec(null);

        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // Cancel first so the dialog stays open on a missing level or a failed save; it is
            // hidden only after TavanKaydetAsync reports success.
            args.Cancel = true;
            // Checked again here even though BankaSec may already have disabled the button.
            if (!ViewModel.TavanKaydetEtkin)
            {
                hataMetni.Text = "Önce bir taksit seviyesi seçin.";
                hataMetni.Visibility = Visibility.Visible;
                return;
            }
            hataMetni.Visibility = Visibility.Collapsed;
            if (await ViewModel.TavanKaydetAsync())
                dialog.Hide();
            else
            {
                // Falls back to a fixed message when the view model gives no error text.
                hataMetni.Text = ViewModel.TavanDialogHatasi ?? "Taksit tavanı kaydedilemedi.";
                hataMetni.Visibility = Visibility.Visible;
            }
        };
        // Handlers run in subscription order, so TavanSilmeDurumu is reset to false before
        // durum.KaldirTiklandi runs.
        dialog.SecondaryButtonClick += (_, _) => ViewModel.TavanSilmeDurumu = false;
        dialog.SecondaryButtonClick += durum.KaldirTiklandi;

        // Returns only when the dialog closes, either through Kapat or through Hide after a
        // successful save.
        await dialog.ShowAsync();
    }
}
