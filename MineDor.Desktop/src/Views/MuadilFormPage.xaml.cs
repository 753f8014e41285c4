using MineDor.Api.Client;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace MineDor.Desktop.Views;

/// <summary>
/// Yeni muadil grup olusturma sayfasi.
/// </summary>
public sealed partial class MuadilFormPage : Page
{
    /// <summary>
    /// The view model is resolved from App.Services when the page is constructed, so each page
    /// instance holds its own view model for its whole lifetime.
    /// </summary>
    public MuadilFormViewModel ViewModel { get; } = App.Services.GetRequiredService<MuadilFormViewModel>();

    public MuadilFormPage() => InitializeComponent();

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Only an int navigation parameter reaches Initialize; a missing or differently typed
        // parameter arrives as null.
        ViewModel.Initialize(e.Parameter as int?);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Detaching here stops a page that was left before saving from still reacting to Basarili.
        ViewModel.PropertyChanged -= OnVmPropertyChanged;
        base.OnNavigatedFrom(e);
    }

    /// Load data on Loaded itself.
    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        ViewModel.PropertyChanged += OnVmPropertyChanged;
        // Loading runs only when the command reports it can execute.
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    private void OnVmPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only Basarili turning true matters; other property changes, or Basarili becoming false,
        // are ignored.
        if (e.PropertyName != nameof(MuadilFormViewModel.Basarili) || !ViewModel.Basarili) return;
        // Unsubscribing before navigating makes the leave-page step run at most once per
        // subscription.
        ViewModel.PropertyChanged -= OnVmPropertyChanged;
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back entry, the app goes to HomePage and clears the navigation stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    // Icerik template'indeki butonlar (sarmalayici / kart) Tag'ine ih baglinir — XAML'da ayri
    // x:Bind imzasi gerektirmeden MuadilKalemGoruntu/MuadilStokSecimGoruntu'yu alirlar.
    private void StokSecim_Click(object sender, RoutedEventArgs e)
    {
        // A click whose Tag is not a MuadilStokSecimGoruntu does nothing.
        if (sender is FrameworkElement { Tag: MuadilStokSecimGoruntu m })
            ViewModel.GeciciTogleCommand.Execute(m);
    }

    private void StokCikar_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { Tag: MuadilKalemGoruntu m })
            ViewModel.StokCikarCommand.Execute(m);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }
}
