/*
 * Code-behind for a page that works against a KullaniciYonetimiViewModel resolved from
 * App.Services. On load it checks RolGuard, then refreshes the view model. Buttons call view-model
 * operations, and a MenuFlyout lists DegistirilebilirRoller. When create or SifreYenileAsync
 * leaves a SifreSonucu, SifreVarsaGosterAsync shows it in a SifreDialog and then clears it.
 */
namespace MineDor.Desktop.Views {
    public sealed partial class KullaniciYonetimiPage : global::Microsoft.UI.Xaml.Controls.Page {
        /// <summary>
        /// The initializer runs before the constructor body, so ViewModel already exists when
        /// InitializeComponent sets up bindings. GetRequiredService throws if the type is not
        /// registered.
        /// </summary>
        public MineDor.Desktop.ViewModels.KullaniciYonetimiViewModel ViewModel { get; } = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<MineDor.Desktop.ViewModels.KullaniciYonetimiViewModel>(App.Services);

        public KullaniciYonetimiPage() {
            this.InitializeComponent();
        }

        private async void Page_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            // When the guard returns true, the method returns before YenileAsync, so no data is
            // loaded.
            if (MineDor.Desktop.Services.RolGuard.GelistiriciDegilseYonlendir()) {
                return;
            }

            // Passing default gives a token that never cancels.
            await ViewModel.YenileAsync(default);
        }

        private void Back_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            var nav = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<MineDor.Desktop.Services.INavigationService>(App.Services);
            // When there is no back entry, HomePage is opened and the stack cleared, so the button
            // always leaves the page.
            if (!nav.GoBack()) {
                nav.NavigateAndClearStack<HomePage>();
            }
        }

        private void RolYetkileri_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<MineDor.Desktop.Services.INavigationService>(App.Services).Navigate<RolYetkileriPage>();
        }

        private void Hata_Kapat(global::Microsoft.UI.Xaml.Controls.InfoBar sender, object args) {
            ViewModel.HatayiTemizle();
        }

        private void Bilgi_Kapat(global::Microsoft.UI.Xaml.Controls.InfoBar sender, object args) {
            ViewModel.BilgiyiTemizle();
        }

        // ----- Yeni hesap -----

        private async void YeniKullanici_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            // The spread passes a new array built from AtanabilirRoller.
            var sonuc = await MineDor.Desktop.Controls.KullaniciAcmaDialog.GosterAsync(
                this.XamlRoot,
                [.. ViewModel.AtanabilirRoller]);
            // A null dialog result returns before any view-model call or password display.
            if (sonuc is null) {
                return;
            }

            await ViewModel.KullaniciAcAsync(
                sonuc.KullaniciAdi, sonuc.AdSoyad, sonuc.Rol, sonuc.TemsilciKodu, sonuc.MikroKullaniciNo);

            // Basarida gecici sifreyi goster.
            await SifreVarsaGosterAsync();
        }

        // ----- Secili hesap islemleri -----

        private async void SifreYenile_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            await ViewModel.SifreYenileAsync();
            await SifreVarsaGosterAsync();
        }

        private async void Aktiflik_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            // Requests the opposite of the current SeciliAktif.
            await ViewModel.AktiflikDegistirAsync(!ViewModel.SeciliAktif);
        }

        private void RolDegistir_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
            // A new flyout is built on each click, so it reflects the current
            // DegistirilebilirRoller.
            var menu = new global::Microsoft.UI.Xaml.Controls.MenuFlyout();
            foreach (var rol in ViewModel.DegistirilebilirRoller) {
                var oge = new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem { Text = rol };
                // Each iteration's rol is a separate variable, so each item passes its own role.
                oge.Click += async (_, _) => await ViewModel.RolDegistirAsync(rol);
                menu.Items.Add(oge);
            }

            // With no roles, one disabled item is shown instead of an empty flyout.
            if (menu.Items.Count == 0) {
                menu.Items.Add(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem
                {
                    Text = "Atanabilir başka rol yok",
                    IsEnabled = false,
                });
            }

            menu.ShowAt(RolDegistirDugmesi);
        }

        private async global::System.Threading.Tasks.Task SifreVarsaGosterAsync() {
            if (ViewModel.SifreSonucu is not { } sonuc) {
                return;
            }

            await MineDor.Desktop.Controls.SifreDialog.GosterAsync(this.XamlRoot, sonuc);
            // Runs only after the dialog is awaited, so clearing happens once the user closes it.
            ViewModel.SifreSonucunuKapat();
        }
    }
}
