/*
 * Shows the patron dashboard page, whose ViewModel is built once in the constructor with all
 * features turned on and the repositories from the app's service container. Each time the page is
 * navigated to, the role guard runs first, then loading and the payments access query start
 * without being awaited. After every load, the page checks the shared module state and may go back
 * or refresh the session. Button and menu handlers pass the selected firm on to detail pages
 * through the navigation service.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views {
    /// <summary>
    /// Patron Panosunun sunum katmanı: kartlar, firma seçimi, veri durumu ve
    /// ödemeler girişi.
    /// </summary>
    public sealed partial class PatronPanoPage : Page {
        private readonly INavigationService _gezinme;
        /// <summary>
        /// True only when the page was opened with an automatic-opening parameter; it is cleared
        /// after one automatic go-back so that go-back cannot happen again.
        /// </summary>
        private bool _otomatikAcilis;

        public PatronPanoPage() {
            InitializeComponent();
            _gezinme = App.Services.GetRequiredService<INavigationService>();
            // The payment plan repository is fetched with GetService, so the ViewModel may receive
            // null for it.
            ViewModel = new PatronPanoViewModel(
                App.Services.GetRequiredService<IPatronRepository>(),
                new PatronOzellikleri(
                    OdemelerGorunur: true, FirmaSecilebilir: true,
                    VeriDurumu: true, Konsolide: true),
                App.Services.GetService<IOdemePlaniRepository>());
        }

        public PatronPanoViewModel ViewModel { get; }

        protected override void OnNavigatedTo(NavigationEventArgs e) {
            base.OnNavigatedTo(e);
            // When the guard reports that it took over the navigation, nothing is loaded.
            if (RolGuard.PatronPanoYoksaYonlendir()) return;
            _otomatikAcilis = e.Parameter is PatronPanoAcilisi { Otomatik: true };
            // Both tasks are discarded, so they run side by side and neither blocks navigation.
            _ = YukleGuvenliAsync();
            _ = ViewModel.OdemelerErisiminiSorAsync();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e) {
            base.OnNavigatedFrom(e);
            ViewModel?.Dispose();
        }

        private async Task YukleGuvenliAsync(bool yenile = false) {
            // Any load error becomes the error banner text, and the module check below still runs
            // afterward.
            try { await ViewModel.YukleAsync(yenile); }
            catch (Exception ex) { ViewModel.Hata = ex.Message; }
            ModulKapaliysaToparla();
        }

        /// <summary>
        /// Modül kapalıysa: otomatik açılışta sayfa hâlâ gösteriliyorsa geri
        /// döner; kapalılık bildirildiyse oturum arka planda tazelenir.
        /// </summary>
        private void ModulKapaliysaToparla() {
            if (!PatronModulDurumu.Kapali) return;
            // Goes back only if this page is still the frame's content, so a user who already left
            // is not moved again.
            if (_otomatikAcilis && Frame?.Content == this) {
                _otomatikAcilis = false;
                _gezinme.GoBack();
            }
            // The session refresh runs in the background and is not awaited.
            if (ViewModel.ModulKapaliBildirildi) _ = EngelListesiniTazeleAsync();
        }

        private static async Task EngelListesiniTazeleAsync() {
            try {
                await App.Services.GetRequiredService<IAuthService>()
                    .TryReloginAsync().ConfigureAwait(true);
            } catch (Exception) { }
        }

        private void Geri_Click(object sender, RoutedEventArgs e)
            => _gezinme.GoBack();

        private void HataSeridi_Kapat(InfoBar sender, object args)
            => ViewModel.HatayiKapat();

        private async void Yenile_Click(object sender, RoutedEventArgs e)
            => await YukleGuvenliAsync(yenile: true);

        private async void TekrarDene_Click(object sender, RoutedEventArgs e)
            => await YukleGuvenliAsync();

        private void FirmaMenusu_Aciliyor(object sender, object e) {
            if (sender is not MenuFlyout menu) return;
            // The items are rebuilt on every opening, so the menu shows the current firm list and
            // selection.
            menu.Items.Clear();
            void Ekle(string metin, string? kod) {
                var oge = new RadioMenuFlyoutItem {
                    Text = metin,
                    IsChecked = string.Equals(ViewModel.Firma, kod,
                        StringComparison.Ordinal)
                };
                oge.Click += async (_, _) => {
                    // Errors from switching firms are dropped, so a failed click leaves the menu
                    // usable.
                    try { await ViewModel.FirmaSecAsync(kod); }
                    catch (Exception) { }
                };
                menu.Items.Add(oge);
            }
            // For example, with two firms and the consolidated option visible, the menu shows four
            // items, with "Ana firma" first and "hepsi" last.
            Ekle("Ana firma", null);
            foreach (PatronFirma firma in ViewModel.Firmalar)
                Ekle(firma.Ad, firma.Kod);
            if (ViewModel.KonsolideSecenegiGorunur) Ekle("Tüm firmalar", "hepsi");
        }

        /// <summary>Veri durumu sayfasını seçili firmayla açan düğme.</summary>
        private void VeriDurumu_Click(object sender, RoutedEventArgs e)
            => _gezinme.Navigate<PatronVeriDurumuPage>(
                new PatronFirmaGirdisi(ViewModel.Firma));

        /// <summary>
        /// Üst şeritteki ve liste başındaki ödemeler giriş kartlarının tıklaması.
        /// </summary>
        private void Odemeler_Tiklandi(object sender, RoutedEventArgs e)
            => _gezinme.Navigate<PatronOdemelerPage>(null);

        /// <summary>
        /// Tıklanabilir bir kart, seçili firmayla birlikte kendi detay sayfasına gider.
        /// </summary>
        private void Kart_Click(object sender, ItemClickEventArgs e) {
            // Clicks on items that are not dashboard cards, or on cards that are not clickable,
            // are ignored.
            if (e?.ClickedItem is not PatronPanelGorunumu kart || !kart.Tiklanabilir) return;
            var hedef = PatronSayfaYardimcisi.DetayHedefi(kart.Panel.Tur, kart.Panel.Anahtar,
                kart.Panel.Baslik, ViewModel.Firma);
            // The pattern matches only a non-null tuple, so a card that has no detail target does
            // nothing.
            if (hedef is (var sayfa, var parametre)) _gezinme.Navigate(sayfa, parametre);
        }
    }
}
