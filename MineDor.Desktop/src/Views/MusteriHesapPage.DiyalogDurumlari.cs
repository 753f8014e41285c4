/*
 * Backs a customer-account page's leave confirmation and three dialogs with state objects. Each
 * object holds the page, its dialog and the controls the page hands it, forwards input to the
 * page's ViewModel, and writes results back as error text, button labels or button enablement.
 * Save handlers take a deferral, so the dialog waits for the async ViewModel call and stays open
 * when that call reports an error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls.Primitives;
using MineDor.Desktop.Controls;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.ViewModels;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.System;
using Windows.UI;

namespace MineDor.Desktop.Views;

public sealed partial class MusteriHesapPage : Page, Services.IGeriIsteyenSayfa
{
    // Şifre ekranda gösterilmişken çıkılmadan önce onay alır.
    private async void OnayliGeriDon()
    {
        // The question is asked only when the ViewModel requires it; otherwise the method goes
        // straight to GeriDon.
        if (ViewModel.CikisOnayiGerekli)
        {
            var onay = new ContentDialog
            {
                Title = "Giriş bilgilerini paylaştınız mı?",
                Content = "Şifre bir daha gösterilemez. Paylaşmadan çıkarsanız müşteri giriş yapamaz; yeni bir şifre üretmeniz gerekir.",
                PrimaryButtonText = "Yine de çık",
                CloseButtonText = "Ekranda kal",
                DefaultButton = ContentDialogButton.Close,
            };
            // WinUI needs XamlRoot set before ShowAsync, or the dialog cannot be shown.
            onay.XamlRoot = XamlRoot;

            var sonuc = await DiyalogStili.ButonDili(onay, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
            // Only the primary "Yine de çık" button leaves the page. Close, Escape and Enter (the
            // default is Close) all keep the user on the page.
            if (sonuc != ContentDialogResult.Primary)
                return;
        }

        GeriDon();
    }

    /// <summary>
    /// Fields are assigned by whoever builds the dialog before KaydetAsync runs; null! only
    /// silences nullability checks. cakisanMerkez keeps the code whose save ran into existing
    /// accounts.
    /// </summary>
    private sealed class GrDialogDurumu
    {
        public MusteriHesapPage sayfa = null!;
        public PortalHesapSatiri satir = null!;
        public ContentDialog dialog = null!;
        public TextBlock hataMetni = null!;
        public string kovaKodu = null!;
        public bool ekleme;
        public string? cakisanMerkez;

        internal async Task KaydetAsync(string srmrkKodu, bool ragmen)
        {
            // Clears the previous attempt's error so stale text is not shown while the save runs.
            hataMetni.Visibility = Visibility.Collapsed;
            var sonuc = await sayfa.ViewModel.GrDialogKaydetAsync(satir, kovaKodu, srmrkKodu, ekleme, ragmen);
            if (sonuc.Basarili)
            {
                // Success closes the dialog itself; every failure path leaves it open.
                dialog.Hide();
                return;
            }

            if (sonuc.Cakisanlar.Count > 0)
            {
                // Records the conflicting code and relabels the primary button to "Yine de ata",
                // leaving the dialog open for a repeat attempt. For conflicts with users a and b,
                // the message lists "a, b".
                cakisanMerkez = srmrkKodu;
                string kullanicilar = string.Join(", ", sonuc.Cakisanlar.Select(h => h.KullaniciAdi));
                hataMetni.Text = "Bu müşteride zaten hesap var: " + kullanicilar
                    + ". Aynı müşteriye ikinci hesap açmak meşrudur (patron + muhasebe), ama yanlışlıkla ikinci bir kullanıcı adı üretmeyin.";
                dialog.PrimaryButtonText = "Yine de ata";
            }
            else
            {
                // Falls back to a generic message when the ViewModel gives no error text.
                hataMetni.Text = sonuc.Hata ?? "İşlem tamamlanamadı.";
            }

            hataMetni.Visibility = Visibility.Visible;
        }
    }

    private sealed class VergiNoDialogDurumu
    {
        public MusteriHesapPage sayfa = null!;
        public PortalHesapSatiri satir = null!;
        public ContentDialog dialog = null!;
        public TextBox vknKutusu = null!;
        public TextBox aciklamaKutusu = null!;
        public TextBlock hataMetni = null!;

        // Yalnızca rakam kabul eder; en az 10 hane girilince kaydetme açılır.
        internal void VknDegisti(object sender, TextChangedEventArgs e)
        {
            // Strips every non-digit, so a paste of "12-34 56" becomes "123456".
            string rakamlar = new string(vknKutusu.Text.Where(char.IsDigit).ToArray());
            if (rakamlar != vknKutusu.Text)
            {
                // Writing Text raises TextChanged again, but the second pass finds nothing to
                // strip, so it does not loop. The caret is then moved to the end, because
                // replacing the text resets it.
                vknKutusu.Text = rakamlar;
                vknKutusu.SelectionStart = rakamlar.Length;
            }
            // Only a minimum length is checked here; longer input is left to the ViewModel.
            dialog.IsPrimaryButtonEnabled = rakamlar.Length >= 10;
        }

        internal async void KaydetTiklandi(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // Until Complete is called, the dialog does not close. Setting Cancel before Complete
            // keeps it open to show the error.
            var erteleme = args.GetDeferral();
            var hata = await sayfa.ViewModel.VergiNoEkleAsync(satir, vknKutusu.Text, aciklamaKutusu.Text);
            if (!string.IsNullOrEmpty(hata))
            {
                hataMetni.Text = hata;
                hataMetni.Visibility = Visibility.Visible;
                args.Cancel = true;
            }
            erteleme.Complete();
        }
    }

    private sealed class TavanDialogDurumu
    {
        public MusteriHesapPage sayfa = null!;
        public StackPanel seviyePanel = null!;
        public TextBlock ustSinirNotu = null!;
        public ToggleButton sureli = null!;
        public ToggleButton suresiz = null!;
        public TextBlock sureAciklama = null!;
        public List<ToggleButton> cipler = null!;
        public ContentDialog? dialog;
        public TextBlock hataMetni = null!;

        internal void SeviyeleriCiz()
        {
            seviyePanel.Children.Clear();
            // The number of levels comes from TavanKaynak.UrunTavani, or 9 when there is no
            // source. For example, with 6 levels, TavanUstSinir 4 and TavanSeciliTaksit 3, the
            // buttons are 1–6. Buttons 5 and 6 are disabled at 0.4 opacity, and 1–3 get the accent
            // style.
            for (int tavan = sayfa.ViewModel.TavanKaynak?.UrunTavani ?? 9, d = 1; d <= tavan; d++)
            {
                // A per-iteration copy is needed because all iterations share one for-loop
                // variable. Without it, every click would see the final value.
                int deger = d;
                bool etkin = deger <= sayfa.ViewModel.TavanUstSinir;
                bool secili = deger <= sayfa.ViewModel.TavanSeciliTaksit;
                var dugme = new Button
                {
                    Content = deger.ToString(CultureInfo.InvariantCulture),
                    MinWidth = 34,
                    FontSize = 12,
                    IsEnabled = etkin,
                    Opacity = etkin ? 1 : 0.4,
                };
                if (secili && etkin)
                    dugme.Style = (Style)Application.Current.Resources["AccentButtonStyle"];

                // A click redraws the whole panel, so the selection highlight moves and the old
                // buttons and their handlers are discarded.
                dugme.Click += (_, _) =>
                {
                    sayfa.ViewModel.TavanSeciliTaksit = deger;
                    SeviyeleriCiz();
                    SureyiGuncelle();
                };
                seviyePanel.Children.Add(dugme);
            }

            ustSinirNotu.Text = sayfa.ViewModel.TavanUstSinirNotu ?? string.Empty;
            // The note is hidden only when it is null; an empty string leaves it visible but
            // blank.
            ustSinirNotu.Visibility = sayfa.ViewModel.TavanUstSinirNotu == null ? Visibility.Collapsed : Visibility.Visible;
        }

        internal void SureyiGuncelle()
        {
            // Both toggles come from the single TavanSuresiz flag, so exactly one of them is
            // checked.
            sureli.IsChecked = !sayfa.ViewModel.TavanSuresiz;
            suresiz.IsChecked = sayfa.ViewModel.TavanSuresiz;
            sureAciklama.Text = sayfa.ViewModel.TavanSureAciklamasi;
        }

        internal void SureliTiklandi(object sender, RoutedEventArgs e)
        {
            sayfa.ViewModel.TavanSuresiz = false;
            SureyiGuncelle();
        }

        internal void SuresizTiklandi(object sender, RoutedEventArgs e)
        {
            sayfa.ViewModel.TavanSuresiz = true;
            SureyiGuncelle();
        }

        /// <summary>
        /// A null code stands for all banks, as passed by TumBankalarTiklandi. The ViewModel is
        /// told the scope changed before the redraw, so the levels and duration shown match the new
        /// bank.
        /// </summary>
        internal void BankaSec(string? bankaKodu)
        {
            sayfa.ViewModel.TavanSeciliBanka = bankaKodu;
            sayfa.ViewModel.TavanKapsamDegisti();
            foreach (var cip in cipler)
                cip.IsChecked = cip.Tag as string == bankaKodu;

            SeviyeleriCiz();
            SureyiGuncelle();
            // The dialog may not exist yet, for example when BankaSec runs during setup. An empty
            // SecondaryButtonText hides the reset button.
            if (dialog != null)
            {
                dialog.SecondaryButtonText = sayfa.ViewModel.TavanKaldirGoster ? "Varsayılana Dön" : string.Empty;
                dialog.IsPrimaryButtonEnabled = sayfa.ViewModel.TavanKaydetEtkin;
            }
        }

        internal RoutedEventHandler BankaTiklamasi(string kod) => (_, _) => BankaSec(kod);

        internal void TumBankalarTiklandi(object sender, RoutedEventArgs e)
        {
            BankaSec(null);
        }

        internal async void KaydetTiklandi(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            var erteleme = args.GetDeferral();
            await sayfa.ViewModel.TavanKaydetAsync();
            // Unlike the VergiNo save, the error is read from the ViewModel's TavanDialogHatasi
            // after the call rather than returned by it.
            var hata = sayfa.ViewModel.TavanDialogHatasi;
            if (!string.IsNullOrEmpty(hata))
            {
                hataMetni.Text = hata;
                hataMetni.Visibility = Visibility.Visible;
                args.Cancel = true;
            }
            erteleme.Complete();
        }

        internal async void KaldirTiklandi(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            var erteleme = args.GetDeferral();
            // Uses the same deferral and cancel pattern as saving, so a failed reset keeps the
            // dialog open with the message.
            await sayfa.ViewModel.TavanKaldirAsync();
            var hata = sayfa.ViewModel.TavanDialogHatasi;
            if (!string.IsNullOrEmpty(hata))
            {
                hataMetni.Text = hata;
                hataMetni.Visibility = Visibility.Visible;
                args.Cancel = true;
            }
            erteleme.Complete();
        }
    }
}
