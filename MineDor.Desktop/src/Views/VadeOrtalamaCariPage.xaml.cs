/*
 * Resolves a view model from the app's service container, seeds it with the code passed on
 * navigation, and runs its load command once the page has loaded. The page's buttons lead to a
 * detail page or back.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Cari bazli ortalama vade sonucu.
/// </summary>
public sealed partial class VadeOrtalamaCariPage : Page
{
    public VadeOrtalamaViewModel ViewModel { get; }
        = App.Services.GetRequiredService<VadeOrtalamaViewModel>();

    public VadeOrtalamaCariPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Initialize runs only when the navigation parameter is a string; any other parameter is
        // ignored.
        if (e.Parameter is string kod)
        {
            ViewModel.Initialize(kod);
        }
    }

    /// <summary>
    /// Sayfa yuklenince yukleme komutu elle tetiklenir.
    /// </summary>
    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel.YukleCommand.CanExecute(null))
        {
            await ViewModel.YukleCommand.ExecuteAsync(null);
        }
    }

    private void Siralama_SelectionChanged(SelectorBar sender,
        SelectorBarSelectionChangedEventArgs args)
    {
        // Any selection other than SiralamaVadesiGecmis, including no selection, falls back to
        // VadeSiralama.Tutar.
        ViewModel.Siralama = Equals(sender.SelectedItem, SiralamaVadesiGecmis)
            ? VadeSiralama.VadesiGecmis
            : VadeSiralama.Tutar;
    }

    private void Cari_Click(object sender, RoutedEventArgs e)
    {
        // Tags that are empty or only whitespace do not navigate.
        if (sender is Button { Tag: string kod } && kod.Trim() != string.Empty)
        {
            App.Services.GetRequiredService<INavigationService>()
                .Navigate<VadeDetayPage>(kod);
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        INavigationService navigation = App.Services.GetRequiredService<INavigationService>();
        // When GoBack returns false because no earlier page was left, HomePage opens on a cleared
        // stack instead.
        if (!navigation.GoBack())
        {
            navigation.NavigateAndClearStack<HomePage>();
        }
    }
}
