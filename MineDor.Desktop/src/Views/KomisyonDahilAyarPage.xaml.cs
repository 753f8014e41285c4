/*
 * Settings page that gets its view model from the app's service container when the page is
 * created, then drives it from UI events. On load it runs the role check and, if that passes,
 * awaits the view model's load command. Leaving the page cancels that command. The three list
 * click handlers pass the clicked item to the matching view model selection method.
 */
#pragma warning disable 1591

using Microsoft.Extensions.DependencyInjection;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// KomisyonDahilAyarPage
    ///
    /// Ödeme komisyonunun hangi taksitlerde dahil edileceğini Genel / Kullanıcı / Cari
    /// kapsamında belirleyen ayar ekranı.
    /// </summary>
    public sealed partial class KomisyonDahilAyarPage
        : global::Microsoft.UI.Xaml.Controls.Page
    {
        /// <summary>
        /// ViewModel'e erişim.
        /// </summary>
        public MineDor.Desktop.ViewModels.KomisyonDahilAyarViewModel ViewModel { get; }
            = App.Services.GetRequiredService<MineDor.Desktop.ViewModels.KomisyonDahilAyarViewModel>();

        public KomisyonDahilAyarPage()
        {
            this.InitializeComponent();
        }

        private async void Page_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // When RolGuard.GelistiriciDegilseYonlendir returns true the handler returns at once,
            // so no data is loaded.
            if (RolGuard.GelistiriciDegilseYonlendir()) return;

            // The load starts only when the command reports it can run, which avoids starting it
            // when CanExecute returns false.
            if (ViewModel.YukleCommand.CanExecute(null))
                await ViewModel.YukleCommand.ExecuteAsync(null);
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // Requests cancellation of any load still in progress before the base navigation
            // handling runs.
            ViewModel.YukleCommand.Cancel();
            base.OnNavigatedFrom(e);
        }

        private void Back_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
            // If GoBack returns false, the fallback opens HomePage with the back stack cleared.
            if (!nav.GoBack())
                nav.NavigateAndClearStack<HomePage>();
        }

        /// <summary>Kullanıcı tanımlı ayar listesinde tıklanan ayarı seçer.</summary>
        private void KullaniciTanimli_Click(object sender, global::Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            // Clicked items of any other type are ignored, so only a settings record reaches the
            // view model.
            if (e.ClickedItem is MineDor.Core.Models.PosKomisyonDahilScopeAyar ayar)
                ViewModel.KullaniciAyarSec(ayar);
        }

        /// <summary>Cari tanımlı ayar listesinde tıklanan ayarı seçer.</summary>
        private void CariTanimli_Click(object sender, global::Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            if (e.ClickedItem is MineDor.Core.Models.PosKomisyonDahilScopeAyar ayar)
                ViewModel.CariAyarSec(ayar);
        }

        /// <summary>Cari öneri listesindeki bir cariye tıklanınca seçer.</summary>
        private void CariOneri_Click(object sender, global::Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            if (e.ClickedItem is MineDor.Core.Models.PosCariArama cari)
                ViewModel.CariSec(cari);
        }
    }
}
