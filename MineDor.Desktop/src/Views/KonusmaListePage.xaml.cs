/*
 * Shows the conversation list page, refreshing it through its view model when the page loads and
 * handing every navigation (back, new conversation, opening a conversation) to the navigation
 * service. Opening a conversation passes the clicked row's Id to the message page.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views
{
    /// <summary>
    /// KonusmaListePage - Gelen kutusu. Konusma listesi.
    /// </summary>
    public sealed partial class KonusmaListePage : Page
    {
        /// <summary>
        /// Resolved once, when the page is constructed, from the app-wide service container;
        /// GetRequiredService throws if the view model is not registered.
        /// </summary>
        public KonusmaListeViewModel ViewModel { get; } =
            global::MineDor.Desktop.App.Services.GetRequiredService<KonusmaListeViewModel>();

        public KonusmaListePage()
        {
            InitializeComponent();
        }

        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh is skipped whenever the command reports it cannot run.
            if (ViewModel.YenileCommand.CanExecute(null))
                await ViewModel.YenileCommand.ExecuteAsync(null);
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            var navigation = global::MineDor.Desktop.App.Services.GetRequiredService<INavigationService>();
            // With no back history, the user lands on HomePage with a cleared stack.
            if (!navigation.GoBack())
                navigation.NavigateAndClearStack<HomePage>();
        }

        private void YeniKonusma_Click(object sender, RoutedEventArgs e)
        {
            var navigation = global::MineDor.Desktop.App.Services.GetRequiredService<INavigationService>();
            navigation.Navigate<YeniKonusmaPage>();
        }

        private void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clicks on anything other than a KonusmaSatir row are ignored.
            if (e.ClickedItem is not KonusmaSatir satir) return;
            var navigation = global::MineDor.Desktop.App.Services.GetRequiredService<INavigationService>();
            navigation.Navigate<MesajEkraniPage>(satir.Id);
        }
    }
}
