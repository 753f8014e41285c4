/*
 * Builds the account page's view model from the navigation parameter, starts loading its data
 * without awaiting it, and sends clicks on account rows to the ledger detail page. The ViewModel
 * is created in OnNavigatedTo and disposed in OnNavigatedFrom. The button and row handlers read it
 * with the null-forgiving operator, so they assume navigation has already created it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Patron hesap ekrani: ozet, grafikler, onekler, firma hatalari ve hesap satirlari.
/// Tiklanabilir hesap satiri muavin sayfasina gecer.
/// </summary>
public sealed partial class PatronHesapPage : Page
{
    /// <summary>Gezinme girdisi: hesap anahtari, secilen firma ve baslik.</summary>
    public sealed record Girdi(string Anahtar, string? Firma, string? Baslik);

    /// <summary>
    /// Resolved once in the constructor and used by the back button and by row navigation.
    /// </summary>
    private readonly INavigationService _gezinme;

    public PatronHesapPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    /// <summary>View model.</summary>
    public PatronHesapViewModel? ViewModel { get; private set; }

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Patron panosu yetkisi yoksa yonlendirilir; view model kurulmadan cikilir.
        if (RolGuard.PatronPanoYoksaYonlendir()) return;
        // A missing parameter, or one of another type, becomes an empty key with no firm and no
        // title.
        var girdi = e?.Parameter as Girdi ?? new Girdi(string.Empty, null, null);
        ViewModel = new PatronHesapViewModel(
            App.Services.GetRequiredService<IPatronRepository>(),
            girdi.Anahtar,
            girdi.Firma,
            girdi.Baslik,
            new MineDor.Core.Patron.PatronOzellikleri(true, true, true, true).Muavin,
            PatronSayfaYardimcisi.FirmaAdi())
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(girdi.Firma),
        };
        // The ViewModel is assigned after InitializeComponent, so the compiled bindings are
        // refreshed here to pick up the new instance.
        Bindings.Update();
        // Loading is left unawaited so navigation is not blocked, and its exceptions are caught
        // inside YukleGuvenliAsync.
        _ = YukleGuvenliAsync();
    }

    /// <summary>Gezinmeden ayrilinca view model'i birak.</summary>
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ViewModel?.Dispose();
    }

    /// <summary>
    /// Any loading exception becomes the view model's error text instead of escaping. The refresh
    /// button passes yenile as true.
    /// </summary>
    private async Task YukleGuvenliAsync(bool yenile = false)
    {
        try { await ViewModel!.YukleAsync(yenile); }
        catch (Exception ex) { ViewModel!.Hata = ex.Message; }
    }

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel!.HatayiKapat();

    private async void Yenile_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync(yenile: true);

    private async void TekrarDene_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync();

    /// <summary>
    /// Tiklanabilir hesap satirinda muavin hedefi cozulurse muavin sayfasina gecilir.
    /// </summary>
    private void Satir_Click(object sender, ItemClickEventArgs e)
    {
        // The click is ignored unless the item is a clickable row whose label is an account and a
        // ledger target resolves for it.
        if (e.ClickedItem is not PatronListeSatiri satir || !satir.Tiklanabilir) return;
        if (satir.Etiket is not PatronHesap hesap) return;
        var hedef = PatronBicim.MuavinHedefiCoz(ViewModel!.Firma, hesap);
        if (hedef is null) return;
        // Passes the account name as the title, or the account code when the name is null.
        _gezinme.Navigate<PatronMuavinPage>(
            new PatronMuavinPage.Girdi(ViewModel.Anahtar, hedef.Firma, hesap.Kod, hesap.Ad ?? hesap.Kod));
    }
}
