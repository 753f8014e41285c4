/*
 * Page that takes its view model from the app's service container, starts it on load after a guard
 * check, and passes InfoBar closing, back navigation and role list selection on to the view model
 * or the navigation service.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Rol yetkilerini listeler ve erişim anahtarlarını değiştirir.
/// </summary>
public sealed partial class RolYetkileriPage : Page
{
    public RolYetkileriViewModel ViewModel { get; } = App.Services.GetRequiredService<RolYetkileriViewModel>();

    public RolYetkileriPage()
    {
        InitializeComponent();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // A true result ends loading here, so the view model is never started.
        if (RolGuard.GelistiriciDegilseYonlendir())
        {
            return;
        }
        await ViewModel.BaslatAsync().ConfigureAwait(true);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When going back fails, the page goes to HomePage and clears the stack instead.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }

    private void Hata_Kapat(InfoBar sender, object args) => ViewModel.HatayiTemizle();

    private void Bilgi_Kapat(InfoBar sender, object args) => ViewModel.BilgiyiTemizle();

    private async void Rol_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only string items are passed on, so a cleared selection (null) is ignored.
        if (sender is ListView lv && lv.SelectedItem is string rol)
        {
            await ViewModel.RolSecAsync(rol).ConfigureAwait(true);
        }
    }
}
