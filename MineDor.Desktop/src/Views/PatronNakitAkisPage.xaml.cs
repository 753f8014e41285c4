/*
 * Code-behind for a page that builds a fresh view model on each navigation, loads it, and passes
 * toolbar, tab, breakdown and filter-menu events on to it. Every asynchronous action runs through
 * GuvenliAsync, which turns any exception into an error message on the view model. The project and
 * responsibility-center menus are rebuilt each time they open, and both they and the manual code
 * dialog report their choice through the same selection callback.
 */
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

// Patron → nakit akışı: sekmeli özet, grafikler, uyarılar ve rapor satırları;
// üst şeritte kırılım seçimi ile proje ve sorumluluk merkezi süzgeçleri.
public sealed partial class PatronNakitAkisPage : Page
{
    private readonly INavigationService _gezinme;

    public PatronNakitAkisPage()
    {
        InitializeComponent();
        _gezinme = App.Services.GetRequiredService<INavigationService>();
    }

    public PatronNakitAkisViewModel ViewModel { get; private set; } = null!;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // When the guard reports a redirect, no view model is built and nothing is loaded.
        if (RolGuard.PatronPanoYoksaYonlendir()) return;

        // A missing or differently typed navigation parameter gives a null firma, which is passed
        // on unchanged.
        string? firma = (e?.Parameter as PatronFirmaGirdisi)?.Firma;
        ViewModel = new PatronNakitAkisViewModel(
            App.Services.GetRequiredService<IPatronRepository>(),
            firma,
            PatronSayfaYardimcisi.FirmaAdi())
        {
            AltBaslik = PatronSayfaYardimcisi.AltBaslik(firma),
        };
        // ViewModel InitializeComponent'ten sonra kuruluyor; x:Bind bağlarını tazele.
        Bindings.Update();
        // The task is discarded on purpose, because GuvenliAsync already catches its exceptions.
        _ = GuvenliAsync(() => ViewModel.YukleAsync());
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // The null check covers the early return above, where no view model was created.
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
            // Only the exception message is kept; this relies on ViewModel having been assigned.
            ViewModel.HataBildir(ex.Message);
        }
    }

    private void Geri_Click(object sender, RoutedEventArgs e)
        => _gezinme.GoBack();

    private void HataSeridi_Kapat(InfoBar sender, object args)
        => ViewModel.HatayiKapat();

    private async void Yenile_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync(yenile: true));

    private async void TekrarDene_Click(object sender, RoutedEventArgs e)
        => await GuvenliAsync(() => ViewModel.YukleAsync());

    private async void Kirilim_Secildi(object sender, string kirilim)
        => await GuvenliAsync(() => ViewModel.KirilimSecAsync(kirilim));

    private void Sekme_Secildi(object sender, string anahtar)
    {
        // Tab keys are strings, and a key that is not an integer is ignored. For example, "2"
        // selects index 2.
        if (int.TryParse(anahtar, NumberStyles.Integer, CultureInfo.InvariantCulture, out var indis)) ViewModel.SekmeSec(indis);
    }

    // Menü her açılışta öneri listesinden yeniden kurulur; listede olmayan
    // bir kod "Kod yaz…" ile elle girilebilir.
    private void ProjeMenusu_Aciliyor(object sender, object e)
        => MenuyuKur(sender as MenuFlyout, "Proje", ViewModel.Proje,
            ViewModel.ProjeOnerileri, ViewModel.ProjeSecAsync);

    private void MerkezMenusu_Aciliyor(object sender, object e)
        => MenuyuKur(sender as MenuFlyout, "Sorumluluk merkezi", ViewModel.Merkez,
            ViewModel.MerkezOnerileri, ViewModel.MerkezSecAsync);

    private void MenuyuKur(MenuFlyout? menu, string ad, string? secili,
        IReadOnlyList<string> oneriler, Func<string?, Task> sec)
    {
        if (menu == null) return;
        menu.Items.Clear();

        void Oge(string metin, string? kod)
        {
            var oge = new RadioMenuFlyoutItem
            {
                Text = metin,
                IsChecked = string.Equals(secili, kod, StringComparison.Ordinal),
            };
            // Each item's handler captures its own kod, so clicking it passes exactly that code.
            oge.Click += async (_, _) => await GuvenliAsync(() => sec(kod));
            menu.Items.Add(oge);
        }

        // The blank entry maps to null, which clears the filter.
        Oge("", null);
        foreach (var kod in oneriler) Oge(kod, kod);
        menu.Items.Add(new MenuFlyoutSeparator());
        var kodYaz = new MenuFlyoutItem { Text = "Kod yaz…" };
        // The dialog starts from the selection captured when the menu was built.
        kodYaz.Click += async (_, _) => await GuvenliAsync(() => KodYazAsync(ad, secili, sec));
        menu.Items.Add(kodYaz);
    }

    private async Task KodYazAsync(string ad, string? secili, Func<string?, Task> sec)
    {
        var kutu = new TextBox { Header = "Kod", Text = secili ?? string.Empty, MinWidth = 260 };
        var diyalog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = ad + " kodu",
            Content = kutu,
            PrimaryButtonText = "Uygula",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
        };
        DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // Cancel or closing the dialog leaves the selection unchanged.
        if (await diyalog.ShowAsync() != ContentDialogResult.Primary) return;
        // Empty or whitespace-only text clears the filter with null. Any other text is trimmed, so
        // "  P12 " becomes "P12".
        await sec(string.IsNullOrWhiteSpace(kutu.Text) ? null : kutu.Text.Trim());
    }
}
