/*
 * Shows a list from a view model that is resolved from the app's service container and loaded when
 * the page appears. Clicking an entry opens MutabakatCariPage with that entry's key, and Back
 * returns to the previous page or falls back to HomePage.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Mutabakat — Plasiyer listesi sayfası.
/// Tıklanınca MutabakatCariPage'e yönlendirir.
/// </summary>
public sealed partial class MutabakatPlasiyerPage : Page
{
    public CariRaporPlasiyerViewModel ViewModel { get; } =
        App.Services.GetRequiredService<CariRaporPlasiyerViewModel>();

    public MutabakatPlasiyerPage() { InitializeComponent(); }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The load runs only when the command reports it can execute.
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    private void Plasiyer_Click(object sender, RoutedEventArgs e)
    {
        // Only a Button whose Tag holds a string navigates, and that string becomes the navigation
        // parameter.
        if (sender is Button btn && btn.Tag is string plasiyer)
            App.Services.GetRequiredService<INavigationService>().Navigate<MutabakatCariPage>(plasiyer);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // If there is no earlier page to return to, the app goes to HomePage and clears the
        // navigation history.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
