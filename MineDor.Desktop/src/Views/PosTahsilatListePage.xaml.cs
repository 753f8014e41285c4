/*
 * Shows a payment list from the view model: after the page loads, the list is filled unless
 * RolGuard.GelistiriciDegilseYonlendir returns true, and double-tapping a row opens its detail
 * page by OrderId.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class PosTahsilatListePage : Page
{
    /// <summary>
    /// Resolved when the page is built, so the view model must be registered first or
    /// GetRequiredService throws.
    /// </summary>
    public PosTahsilatListesiViewModel ViewModel { get; } = App.Services.GetRequiredService<PosTahsilatListesiViewModel>();

    public PosTahsilatListePage() { InitializeComponent(); }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        if (RolGuard.GelistiriciDegilseYonlendir()) return;
        await ViewModel.YukleAsync();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // If GoBack reports no page to return to, PosAnaPage opens with a cleared stack.
        if (!nav.GoBack()) nav.NavigateAndClearStack<PosAnaPage>();
    }

    private void Grid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        // An empty selection or a non-PosOdemeOzet item does nothing.
        if (Grid.SelectedItem is PosOdemeOzet o)
            App.Services.GetRequiredService<INavigationService>().Navigate<PosTahsilatDetayPage>(o.OrderId);
    }
}
