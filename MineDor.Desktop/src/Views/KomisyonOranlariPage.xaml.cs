/*
 * Code-behind that runs the view model's load command when the page loads, cancels it when
 * leaving, and handles the back button.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Banka Komisyon Oranları sayfası.
/// </summary>
public sealed partial class KomisyonOranlariPage : Page
{
    public KomisyonOranlariViewModel ViewModel { get; } =
        App.Services.GetRequiredService<KomisyonOranlariViewModel>();

    public KomisyonOranlariPage()
    {
        InitializeComponent();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Loading starts only if the command reports it can execute; otherwise the page shows
        // without loading.
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Stops any load still in progress once the user navigates away.
        ViewModel.YukleCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no page to go back to, the home page opens and the back stack is cleared.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
