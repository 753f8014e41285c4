/*
 * Code-behind for the management panel's stock summary page. On each navigation a role guard may
 * redirect away; otherwise a new view model is built from the patron repository, the firm passed
 * as the navigation parameter and helper-supplied names, and its data load starts. Control events
 * are forwarded to the view model. Asynchronous calls go through GuvenliAsync, so failures appear
 * in the view model's error display. Leaving the page disposes the view model.
 */
using System;
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>Yönetim paneli — Stok Özeti.</summary>
public sealed partial class PatronStokPage : Page
{
    private readonly INavigationService _gezinme;

    public PatronStokPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    public PatronStokViewModel ViewModel { get; private set; } = null!;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // When the guard redirects, the page returns early and builds or loads no view model for
        // this visit.
        if (RolGuard.PatronPanoYoksaYonlendir())
        {
            return;
        }

        // A missing parameter, or one of another type, gives a null firm, which is still passed
        // on.
        var firma = (e?.Parameter as PatronFirmaGirdisi)?.Firma;
        ViewModel = new PatronStokViewModel(
            App.Services.GetRequiredService<IPatronRepository>(), firma, PatronSayfaYardimcisi.FirmaAdi())
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(firma),
        };
        // Re-evaluates compiled x:Bind bindings, since ViewModel was replaced after
        // InitializeComponent had already bound them.
        Bindings.Update();
        // The task is discarded. Errors are still caught inside GuvenliAsync.
        _ = GuvenliAsync(() => ViewModel.YukleAsync());
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // ViewModel is still null if the guard returned early, hence the conditional call.
        ViewModel?.Dispose();
    }

    /// <summary>
    /// Catches any exception from the task and passes its message to the view model, so the async
    /// void handlers below don't rethrow.
    /// </summary>
    private async System.Threading.Tasks.Task GuvenliAsync(Func<System.Threading.Tasks.Task> gorev)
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

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel.HatayiKapat();

    private async void Yenile_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync(yenile: true));

    private async void TekrarDene_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync());

    private async void Donem_Secildi(object sender, PatronDonemi donem)
        => await GuvenliAsync(() => ViewModel.DonemSecAsync(donem));

    private async void Kirilim_Secildi(object sender, string kirilim)
        => await GuvenliAsync(() => ViewModel.KirilimSecAsync(kirilim));

    private void Sekme_Secildi(object sender, string anahtar)
    {
        // A tab key such as "2" selects tab 2. A non-numeric key is ignored.
        if (int.TryParse(anahtar, NumberStyles.Integer, CultureInfo.InvariantCulture, out var sira))
        {
            ViewModel.SekmeSec(sira);
        }
    }

    private void Olcut_Secildi(object sender, string anahtar) => ViewModel.OlcutSec(anahtar);
}
