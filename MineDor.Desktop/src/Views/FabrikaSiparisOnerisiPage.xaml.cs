/*
 * Code-behind that takes its view model from App.Services, runs the view model's load command when
 * the page loads, and passes button clicks to the view model. The clicks set the target month from
 * a toggle button's Tag, hide a group after a confirmation dialog, show a hidden group again by
 * its key, and navigate back.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using System.Globalization;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;
using WinRT;

namespace MineDor.Desktop.Views
{
    public sealed partial class FabrikaSiparisOnerisiPage: Page
    {
        /// <summary>
        /// GetRequiredService throws if the view model type is not registered.
        /// </summary>
        public FabrikaSiparisOnerisiViewModel ViewModel { get; } = App.Services.GetRequiredService<FabrikaSiparisOnerisiViewModel>();

        public FabrikaSiparisOnerisiPage()
        {
            InitializeComponent();
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading is skipped when the command reports it cannot execute.
            if (ViewModel.YukleCommand.CanExecute(null))
                await ViewModel.YukleCommand.ExecuteAsync(null);
        }

        private void HedefAy_Click(object sender, RoutedEventArgs e)
        {
            // The Tag must be an integer string parsed with the invariant culture. For example,
            // Tag "3" sets HedefAy to 3, while a non-numeric Tag changes nothing.
            if (sender is ToggleButton tb
                && tb.Tag is string s
                && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int ay))
            {
                ViewModel.HedefAy = ay;
                // Keeps the clicked toggle checked, so clicking an already-checked month does not
                // uncheck it.
                tb.IsChecked = true;
            }
        }

        // Bu grup önerilerden gizlensin mi? (evet/hayır) — sebep yok, direkt gizle.
        private async void Gizle_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button btn && btn.Tag is FabrikaSatirGoruntu satir)
            {
                var dlg = new ContentDialog
                {
                    Title = "Ürünü gizle",
                    Content = $"\"{satir.GrupAd}\" öneri listesinden gizlensin mi? İstediğiniz zaman üstteki “Gizlenenler” menüsünden geri açabilirsiniz.",
                    PrimaryButtonText = "Gizle",
                    CloseButtonText = "Vazgeç",
                    DefaultButton = ContentDialogButton.Close,
                    XamlRoot = XamlRoot
                };
                // The returned dialog is the one shown afterwards.
                dlg = MineDor.Desktop.Controls.DiyalogStili.ButonDili(dlg,
                    MineDor.Desktop.Controls.DiyalogRol.Onay,
                    MineDor.Desktop.Controls.DiyalogRol.Notr,
                    MineDor.Desktop.Controls.DiyalogRol.Vazgec);

                // Only the primary button hides the group, passing both its key and display name.
                if (await dlg.ShowAsync() == ContentDialogResult.Primary)
                    await ViewModel.GizleAsync(satir.GrupAnahtari, satir.GrupAd);
            }
        }

        // Gizli bir grubu geri açar.
        private async void Goster_Click(object sender, RoutedEventArgs e)
        {
            // Tags that are not strings are ignored.
            if (sender is Button btn && btn.Tag is string anahtar)
                await ViewModel.GosterAsync(anahtar);
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
            // When there is no page to go back to, opens HomePage and clears the navigation
            // history.
            if (!nav.GoBack())
                nav.NavigateAndClearStack<HomePage>();
        }
    }
}
