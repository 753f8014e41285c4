/*
 * Code-behind for a page that lists bank POS records. It gets its view model from the app's
 * service container and loads the list on page load unless the role guard returns true. Its
 * buttons navigate back, open the form for a new record, or delete the clicked record after a
 * confirmation dialog.
 */
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views
{
    public sealed partial class PosBankaListePage : Page
    {
        /// <summary>
        /// Resolved once per page instance, so XAML bindings use whatever lifetime the container
        /// registers.
        /// </summary>
        public PosBankaListesiViewModel ViewModel { get; } = App.Services.GetRequiredService<PosBankaListesiViewModel>();

        public PosBankaListePage()
        {
            InitializeComponent();
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // A true result from the guard skips loading entirely.
            if (RolGuard.GelistiriciDegilseYonlendir())
            {
                return;
            }
            await ViewModel.YukleAsync(CancellationToken.None);
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            var navigasyon = App.Services.GetRequiredService<INavigationService>();
            // When GoBack reports no history, HomePage is shown and the stack cleared, so the user
            // never stays stranded here.
            if (!navigasyon.GoBack())
            {
                navigasyon.NavigateAndClearStack<HomePage>(null);
            }
        }

        private void Yeni_Click(object sender, RoutedEventArgs e)
        {
            App.Services.GetRequiredService<INavigationService>().Navigate<PosBankaFormPage>(null);
        }

        private async void Sil_Click(object sender, RoutedEventArgs e)
        {
            // The row's PosBanka comes from the clicked element's Tag; any other sender does
            // nothing.
            if ((sender is FrameworkElement fe) && (fe.Tag is PosBanka item))
            {
                var diyalog = new ContentDialog
                {
                    Title = "Banka POS Sil",
                    Content = $"{item.BankaAdi} ({item.BankaKodu}) silinsin mi?",
                    PrimaryButtonText = "Sil",
                    CloseButtonText = "İptal",
                    DefaultButton = ContentDialogButton.Close,
                    XamlRoot = this.XamlRoot
                };

                // Close is the default button, so only an explicit press of "Sil" yields Primary
                // and reaches the delete.
                if (await DiyalogStili.ButonDili(diyalog,
                    DiyalogRol.Yikici,
                    DiyalogRol.Notr,
                    DiyalogRol.Vazgec).ShowAsync() == ContentDialogResult.Primary)
                {
                    await ViewModel.SilAsync(item.Id);
                }
            }
        }
    }
}
