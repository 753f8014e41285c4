/*
 * Page that loads its view model's data through YukleAsync only when RolGuard.IsGelistirici holds,
 * after OnNavigatedTo has called RolGuard's redirect. The view model comes from App.Services, and
 * going back falls back to HomePage.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Api.Client.Dtos;

namespace MineDor.Desktop.Views;

public sealed partial class IrsaliyeFiyatLogPage : Page
{
    public IrsaliyeFiyatLogViewModel ViewModel { get; } = App.Services.GetRequiredService<IrsaliyeFiyatLogViewModel>();

    public IrsaliyeFiyatLogPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        RolGuard.GelistiriciDegilseYonlendir();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Returns before YukleAsync when IsGelistirici is false, so nothing is loaded in that
        // case.
        if (!RolGuard.IsGelistirici()) return;
        await ViewModel.YukleAsync();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack reports false, navigation falls back to HomePage and clears the stack.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }
}
