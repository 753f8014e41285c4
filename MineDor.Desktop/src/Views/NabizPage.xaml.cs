/*
 * WinUI page that resolves its view model from the app's service container, starts it on load,
 * stops it on unload or navigation away, and offers back and user-management navigation.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class NabizPage : Page
{
    /// <summary>
    /// Property initializers run before the constructor body, so ViewModel is set before
    /// InitializeComponent wires up any XAML bindings.
    /// </summary>
    public NabizViewModel ViewModel { get; } = App.Services.GetRequiredService<NabizViewModel>();

    public NabizPage()
    {
        InitializeComponent();
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        ViewModel.Baslat();
    }

    private void Page_Unloaded(object sender, RoutedEventArgs e)
    {
        ViewModel.Durdur();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Page_Unloaded also calls Durdur, so one visit can stop the view model twice.
        ViewModel.Durdur();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // If GoBack returns false, the page falls back to HomePage with the stack cleared.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private void Kullanicilar_Click(object sender, RoutedEventArgs e)
    {
        App.Services.GetRequiredService<INavigationService>().Navigate<KullaniciYonetimiPage>();
    }
}
