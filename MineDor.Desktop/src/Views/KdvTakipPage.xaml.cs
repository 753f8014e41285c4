/*
 * Code-behind that takes its view model from the app's service container, loads it once a role
 * check passes, forwards year-stepping clicks to it, and handles back navigation.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Views;

public sealed partial class KdvTakipPage : Page
{
    /// <summary>
    /// Initialized before the constructor body runs, so it is already set when InitializeComponent
    /// runs.
    /// </summary>
    public MineDor.Desktop.ViewModels.KdvTakipViewModel ViewModel { get; } = App.Services.GetRequiredService<MineDor.Desktop.ViewModels.KdvTakipViewModel>();

    public KdvTakipPage()
    {
        InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Gelistirici dısındaki rollere gösterme.
        if (Services.RolGuard.GelistiriciDegilseYonlendir()) return;
        ViewModel.Yukle();
    }

    private void OncekiYil_Click(object sender, RoutedEventArgs e) => ViewModel.OncekiYil();
    private void SonrakiYil_Click(object sender, RoutedEventArgs e) => ViewModel.SonrakiYil();

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        // When GoBack returns false, the page falls back to HomePage and clears the navigation
        // stack.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }
}
