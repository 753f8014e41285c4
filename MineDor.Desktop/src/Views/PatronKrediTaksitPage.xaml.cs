/*
 * Shows the instalment schedule for one firm's credit. On arrival it checks a role guard, builds a
 * view model from the firm and code passed in, listens to its property changes to show or hide
 * three grid columns, and starts the load. Leaving the page unsubscribes and disposes the view
 * model. Load calls go through a wrapper that turns any exception into a view-model error message.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>Patron panosundan açılan bir firmanın taksit ödeme takvimi ekranı.</summary>
public sealed partial class PatronKrediTaksitPage : Page
{
    /// <summary>Gezinme parametresi: firma ile kredi kodu.</summary>
    public sealed record Girdi(string Firma, string Kod);

    private readonly INavigationService _gezinme;

    /// <summary>Ekranın gördüğü hazır durum modeli (derleme zamanı bağlaması için).</summary>
    public PatronKrediTaksitViewModel ViewModel { get; private set; } = null!;

    public PatronKrediTaksitPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // When the guard returns true, the method stops before a view model exists, so ViewModel
        // stays null.
        if (RolGuard.PatronPanoYoksaYonlendir())
        {
            return;
        }

        // A missing or wrongly typed parameter gives empty firm and code instead of an exception.
        var girdi = e?.Parameter as Girdi ?? new Girdi(string.Empty, string.Empty);
        // With more than one firm in memory, the firm name is added to the subtitle. For example,
        // code "K1" becomes "K1 · " plus the name; otherwise the subtitle is just the code.
        var altBaslik = PatronFirmaBellegi.Firmalar.Count > 1
            ? girdi.Kod + " · " + PatronSayfaYardimcisi.FirmaAdi()(girdi.Firma)
            : girdi.Kod;
        ViewModel = new PatronKrediTaksitViewModel(
            App.Services.GetRequiredService<IPatronRepository>(),
            girdi.Firma,
            girdi.Kod)
        {
            AltBaslik = altBaslik
        };

        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        // The view model was assigned after InitializeComponent, so compiled bindings must be
        // refreshed to see it.
        Bindings.Update();
        // Applies the starting column flags before any load result arrives.
        KolonlariYansit();
        // The task is discarded, but errors still reach the error state through GuvenliAsync.
        _ = GuvenliAsync(() => ViewModel.YukleAsync());
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // ViewModel is null when the role guard ended OnNavigatedTo early.
        if (ViewModel is null)
        {
            return;
        }

        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        ViewModel.Dispose();
    }

    /// <summary>
    /// Catches every exception from the task and hands its message to the view model, so the async
    /// void handlers below never let one escape.
    /// </summary>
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

    /// <summary>Kolon görünürlük bayrakları sayfanın elindedir; sorgu sonrası yansıtılır.</summary>
    private void KolonlariYansit()
    {
        BsmvKolonu.Visibility = ViewModel.BsmvGorunur ? Visibility.Visible : Visibility.Collapsed;
        KkdfKolonu.Visibility = ViewModel.KkdfGorunur ? Visibility.Visible : Visibility.Collapsed;
        OdenenKolonu.Visibility = ViewModel.OdenenGorunur ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only the three column flags trigger re-applying column visibility.
        if (e.PropertyName is nameof(PatronKrediTaksitViewModel.BsmvGorunur)
            or nameof(PatronKrediTaksitViewModel.KkdfGorunur)
            or nameof(PatronKrediTaksitViewModel.OdenenGorunur))
        {
            KolonlariYansit();
        }
    }

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel.HatayiKapat();

    /// <summary>
    /// Passes yenile: true, unlike the retry button, which uses the default load.
    /// </summary>
    private async void Yenile_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync(yenile: true));

    private async void TekrarDene_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync());

    private void Suzgec_Secildi(object? sender, string anahtar) => ViewModel.SuzgecSec(anahtar);
}
