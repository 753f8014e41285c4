/*
 * Code-behind for a WinUI page that shows one conversation's messages, with a view model taken
 * from the app's service container. Navigating here with a long conversation id initializes the
 * view model, and leaving the page disposes it. Each message's context menu copies its text to the
 * clipboard or deletes it through the view model's command, and pressing Enter in the input box
 * sends.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using System.Linq;
using Windows.System;

namespace MineDor.Desktop.Views;

public sealed partial class MesajEkraniPage : Page
{
    public ViewModels.MesajEkraniViewModel ViewModel { get; } =
        App.Services.GetRequiredService<ViewModels.MesajEkraniViewModel>();

    public MesajEkraniPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Parametre: KonusmaId (long)
        if (e.Parameter is long konusmaId)
            ViewModel.Init(konusmaId);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        ViewModel.Dispose();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        // GoBack returns false when there is no history, so the app goes to HomePage and clears
        // the stack instead.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private void MesajMenu_Opening(object sender, object e)
    {
        // Tüm menü elemanları gizli ise menüyü açma
        if (sender is MenuFlyout flyout && flyout.Items.All(i => i.Visibility == Visibility.Collapsed))
            flyout.Hide();
    }

    private void MesajKopyala_Click(object sender, RoutedEventArgs e)
    {
        // Menu items inherit the message row's DataContext, so the clicked row is found through
        // the sender.
        var satir = (sender as FrameworkElement)?.DataContext as ViewModels.MesajSatir;
        if (satir is null) return;

        var icerik = satir.Source.Icerik;
        // Null or empty content leaves the clipboard unchanged.
        if (string.IsNullOrEmpty(icerik)) return;

        var package = new Windows.ApplicationModel.DataTransfer.DataPackage();
        package.SetText(icerik);
        Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(package);
    }

    private async void MesajSil_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is not ViewModels.MesajSatir satir) return;
        await ViewModel.SilCommand.ExecuteAsync(satir.Id);
    }

    private void Giris_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Enter)
        {
            if (ViewModel.GonderCommand.CanExecute(null))
                _ = ViewModel.GonderCommand.ExecuteAsync(null);
            // Enter is marked handled even when sending is not allowed, so the text box never
            // receives the key.
            e.Handled = true;
        }
    }
}
