/*
 * Shows the stock list through a view model taken from the app's service container. Loading starts
 * when the page loads and is cancelled when the user navigates away. Double-tapping a row or
 * pressing Enter on it opens the stock movement page for the selected item. The toolbar opens
 * stock creation or a PDF viewer that builds the list from the view model's last loaded rows and
 * search text. Cost options are offered only when the current user's blocked actions omit
 * "stok_maliyet".
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class StokListePage : Page
{
    /// <summary>
    /// The initializer runs before the constructor body, so the view model exists before
    /// InitializeComponent wires up the XAML.
    /// </summary>
    public StokListeViewModel ViewModel { get; } =
        App.Services.GetRequiredService<StokListeViewModel>();

    public StokListePage()
    {
        InitializeComponent();
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The command runs only if it reports that it can execute at this moment.
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Sayfa kapanırken tüm ağır yüklemeleri iptal et
        ViewModel.LoadCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back entry, the app goes to the home page and clears the stack, so the user is
        // never left without a way out.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }

    // Stok satırı çift tık → stok hareket sayfası
    private void Grid_DoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
    {
        SeciliStokuAc();
    }

    // Seçili satırda Enter → stok hareket sayfası.
    // PreviewKeyDown: DataGrid iç klavye işlemesinden ÖNCE el atılır;
    // Handled=true ile hem çift hareket hem sütun düzenleme tetiklenmez.
    private void Grid_PreviewKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter) return;

        e.Handled = true;
        SeciliStokuAc();
    }

    private void SeciliStokuAc()
    {
        // Nothing happens when no row is selected or the selection is not a Stok.
        if (Grid.SelectedItem is not Stok stok) return;
        App.Services.GetRequiredService<INavigationService>()
            .Navigate<StokHareketPage>(stok);
    }

    // Araç çubuğu: yeni stok aç
    private void StokAc_Click(object sender, RoutedEventArgs e)
    {
        App.Services.GetRequiredService<INavigationService>()
            .Navigate<StokAcmaPage>();
    }

    /// <summary>
    /// Verilen stok koduna sahip stoğu listede seçer ve görünür kılar.
    /// Stok kodu bulunamazsa sessizce hiçbir şey yapmaz.
    /// </summary>
    public async void YeniStokuVurgula(string stokKodu)
    {
        // Waiting for the load means Stoklar holds fresh data before the lookup, so a newly
        // created stock item can be found.
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);

        ViewModel.SearchText = stokKodu;

        // The match ignores case, so "abc01" finds an item with code "ABC01".
        var stok = ViewModel.Stoklar.FirstOrDefault(s =>
            string.Equals(s.Kod, stokKodu, StringComparison.OrdinalIgnoreCase));
        if (stok is null) return;

        Grid.SelectedItem = stok;
        Grid.ScrollIntoView(stok, null);
    }

    private void Pdf_Click(object sender, RoutedEventArgs e)
    {
        // PDF için VM'in son yüklenen satırları (PdfAdaylari) ve
        // o yüklemenin arama metni (PdfAramaMetni) kullanılır.
        var satirlar = ViewModel.PdfAdaylari;
        var arama = ViewModel.PdfAramaMetni;
        // With no rows, no PDF viewer is opened.
        if (satirlar.Count == 0) return;

        var svc = App.Services.GetRequiredService<IStokService>();

        var auth = App.Services.GetRequiredService<IAuthService>();
        // True when there is no user, no blocked-actions list, or a list without "stok_maliyet".
        var maliyetYetkili = auth.CurrentUser?.EngellenenIslemler is not { } engellenen
            || !engellenen.Contains("stok_maliyet");

        // With cost on and KarYuzde 20 the name is "Stok Satış Listesi.pdf". With cost on and
        // KarYuzde 0 it is "Stok Maliyet Listesi.pdf". With cost off it is "Stok Listesi.pdf".
        static string DosyaAdi(PdfMaliyetSecim s) =>
            (s.Maliyetli && s.KarYuzde > 0 ? "Stok Satış Listesi"
                : s.Maliyetli ? "Stok Maliyet Listesi"
                              : "Stok Listesi") + ".pdf";

        // The first file name comes from the Kapali choice. The lambda gets the image and cost
        // choices from the viewer and sends them to the service with the rows and search text
        // captured here.
        var arg = new PdfViewArg(
            "Stoklar", null, DosyaAdi(PdfMaliyetSecim.Kapali), null, 0, null, false, null,
            true, false, false,
            "Resimli", "Ürün resimleriyle göster (üretim uzun sürebilir)", null,
            maliyetYetkili,
            (_, resimli, secim, ct) =>
                svc.GetStokListePdfAsync(satirlar, arama, resimli,
                    secim.Maliyetli, secim.KarYuzde, secim.KdvDahil, ct),
            DosyaAdi);

        App.Services.GetRequiredService<INavigationService>()
            .Navigate<PdfViewerPage>(arg);
    }
}
