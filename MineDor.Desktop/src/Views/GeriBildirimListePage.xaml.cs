/*
 * Shows a list of GeriBildirimOzet items through a view model taken from the app's service
 * container and set up with yonetim false. On load it runs the load command if that command can
 * run. While the page is shown it listens to a static event and quietly refreshes the list on each
 * event. Buttons open a new-item page, a thread page for the clicked item, or go back.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace MineDor.Desktop.Views;

public sealed partial class GeriBildirimListePage : Page
{
    public GeriBildirimListeViewModel ViewModel { get; } =
        App.Services.GetRequiredService<GeriBildirimListeViewModel>();

    public GeriBildirimListePage()
    {
        InitializeComponent();
        ViewModel.Initialize(yonetim: false);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Removing before adding stops repeated navigations to this page from adding the handler
        // twice.
        GeriBildirimOlaylari.Hareket -= HareketGeldi;
        GeriBildirimOlaylari.Hareket += HareketGeldi;
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // The event is static, so without this the left page would stay referenced and keep
        // refreshing; a pending load is cancelled too.
        GeriBildirimOlaylari.Hareket -= HareketGeldi;
        ViewModel.YukleCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void HareketGeldi(object? sender, GeriBildirimOlaylari.HareketArgs e)
    {
        // The event may fire off the UI thread, so the refresh is queued on the page's dispatcher;
        // errors only go to debug output.
        DispatcherQueue.TryEnqueue(async () =>
        {
            try { await ViewModel.SessizYenileAsync(); }
            catch (Exception ex) { System.Diagnostics.Debug.WriteLine($"GeriBildirim hareket sessiz yenile hatası: {ex.Message}"); }
        });
    }

    private void Yeni_Click(object sender, RoutedEventArgs e)
    {
        var navigation = App.Services.GetRequiredService<INavigationService>();
        navigation.Navigate<GeriBildirimYeniPage>();
    }

    private void Talep_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag must hold the row's summary; otherwise the click is ignored.
        if ((sender as Button)?.Tag is not GeriBildirimOzet ozet)
            return;
        var navigation = App.Services.GetRequiredService<INavigationService>();
        navigation.Navigate<GeriBildirimThreadPage>(new GeriBildirimThreadArg(ozet.Id, false));
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var navigation = App.Services.GetRequiredService<INavigationService>();
        // With no page to return to, HomePage is opened and the back stack cleared.
        if (!navigation.GoBack())
            navigation.NavigateAndClearStack<HomePage>();
    }
}
