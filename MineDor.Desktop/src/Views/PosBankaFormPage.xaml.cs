/*
 * Hosts the bank POS add form with a view model taken from the app's service container. When the
 * view model reports Kaydedildi as true, the page goes back. A template picked in the combo box is
 * passed to SablonUygula. On load, the page calls RolGuard.GelistiriciDegilseYonlendir.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// Banka POS ekleme formu; PosBankaListePage'in "Yeni" düğmesiyle açılır.
    /// </summary>
    public sealed partial class PosBankaFormPage : Page
    {
        public PosBankaFormViewModel ViewModel { get; } = App.Services.GetRequiredService<PosBankaFormViewModel>();

        public PosBankaFormPage()
        {
            InitializeComponent();
            // Kayıt başarılı olunca listeye dönülür.
            ViewModel.PropertyChanged += (_, e) =>
            {
                // Only a change to true navigates; resetting Kaydedildi to false leaves the page
                // open.
                if (e.PropertyName == nameof(ViewModel.Kaydedildi) && ViewModel.Kaydedildi)
                {
                    GeriDon();
                }
            };
        }

        private void Page_Loaded(object sender, RoutedEventArgs e) => RolGuard.GelistiriciDegilseYonlendir();

        private void Sablon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox { SelectedItem: PosBankaSablonu sablon })
            {
                ViewModel.SablonUygula(sablon);
            }
        }

        private void Back_Click(object sender, RoutedEventArgs e) => GeriDon();

        private static void GeriDon()
        {
            var navigasyon = App.Services.GetRequiredService<INavigationService>();
            // When there is no page to go back to, the app opens PosBankaListePage with a cleared
            // history.
            if (!navigasyon.GoBack())
            {
                navigasyon.NavigateAndClearStack<PosBankaListePage>(null);
            }
        }
    }
}
