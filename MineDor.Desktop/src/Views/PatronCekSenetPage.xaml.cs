using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Çek &amp; senet takibi raporu — firma / firma grubu ekranı.
/// Özet kutuları, tahsil payı grafiği, gecikme üç kovası tablosu, kümülatif ve vade
/// grafikleri, toplama girmeyenler ve vadeli belge listesi — yalnız okuma.
/// </summary>
public sealed partial class PatronCekSenetPage : Page
{
    private readonly INavigationService _gezinme;

    public PatronCekSenetPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    /// <summary>Görünüm durumu — sayfaya gelindiğinde kurulur.</summary>
    public PatronCekSenetViewModel ViewModel { get; private set; } = null!;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Returns before the view model is created, so ViewModel stays unset and leaving the page
        // relies on the null check in OnNavigatedFrom.
        if (RolGuard.PatronPanoYoksaYonlendir()) return;

        // Kapsam: gezinme parametresiyle gelen firma.
        string? kapsam = (e?.Parameter as PatronFirmaGirdisi)?.Firma;
        // The view model is rebuilt on every arrival so a different firm parameter never reuses
        // the previous scope; it is disposed again when leaving the page.
        ViewModel = new PatronCekSenetViewModel(
            App.Services.GetRequiredService<IPatronRepository>(), kapsam, PatronSayfaYardimcisi.FirmaAdi())
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(kapsam)
        };
        // x:Bind compiled bindings do not see the replaced ViewModel property until
        // Bindings.Update runs, so without it the page stays bound to the old instance.
        Bindings.Update();
        // Fire-and-forget: YukleGuvenliAsync catches every exception into Hata, so nothing escapes
        // the unobserved task.
        _ = YukleGuvenliAsync();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ViewModel?.Dispose();
    }

    private async System.Threading.Tasks.Task YukleGuvenliAsync(bool yenile = false)
    {
        try { await ViewModel.YukleAsync(yenile); }
        catch (Exception ex) { ViewModel.Hata = ex.Message; }
    }

    private void Geri_Click(object sender, RoutedEventArgs e) => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args) => ViewModel.HatayiKapat();

    /// <summary>
    /// async void is acceptable here only because YukleGuvenliAsync never throws.
    /// </summary>
    private async void Yenile_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync(true);

    private async void TekrarDene_Click(object sender, RoutedEventArgs e) => await YukleGuvenliAsync();

    private void VadeSuzgeci_Click(object sender, RoutedEventArgs e) => ViewModel.VadeSuzgeciniDegistir();

    private void Kirilim_Secildi(object? sender, string anahtar) => ViewModel.KirilimSec(anahtar);

    /// <summary>
    /// Vadeli belge satırına tıklanınca: mağaza grubu satırı
    /// (<see cref="PatronCekSenetSatiri.GrupMu"/>) üyelerini açar / kapar.
    /// </summary>
    private void Satir_Click(object sender, ItemClickEventArgs e)
    {
        // Only group rows react; headers, notes and item rows ignore clicks.
        if (e?.ClickedItem is PatronCekSenetSatiri { GrupMu: true } satir)
            ViewModel.GrupAcKapat(satir);
    }
}
