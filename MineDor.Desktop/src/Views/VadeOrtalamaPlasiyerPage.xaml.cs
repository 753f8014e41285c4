/*
 * Loads a report view model, resolved from the app's service container, when the page appears;
 * buttons whose Tag holds a name open VadeOrtalamaCariPage for that name, and Back returns or
 * resets to HomePage.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

public sealed partial class VadeOrtalamaPlasiyerPage : Page
{
    public CariRaporPlasiyerViewModel ViewModel { get; } = App.Services.GetRequiredService<CariRaporPlasiyerViewModel>();

    public VadeOrtalamaPlasiyerPage()
    {
        InitializeComponent();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Checking CanExecute first skips the load whenever the command reports it cannot run.
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    private void Plasiyer_Click(object sender, RoutedEventArgs e)
    {
        // Only buttons whose Tag is a string navigate; any other sender or Tag is ignored.
        if (sender is Button btn && btn.Tag is string plasiyerAdi)
        {
            var nav = App.Services.GetRequiredService<INavigationService>();
            nav.Navigate<VadeOrtalamaCariPage>(plasiyerAdi);
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no earlier page to return to, HomePage opens with the navigation history
        // cleared.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
