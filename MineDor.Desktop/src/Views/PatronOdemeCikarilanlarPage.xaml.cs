/*
 * Shows, on a page limited by a role guard, a list loaded through a view model built on the
 * payment-plan repository, and lets a row be restored. Navigation to the page starts a load, and a
 * refresh button repeats it. View-model property changes drive a notification bar. Leaving the
 * page unsubscribes from and disposes the view model.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>Patron-only page listing lines that were removed from the payment plan.
/// Owners can re-add a line.</summary>
public sealed partial class PatronOdemeCikarilanlarPage : Page
{
    private readonly INavigationService _gezinme;

    public PatronOdemeCikarilanlarPage()
    {
        this.InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
        ViewModel = new PatronOdemeCikarilanlarViewModel(
            App.Services.GetRequiredService<MineDor.Core.Abstractions.IOdemePlaniRepository>());
        // Any property change reaches the handler, which acts only while Bildirim holds a message.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
    }

    public PatronOdemeCikarilanlarViewModel ViewModel { get; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Page réservée au patron.
        if (RolGuard.PatronPanoYoksaYonlendir())
            return;

        // The task is discarded; YukleGuvenliAsync catches every exception, so none goes
        // unobserved. The load starts only when the guard returns false.
        _ = YukleGuvenliAsync();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        ViewModel.Dispose();
    }

    private async Task YukleGuvenliAsync()
    {
        try
        {
            await ViewModel.YukleAsync();
        }
        catch (Exception)
        {
            // Rendu deja dans le VM (Hata) — rien de plus a faire.
        }
    }

    private void ViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        string? mesaj = ViewModel.Bildirim;
        if (mesaj is null)
            return;

        BildirimSeridi.Severity = ViewModel.BildirimHata
            ? InfoBarSeverity.Error
            : InfoBarSeverity.Informational;
        BildirimSeridi.Message = mesaj;
        BildirimSeridi.IsOpen = true;
        // Called after each display, once the bar is already open.
        ViewModel.BildirimGosterildi();
    }

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel.HatayiKapat();

    /// <summary>
    /// Awaiting the catching wrapper keeps exceptions from escaping this async void handler.
    /// </summary>
    private async void Yenile_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync();

    private async void GeriAl_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Nothing happens unless the clicked element's DataContext is a
            // CikarilanSatiriGorunumu row.
            if (sender is FrameworkElement fe && fe.DataContext is CikarilanSatiriGorunumu satir)
                await ViewModel.GeriAlAsync(satir);
        }
        catch (Exception)
        {
            // Rendu deja dans le VM (Hata).
        }
    }
}
