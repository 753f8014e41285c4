/*
 * Shows the Patron data status page: each navigation checks the role guard, builds a new view
 * model for the firm passed as parameter (or none), refreshes bindings and starts loading without
 * awaiting it. Initial load, refresh and retry all go through one wrapper that turns exceptions
 * into the view model's error text.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// Patron için veri durumunu (fiş tarihleri, doluluklar, sayaçlar, paneller) gösteren sayfa.
    /// Alt başlığı gezinme parametresi olarak gelen <see cref="PatronFirmaGirdisi"/> üzerinden alır;
    /// parametre yoksa tüm firmalar için yüklenir.
    /// </summary>
    public sealed partial class PatronVeriDurumuPage : Page
    {
        private readonly INavigationService _gezinme;

        public PatronVeriDurumuPage()
        {
            InitializeComponent();
            _gezinme = App.Services.GetRequiredService<INavigationService>();
        }

        public PatronVeriDurumuViewModel ViewModel { get; private set; } = null!;

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // A true result means the guard already redirected, so no view model is created.
            if (RolGuard.PatronPanoYoksaYonlendir())
                return;

            // A missing or differently typed parameter yields a null firm.
            var firma = (e?.Parameter as PatronFirmaGirdisi)?.Firma;

            var repo = App.Services.GetRequiredService<IPatronRepository>();
            ViewModel = new PatronVeriDurumuViewModel(repo, firma)
            {
                AltBaslik = PatronSayfaYardimcisi.AltBaslik(firma)
            };

            // Compiled bindings aren't notified when ViewModel is replaced, so they must be
            // re-read here.
            Bindings.Update();
            _ = YukleGuvenliAsync();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // ViewModel is still null if the guard redirected on the first navigation.
            ViewModel?.Dispose();
        }

        private async Task YukleGuvenliAsync(bool yenile = false)
        {
            // Any exception ends up as Hata instead of escaping the discarded or async void
            // callers.
            try { await ViewModel.YukleAsync(yenile); }
            catch (Exception ex) { ViewModel.Hata = ex.Message; }
        }

        private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

        /// <summary>
        /// Hata şeridinin kapatma düğmesine basıldığında hatayı ViewModel üzerinden kapatır.
        /// </summary>
        private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel.HatayiKapat();

        private async void Yenile_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync(yenile: true);

        private async void TekrarDene_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync();
    }
}
