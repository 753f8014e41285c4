/*
 * Code-behind for a notification-sending page: it takes its view model from the app's service
 * container, passes the target chosen in a SelectorBar on to that view model, and handles the back
 * button.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Admin: duyuru ve mobil push — admin, tüm personel, bölge yöneticileri veya ekip patronu.
/// </summary>
public sealed partial class BildirimGonderPage : Page
{
    /// <summary>
    /// Resolved once per page instance, when the page is constructed.
    /// </summary>
    public BildirimGonderViewModel ViewModel { get; } =
        App.Services.GetRequiredService<BildirimGonderViewModel>();

    public BildirimGonderPage()
    {
        InitializeComponent();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack reports there is no previous page, the code opens HomePage and clears the
        // stack instead.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }

    private void Hedef_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        // Only a selected item whose Tag is a string reaches the view model, so a cleared
        // selection or a non-string tag changes nothing.
        if (sender.SelectedItem is SelectorBarItem tag && tag.Tag is string hedef)
        {
            ViewModel.HedefSec(hedef);
        }
    }
}
