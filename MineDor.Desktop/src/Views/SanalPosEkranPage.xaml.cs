/*
 * Drives a card-charge screen. Two view models come from the service container, and the amount,
 * card number and expiry boxes are reformatted on every keystroke. Property changes raised by the
 * charge view model turn into navigation or focus moves. All three text handlers share
 * BicimUygula, which writes formatted text back while _bicimYaziliyor is set, so the TextChanging
 * event that write triggers is ignored. Screen-capture exclusion is switched on during first-load
 * setup and off when the page unloads.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Views
{
    public sealed partial class SanalPosEkranPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        private const uint WDA_NONE = 0;

        /// <summary>
        /// Value passed to SetWindowDisplayAffinity to keep the window out of screen captures;
        /// WDA_NONE restores normal capture.
        /// </summary>
        private const uint WDA_EXCLUDEFROMCAPTURE = 0x11;

        /// <summary>
        /// Set by the first Page_Loaded run, so later Loaded events skip the one-time setup and the
        /// acquirer load.
        /// </summary>
        private bool _kuruldu;

        /// <summary>
        /// True only while BicimUygula assigns Text, so the TextChanging handlers return early
        /// instead of reformatting their own output.
        /// </summary>
        private bool _bicimYaziliyor;

        [global::System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetWindowDisplayAffinity(global::System.IntPtr hWnd, uint dwAffinity);

        /// <summary>
        /// The returned bool is ignored and any exception is swallowed, so a failed call leaves
        /// capture behaviour as it was without stopping the page.
        /// </summary>
        private static void GuvenliEkran(bool aktif)
        {
            try
            {
                SetWindowDisplayAffinity(App.WindowHandle, aktif ? WDA_EXCLUDEFROMCAPTURE : WDA_NONE);
            }
            catch
            {
            }
        }

#pragma warning disable CA1822
        /// <summary>
        /// Resolved from the container when the page is constructed, before InitializeComponent
        /// runs.
        /// </summary>
        public MineDor.Desktop.ViewModels.KartGecViewModel KartGec { get; } = App.Services.GetRequiredService<MineDor.Desktop.ViewModels.KartGecViewModel>();
#pragma warning restore CA1822

        public MineDor.Desktop.ViewModels.GecilenKartlarViewModel Gecilen { get; } = App.Services.GetRequiredService<MineDor.Desktop.ViewModels.GecilenKartlarViewModel>();

        /// <summary>
        /// Amount text after the previous edit; a shorter new text marks the edit as a deletion for
        /// TutarGirdi.Yaz.
        /// </summary>
        private string _tutarOnceki = string.Empty;

        /// <summary>
        /// Expiry text after the previous edit, used the same way for KartSkt.Bicimle.
        /// </summary>
        private string _sktOnceki = string.Empty;

        public SanalPosEkranPage()
        {
            this.InitializeComponent();
            // Restores normal screen capture each time the page unloads.
            this.Unloaded += (_, _) => GuvenliEkran(false);
            // Keeps _tutarOnceki equal to the filled text, so the next amount edit is compared
            // against it.
            KartGec.TutarBakiyeyleDolduruldu += (_, _) => TutarImleciniSonaAl();
            KartGec.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(MineDor.Desktop.ViewModels.KartGecViewModel.Hazir3dOturum) &&
                    KartGec.Hazir3dOturum is { } oturum)
                {
                    App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>().Navigate<MineDor.Desktop.Views.Pos3dWebViewPage>(oturum);
                    // Cleared after navigating, and the `is { }` pattern skips a null value if a
                    // change for this property is raised again.
                    KartGec.Hazir3dOturum = null;
                }
                else if (e.PropertyName == nameof(MineDor.Desktop.ViewModels.KartGecViewModel.TamamlananOrderId) &&
                    KartGec.TamamlananOrderId is { } orderId)
                {
                    // Tahsilat tamamlandı → doğrudan tahsilat detay sayfasına.
                    App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>().Navigate<MineDor.Desktop.Views.PosTahsilatDetayPage>(orderId);
                    // Cleared so the detail page is opened once per completed order id.
                    KartGec.TamamlananOrderId = null;
                }
                else if (e.PropertyName == nameof(MineDor.Desktop.ViewModels.KartGecViewModel.KartNoLuhnGecerli) &&
                         KartGec.KartNoLuhnGecerli == true &&
                         KartGec.KartNoHam.Length >= MineDor.Core.Util.KartNo.TamUzunluk(KartGec.KartNoHam) &&
                         string.IsNullOrEmpty(KartGec.Skt))
                {
                    // Once the card number passes Luhn, is at least as long as KartNo.TamUzunluk
                    // returns for it, and no expiry is set, focus jumps to the expiry box.
                    SktBox.Focus(FocusState.Programmatic);
                }
                else if (e.PropertyName == nameof(MineDor.Desktop.ViewModels.KartGecViewModel.Skt) &&
                         KartGec.SktHam.Length == 4 && string.IsNullOrEmpty(KartGec.Cvv))
                {
                    // With four raw expiry characters and an empty CVV, focus moves on to the CVV
                    // box.
                    CvvBox.Focus(FocusState.Programmatic);
                }
            };
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // A true result ends loading here, before capture exclusion, setup or any data load.
            if (MineDor.Desktop.Services.RolGuard.PosGecilenYoksaYonlendir()) return;
            // Runs on every load, before the one-time setup.
            await KartGec.YerelAgaDonmeyiDeneAsync();
            if (!_kuruldu)
            {
                _kuruldu = true;
                GuvenliEkran(true);
                BaslikText.Text = "Sanal POS";
                MenuButton.Visibility = MineDor.Desktop.Services.RolGuard.IsGelistirici() ? Visibility.Visible : Visibility.Collapsed;
                SekmePivot.SelectedIndex = 0;
                if (MineDor.Desktop.Services.RolGuard.IsDepocu())
                {
                    // Applied before AcquirerYukleAsync runs.
                    KartGec.DepocuVarsayilaniUygula();
                }
                await KartGec.AcquirerYukleAsync();
            }
            // 3DS doğrulamasından dönüldüğünde başarısızlık nedeni (varsa) bir
            // kez tüketilip formda gösterilir.
            if (App.Services.GetRequiredService<MineDor.Desktop.Services.IPos3dSonucState>().Al() is { } neden &&
                !string.IsNullOrWhiteSpace(neden))
            {
                KartGec.DogrulamaHatasi = neden;
            }
            // The charged-cards list reloads on every load, unlike the one-time setup above.
            await Gecilen.YukleAsync();
        }

        private void Tutar_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
        {
            if (_bicimYaziliyor) return;
            var ham = sender.Text;
            // A shorter text means deletion, e.g. a previous text of 5 characters and a new one of
            // 4 passes true.
            BicimUygula(sender, ham, MineDor.Core.Util.TutarGirdi.Yaz(ham, ham.Length < _tutarOnceki.Length, 9), '.');
            // Read back from the box, so the stored text is what BicimUygula wrote, or the raw
            // text if nothing changed.
            _tutarOnceki = sender.Text;
        }

        /// <summary>
        /// Tutar bakiyeyle doldurulduğunda imleci metnin sonuna alır.
        /// </summary>
        private void TutarImleciniSonaAl()
        {
            _tutarOnceki = TutarBox.Text;
            TutarBox.SelectionStart = TutarBox.Text.Length;
        }

        /// <summary>
        /// Kart numarası <see cref="MineDor.Core.Util.KartNo.Bicimle"/> ile
        /// biçimlenir; dolgu karakteri boşluktur.
        /// </summary>
        private void KartNo_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
        {
            if (_bicimYaziliyor) return;
            var ham = sender.Text;
            // No previous text is kept here; Bicimle gets only the raw text.
            BicimUygula(sender, ham, MineDor.Core.Util.KartNo.Bicimle(ham), ' ');
        }

        /// <summary>
        /// Kart son kullanma tarihi: <see cref="MineDor.Core.Util.KartSkt"/> ile
        /// süzülüp biçimlenir; reddedilen girdi bildirilir.
        /// </summary>
        private void Skt_TextChanging(TextBox sender, TextBoxTextChangingEventArgs args)
        {
            if (_bicimYaziliyor) return;
            var ham = sender.Text;
            // Deletion is detected against the last stored expiry text, as for the amount.
            var silindi = ham.Length < _sktOnceki.Length;
            var sonuc = MineDor.Core.Util.KartSkt.Suz(ham);
            BicimUygula(sender, ham, MineDor.Core.Util.KartSkt.Bicimle(sonuc.Deger, silindi), '/');
            _sktOnceki = sender.Text;
            // The rejection is reported after the box has been updated, based on Suz's Reddedilen
            // flag.
            if (sonuc.Reddedilen) KartGec.SktReddiniBildir();
        }

        private void BicimUygula(TextBox kutu, string ham, string bicimli, char dolgu)
        {
            // Returning when the text is already formatted leaves the caret where the user put it.
            if (bicimli == ham) return;
            // Maps the caret from the raw text to the formatted text, given the fill character.
            var imleç = MineDor.Core.Util.GirdiImleci.Tasi(ham, kutu.SelectionStart, bicimli, dolgu);
            // The flag must be set before Text is assigned, because that assignment raises
            // TextChanging synchronously.
            _bicimYaziliyor = true;
            kutu.Text = bicimli;
            // Clamped to 0..length, so an out-of-range mapping cannot throw.
            kutu.SelectionStart = Math.Clamp(imleç, 0, bicimli.Length);
            _bicimYaziliyor = false;
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
            // If GoBack reports failure, Home is opened with the back stack cleared.
            if (!nav.GoBack())
                nav.NavigateAndClearStack<MineDor.Desktop.Views.HomePage>(null);
        }

        private void Cari_Click(object sender, ItemClickEventArgs e)
        {
            // Clicked items of other types are ignored.
            if (e.ClickedItem is MineDor.Core.Models.PosCariArama secilen)
                KartGec.CariSec(secilen);
        }

        private void BankaAyarlar_Click(object sender, RoutedEventArgs e)
            => App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>().Navigate<MineDor.Desktop.Views.PosBankaListePage>(null);

        private void PosKayitlari_Click(object sender, RoutedEventArgs e)
            => App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>().Navigate<MineDor.Desktop.Views.PosAnaPage>(null);

        private void KomisyonDahil_Click(object sender, RoutedEventArgs e)
            => App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>().Navigate<MineDor.Desktop.Views.KomisyonDahilAyarPage>(null);

        private void Taksit_Click(object sender, RoutedEventArgs e)
        {
            // The installment row comes from the sender's Tag; only its N is passed to TaksitSec.
            if (sender is FrameworkElement el && el.Tag is MineDor.Desktop.ViewModels.TaksitSatiriVM satir)
                KartGec.TaksitSec(satir.N);
        }

        private async void MakbuzPdf_Click(object sender, RoutedEventArgs e)
        {
            // Only senders tagged with a GecilenKart proceed.
            if (sender is not FrameworkElement el || el.Tag is not MineDor.Core.Models.GecilenKart kart) return;
            // Download or navigation failures are shown in Gecilen.ErrorMessage instead of leaving
            // this async void handler.
            try
            {
                var bytes = await Gecilen.MakbuzPdfIndirAsync(kart);
                // The PDF file name is built from the card's Seri and Sira.
                var arg = new MineDor.Desktop.Models.PdfViewArg(
                    "Tahsilat Makbuzu", bytes,
                    MineDor.Desktop.Models.MakbuzPdfAdi.Tahsilat(kart.Seri, kart.Sira));
                App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>()
                   .Navigate<MineDor.Desktop.Views.PdfViewerPage>(arg);
            }
            catch (Exception ex)
            {
                Gecilen.ErrorMessage = "Makbuz PDF alınamadı: " + MineDor.Desktop.Services.HataBildir.Mesaj(ex);
            }
        }

        private void Detay_Click(object sender, RoutedEventArgs e)
        {
            string orderId;
            // Rows whose OrderId is null do nothing; the inline assignment captures the id for the
            // navigation call.
            if (sender is FrameworkElement el && el.Tag is MineDor.Core.Models.GecilenKart k && (orderId = k.OrderId) != null)
                App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>()
                   .Navigate<MineDor.Desktop.Views.PosTahsilatDetayPage>(orderId);
        }
    }
}
