/*
 * Shows the credit contracts for the company passed as the navigation parameter. Each arrival
 * builds a fresh view model, rebinds and starts loading; the refresh and retry buttons reuse the
 * same guarded load, which puts any exception message into the view model's error text.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Patron paneli, Krediler sekmesi. Veriyi <see cref="PatronKrediViewModel"/> yükler;
/// sayfa gezinmeyi, yenilemeyi ve hata şeridini yönetir.
/// </summary>
public sealed partial class PatronKrediPage : Page
{
    private readonly INavigationService _gezinme;

    public PatronKrediPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    public PatronKrediViewModel ViewModel { get; private set; } = null!;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // When the guard returns true, nothing is built or loaded.
        if (RolGuard.PatronPanoYoksaYonlendir()) return;

        // firma is null when the parameter is missing or of another type; it is still passed on.
        var firma = (e?.Parameter as PatronFirmaGirdisi)?.Firma;
        ViewModel = new PatronKrediViewModel(App.Services.GetRequiredService<IPatronRepository>(), firma, PatronSayfaYardimcisi.FirmaAdi())
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(firma)
        };
        // ViewModel was replaced after InitializeComponent, so compiled bindings must be
        // re-evaluated to see it.
        Bindings.Update();
        // Not awaited; YukleGuvenliAsync catches its own exceptions.
        _ = YukleGuvenliAsync();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // A later visit creates a new view model in OnNavigatedTo.
        ViewModel?.Dispose();
    }

    private async Task YukleGuvenliAsync(bool yenile = false)
    {
        try { await ViewModel.YukleAsync(yenile); }
        catch (System.Exception hata) { ViewModel.Hata = hata.Message; }
    }

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();
    private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel.HatayiKapat();
    private async void Yenile_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync(true);
    private async void TekrarDene_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync();

    /// <summary>
    /// Bir sözleşme kartına basılınca, kartın hedef firması varsa o sözleşmenin
    /// taksit sayfasına geçer.
    /// </summary>
    private void Sozlesme_Click(object sender, ItemClickEventArgs e)
    {
        // Clicks on other item types or rows without a target company are ignored.
        if (e?.ClickedItem is not PatronKrediSatiri satir || satir.HedefFirma is not { } hedefFirma) return;
        _gezinme.Navigate<PatronKrediTaksitPage>(new PatronKrediTaksitPage.Girdi(hedefFirma, satir.Sozlesme.Kod));
    }
}
