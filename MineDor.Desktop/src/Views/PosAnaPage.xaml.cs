/*
 * Page that resolves its view model from the app's service container and loads it on page load,
 * unless the role guard check returns true. Its buttons and the grid's double-tap move to other
 * pages through the navigation service.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class PosAnaPage : Page
{
    /// <summary>
    /// Resolved once, when the page is constructed, with the lifetime the container registers for
    /// it.
    /// </summary>
    public PosAnaViewModel ViewModel { get; } = App.Services.GetRequiredService<PosAnaViewModel>();

    public PosAnaPage()
    {
        InitializeComponent();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // When the guard returns true, the handler stops here and YukleAsync never runs.
        if (Services.RolGuard.GelistiriciDegilseYonlendir()) return;
        await ViewModel.YukleAsync();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        // With no back entry, go to HomePage and clear the stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private void Liste_Click(object sender, RoutedEventArgs e)
    {
        App.Services.GetRequiredService<Services.INavigationService>().Navigate<PosTahsilatListePage>();
    }

    private void BankaAdmin_Click(object sender, RoutedEventArgs e)
    {
        App.Services.GetRequiredService<Services.INavigationService>().Navigate<PosBankaListePage>();
    }

    // Çift tıkla → o sipişin tahsilat detayı (PosOdemeOzet.OrderId).
    private void Tahsilat_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        // Nothing happens unless the selected row is a PosOdemeOzet.
        if (Grid.SelectedItem is not PosOdemeOzet signal) return;
        App.Services.GetRequiredService<Services.INavigationService>()
            .Navigate<PosTahsilatDetayPage>(signal.OrderId);
    }
}
