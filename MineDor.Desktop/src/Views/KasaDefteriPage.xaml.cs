/*
 * Shows one user's cash ledger page and routes every action to the injected KasaDefteriViewModel.
 * On navigation it applies the KasaDefteriArg parameter and then loads the data. Adding expense,
 * delivery and transfer entries collects input through a dialog and sends the result to the view
 * model only if the dialog returns one. Deleting a row and resetting the ledger both require a
 * confirmed destructive dialog. Each of these write actions first checks RolGuard.IsGelistirici
 * and does nothing when it is false.
 */
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

/// <summary>
/// Kasa defteri — bir kullanıcının kasa durumu (sistem+elle giriş).
/// Masraf/teslim/devir → elle işlem diyaloglarıyla; satır sil → onaylı.
/// Sıfırla (teslim alındı yaz) onaylı.
/// Gezinti ile KasaDefteriArg parametresi alır.
/// </summary>
public sealed partial class KasaDefteriPage : Page
{
    /// <summary>
    /// Turkish culture makes the title capitalisation culture-aware, so 'i' becomes 'İ' rather than
    /// 'I'.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// The view model is resolved from the service container when the page is constructed, before
    /// navigation sets its user fields.
    /// </summary>
    public KasaDefteriViewModel ViewModel { get; } =
        App.Services.GetRequiredService<KasaDefteriViewModel>();

    public KasaDefteriPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// When the guard returns true, the method returns before any state is set or loaded. The user
    /// id and title are set before YukleAsync so the load uses them. If no KasaDefteriArg is
    /// passed, the view model keeps its previous values.
    /// </summary>
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (RolGuard.PlasiyerKasaYoksaYonlendir()) return;
        if (e.Parameter is KasaDefteriArg arg)
        {
            ViewModel.KullaniciId = arg.KullaniciId;
            ViewModel.Baslik = arg.Baslik;
        }
        await ViewModel.YukleAsync();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back stack, GoBack returns false and the page falls back to HomePage with the
        // stack cleared.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private async void Yenile_Click(object sender, RoutedEventArgs e)
        => await ViewModel.YukleAsync();

    private async void Kapatma_Pressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        // Only an element whose Tag holds a KapatmaOzet triggers selection; any other sender is
        // ignored.
        if (sender is Microsoft.UI.Xaml.FrameworkElement fe
            && fe.Tag is MineDor.Core.Models.KapatmaOzet k)
        {
            await ViewModel.KapatmaSecAsync(k);
        }
    }

    private async void MasrafEkle_Click(object sender, RoutedEventArgs e)
    {
        if (!RolGuard.IsGelistirici()) return;
        // A null result means the dialog was dismissed. Validation errors raised inside the dialog
        // are written to ViewModel.ErrorMessage.
        var sonuc = await MasrafDialog.GosterAsync(
            XamlRoot, hata => ViewModel.ErrorMessage = hata);
        if (sonuc is null) return;
        await ViewModel.MasrafEkleAsync(sonuc.Tutar, sonuc.Kategori,
            sonuc.Aciklama, sonuc.MasrafTarihi);
    }

    private async void TeslimEkle_Click(object sender, RoutedEventArgs e)
    {
        if (!RolGuard.IsGelistirici()) return;
        // Without a loaded summary, the dialog receives 0 as the net cash.
        var netNakit = ViewModel.Ozet?.NetNakit ?? 0m;
        var sonuc = await TeslimDialog.GosterAsync(XamlRoot, netNakit,
            hata => ViewModel.ErrorMessage = hata);
        if (sonuc is null) return;
        await ViewModel.TeslimEkleAsync(sonuc.Tutar, sonuc.Yontem,
            sonuc.Aciklama, sonuc.TeslimTarihi);
    }

    private async void DevirEkle_Click(object sender, RoutedEventArgs e)
    {
        if (!RolGuard.IsGelistirici()) return;
        // Falls back to a generic label when the title is empty or whitespace.
        var ad = string.IsNullOrWhiteSpace(ViewModel.Baslik)
            ? "Bu kullanıcının" : ViewModel.Baslik;
        var sonuc = await DevirDialog.GosterAsync(XamlRoot, ad, ViewModel.Ozet?.NetNakit ?? 0m,
            hata => ViewModel.ErrorMessage = hata);
        if (sonuc is null) return;
        await ViewModel.DevirEkleAsync(sonuc.Tutar, sonuc.Aciklama, sonuc.DevirTarihi);
    }

    private async void HareketSil_Click(object sender, RoutedEventArgs e)
    {
        if (!RolGuard.IsGelistirici()) return;
        // Only manually written rows can be deleted; system rows and unexpected Tags return
        // silently.
        if (sender is not FrameworkElement fe
            || fe.Tag is not MineDor.Core.Models.KasaHareket h
            || !h.ElleYazilan) return;
        // TeslimMi is checked before DevirMi, and the dispatch below uses the same order, so the
        // label always matches the delete call.
        var tur = h.TeslimMi ? "teslim" : h.DevirMi ? "devir" : "masraf";
        // The title upper-cases the first letter, so "devir" becomes "Devir sil".
        var dlg = new ContentDialog
        {
            Title = $"{char.ToUpper(tur[0], Tr)}{tur[1..]} sil",
            Content = $"Bu {tur} kaydı silinecek. Emin misiniz?",
            PrimaryButtonText = "Sil",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        // Close is the default button, so Enter cancels; only the primary result proceeds.
        var r = await DiyalogStili.ButonDili(dlg, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
        if (r != ContentDialogResult.Primary) return;
        if (h.TeslimMi) await ViewModel.TeslimSilAsync(h.Id);
        else if (h.DevirMi) await ViewModel.DevirSilAsync(h.Id);
        else await ViewModel.MasrafSilAsync(h.Id);
    }

    private async void Sifirla_Click(object sender, RoutedEventArgs e)
    {
        if (!RolGuard.IsGelistirici()) return;
        // Builds the possessive phrase that opens the warning sentence.
        var ad = string.IsNullOrWhiteSpace(ViewModel.Baslik) ? "Bu kullanıcının" : $"{ViewModel.Baslik} kullanıcısının";
        var dlg = new ContentDialog
        {
            Title = "Kasayı Sıfırla",
            Content = $"{ad} tüm bekleyen tahsilatları teslim alındı sayılacak ve açık masraf/teslim kayıtları kapatılacak. Bu işlem geri alınamaz.",
            PrimaryButtonText = "Sıfırla",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        var r = await DiyalogStili.ButonDili(dlg, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync();
        if (r != ContentDialogResult.Primary) return;
        await ViewModel.SifirlaAsync();
    }
}
