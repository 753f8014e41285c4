/*
 * Code-behind for the page that builds a new view model on each navigation, using the company
 * taken from the navigation parameter, and then starts loading its data. If the role guard
 * redirects, it returns before any view model exists. The first load, refresh, retry and period
 * selection all go through one wrapper that turns exceptions into a message on the view model.
 * Leaving the page disposes the view model.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Seçilen firmanın seçilen dönemdeki proje özeti: gelir-gider grafikleri,
/// özet tutarlar, proje satırları ve grup içi firmalar kartı.
/// Patron panosu yetkisi olmayan kullanıcılar yönlendirilir.
/// </summary>
public sealed partial class PatronProjePage : Page
{
    private readonly INavigationService _gezinme;

    /// <summary>
    /// Stays null until OnNavigatedTo assigns it, so the handlers below rely on navigation having
    /// happened first.
    /// </summary>
    public PatronProjeViewModel ViewModel { get; private set; } = null!;

    public PatronProjePage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (RolGuard.PatronPanoYoksaYonlendir()) return;
        // A missing parameter, or one of another type, yields a null company that is passed on
        // unchanged.
        var firma = (e?.Parameter as PatronFirmaGirdisi)?.Firma;
        ViewModel = new PatronProjeViewModel(
            App.Services.GetRequiredService<IPatronRepository>(), firma,
            PatronSayfaYardimcisi.FirmaAdi())
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(firma),
        };
        // The property raises no change notification, so compiled bindings are re-evaluated here
        // to pick up the new instance.
        Bindings.Update();
        // Started without awaiting, so navigation is not blocked; failures are caught inside the
        // wrapper.
        _ = GuvenliAsync(() => ViewModel.YukleAsync());
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // The null check covers the redirect path, where no view model was created.
        ViewModel?.Dispose();
    }

    private async Task GuvenliAsync(Func<Task> gorev)
    {
        try
        {
            await gorev();
        }
        catch (Exception ex)
        {
            ViewModel.HataBildir(ex.Message);
        }
    }

    private void Geri_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        _gezinme.GoBack();
    }

    private void HataSeridi_Kapat(InfoBar sender, object args)
    {
        ViewModel.HatayiKapat();
    }

    private async void Yenile_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Unlike the retry button, this passes yenile: true.
        await GuvenliAsync(() => ViewModel.YukleAsync(yenile: true));
    }

    private async void TekrarDene_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        await GuvenliAsync(() => ViewModel.YukleAsync());
    }

    private async void Donem_Secildi(object? sender, PatronDonemi donem)
    {
        await GuvenliAsync(() => ViewModel.DonemSecAsync(donem));
    }
}
