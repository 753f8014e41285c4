using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Patron;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Patron dalı <b>Masraflar</b> sayfası (masraf sınıfları). Sayfada dönem ve kırılım seçilir.
/// Grup içi kart, üst rapor satırları, grafikler, özet ve masraf satırları gösterilir.
/// </summary>
public sealed partial class PatronMasrafPage : Page
{
    private readonly INavigationService _gezinme;

    public PatronMasrafPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    /// <summary>Masraflar sayfasının ekran durumu — görünüm bağlamaları buna bağlanır.</summary>
    public PatronMasrafViewModel ViewModel { get; private set; } = null!;

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Yönetici, Patron yolunu yazarak bu sayfaya giremesin: Patron olmayanı geri yollar.
        if (RolGuard.PatronPanoYoksaYonlendir()) return;

        // Firma panosundan gelinir; parametre yoksa firma boş kalır. Açılış zorla yenilemez.
        var girdi = e?.Parameter as PatronFirmaGirdisi;
        ViewModel = new(App.Services.GetRequiredService<IPatronRepository>(), girdi?.Firma,
            PatronSayfaYardimcisi.FirmaAdi())
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(girdi?.Firma),
        };
        // x:Bind is compiled and does not observe the ViewModel property itself, so bindings must
        // be refreshed after the view model is replaced on every navigation.
        Bindings.Update();

        // Discarded rather than awaited so navigation completes without waiting for the load;
        // GuvenliAsync routes any failure to the error state, so the task is never left with an
        // unobserved exception.
        _ = GuvenliAsync(() => ViewModel.YukleAsync());
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Null-conditional because leaving can follow an arrival that returned early at the role
        // guard, before any view model was assigned.
        ViewModel?.Dispose();
    }

    /// <summary>
    /// Runs a view-model task and turns any exception into the page's error message.
    /// </summary>
    private async Task GuvenliAsync(Func<Task> gorev)
    {
        try { await gorev(); }
        catch (Exception hata) { ViewModel.HataBildir(hata.Message); }
    }

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(Microsoft.UI.Xaml.Controls.InfoBar sender, object args)
        => ViewModel.HatayiKapat();

    /// <summary>
    /// async void is required by the event signature; GuvenliAsync catches everything so no
    /// exception escapes to the dispatcher.
    /// </summary>
    private async void Yenile_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync(true));

    private async void TekrarDene_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync());

    private async void Donem_Secildi(object? sender, PatronDonemi donem)
        => await GuvenliAsync(() => ViewModel.DonemSecAsync(donem));

    private async void Kirilim_Secildi(object? sender, string kirilim)
        => await GuvenliAsync(() => ViewModel.KirilimSecAsync(kirilim));
}
