/*
 * Shows one POS collection record and offers slip, receipt PDF and refund actions on it. A string
 * id passed on navigation is loaded through the view model. When the view model's Detay property
 * changes, GuncelleUI copies the record's fields into the named controls by hand. Both PDF buttons
 * download bytes through the view model and open them in PdfViewerPage. A refund runs only after a
 * confirmation dialog. Failures are shown by setting ViewModel.ErrorMessage rather than being
 * thrown.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.Models;
using MineDor.Desktop.ViewModels;
using WinRT;

namespace MineDor.Desktop.Views;

/// <summary>
/// POS tahsilatı satırı detayı — slip, makbuz, Mikro aktarımı, iptal ve iade.
/// </summary>
public sealed partial class PosTahsilatDetayPage : Page
{
    /// <summary>
    /// Turkish culture for amount text, so "N2" renders 1234.5 as "1.234,50", with a dot for
    /// grouping and a comma for decimals.
    /// </summary>
    private static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Resolved from the app-wide service container once per page instance, before the constructor
    /// body runs.
    /// </summary>
    public PosTahsilatDetayViewModel ViewModel { get; } = App.Services.GetRequiredService<PosTahsilatDetayViewModel>();

    public PosTahsilatDetayPage()
    {
        InitializeComponent();
        // ViewModel.Detay dolunca UI'ı elle doldururuz — tahsilat alanları (içlice property,
        // server verisi) hem INotifyPropertyChanged bağı dışında hem yalnız bir kez set edilir.
        ViewModel.PropertyChanged += (_, e) =>
        {
            // Only a Detay change refreshes the UI. TryEnqueue defers GuncelleUI to the page's
            // dispatcher, so controls are updated on the UI thread whichever thread raised the
            // event.
            if (e.PropertyName == nameof(ViewModel.Detay))
                DispatcherQueue.TryEnqueue(GuncelleUI);
        };
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // When the role guard returns true it has already redirected, so loading is skipped.
        if (RolGuard.PosGecilenYoksaYonlendir()) return;
        // Loading starts only for a string parameter; any other parameter leaves the page
        // unfilled.
        if (e.Parameter is string id)
            await ViewModel.YukleAsync(id);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // GoBack returns false when there is no history; the app then goes home and clears the
        // back stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    /// <summary>
    /// Empty or unparseable text gives null, which becomes a refund amount of 0.
    /// </summary>
    private void IadeTutariBox_ValueChanged(object sender, TextChangedEventArgs args)
        => ViewModel.IadeTutari = TutarGirdi.Ayristir(IadeTutariBox.Text) ?? 0m;

    private async void Iade_Click(object sender, RoutedEventArgs e)
    {
        // Checks the command's own gate first, so no confirmation appears when a refund is not
        // allowed.
        if (!ViewModel.IadeCommand.CanExecute(null)) return;

        // İade geri alınamaz — onay dialogu zorunlu (banka iadesi paraya dokunur).
        var dialog = new ContentDialog
        {
            Title = "Bankaya iade gönderilecek",
            Content = "₺" + ViewModel.IadeTutari.ToString("N2", Tr) + " tutarında iade bankaya iletilecek. Bu işlem geri alınamaz. Devam edilsin mi?",
            PrimaryButtonText = "Evet, iade et",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        DiyalogStili.ButonDili(dialog, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // Any result other than the primary button, such as Vazgeç or dismissal, cancels the
        // refund.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;

        await ViewModel.IadeCommand.ExecuteAsync(null);
    }

    private async void MakbuzPdf_Click(object sender, RoutedEventArgs e)
    {
        // Captures the loaded record for the file name; does nothing if no detail is loaded yet.
        if (ViewModel.Detay is not { } d) return;
        try
        {
            var pdf = await ViewModel.MakbuzPdfIndirAsync();   // null = bulunamadı
            if (pdf is null)
            {
                ViewModel.ErrorMessage = "Bu tahsilat için makbuz bulunamadı.";
                return;
            }
            App.Services.GetRequiredService<INavigationService>()
                .Navigate<PdfViewerPage>(new PdfViewArg(
                    "Tahsilat Makbuzu", pdf, MakbuzPdfAdi.Tahsilat(d.MikroMakbuzSeri, d.MikroMakbuzNo)));
        }
        catch (Exception ex)
        {
            // Errors are caught here because an exception escaping an async void handler would go
            // unhandled.
            ViewModel.ErrorMessage = "Makbuz PDF alınamadı: " + HataBildir.Mesaj(ex);
        }
    }

    private async void Slip_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.Detay is not { } d) return;
        try
        {
            var pdf = await ViewModel.SlipPdfIndirAsync();
            if (pdf is null)
            {
                ViewModel.ErrorMessage = "Slip oluşturulamadı.";
                return;
            }
            // The file name comes from the order id; order "A1" gives "Slip-A1.pdf".
            App.Services.GetRequiredService<INavigationService>()
                .Navigate<PdfViewerPage>(new PdfViewArg("Satış Belgesi (Slip)", pdf, $"Slip-{d.OrderId}.pdf"));
        }
        catch (Exception ex)
        {
            ViewModel.ErrorMessage = "Slip alınamadı: " + HataBildir.Mesaj(ex);
        }
    }

    private void GuncelleUI()
    {
        if (ViewModel.Detay is not { } d) return;
        OrderIdText.Text = d.OrderId;
        DurumText.Text = PosDurum.Etiket(d.Durum);
        BankaText.Text = d.BankaAdi;
        CariUnvanText.Text = d.CariUnvan ?? string.Empty;
        CariKodText.Text = d.CariKod;
        // Srmrk varsa rozet ve alan gösterilir
        GrRozet.Visibility = d.SrmrkVar ? Visibility.Visible : Visibility.Collapsed;
        SrmrkLabel.Visibility = d.SrmrkVar ? Visibility.Visible : Visibility.Collapsed;
        SrmrkText.Visibility = d.SrmrkVar ? Visibility.Visible : Visibility.Collapsed;
        SrmrkText.Text = d.SrmrkGosterim ?? string.Empty;

        TutarText.Text = d.FormatlanmisTutar;
        TaksitText.Text = d.Taksit.ToString();
        KartBankasiLabel.Visibility = d.KartBankasiVar ? Visibility.Visible : Visibility.Collapsed;
        KartBankasiText.Visibility = d.KartBankasiVar ? Visibility.Visible : Visibility.Collapsed;
        KartBankasiText.Text = d.KartBankasi ?? string.Empty;
        // With BIN "454360" and last four "1234" this gives "454360 •••••• 1234"; without a BIN,
        // three masked groups come before the last four.
        var kartKism = string.IsNullOrWhiteSpace(d.KartBin)
            ? $"•••• •••• •••• {d.KartSon4}"
            : $"{d.KartBin} •••••• {d.KartSon4}";
        // A card type, when present, is prefixed with two spaces, e.g. "Visa  454360 •••••• 1234".
        KartText.Text = string.IsNullOrWhiteSpace(d.KartTipi) ? kartKism : $"{d.KartTipi}  {kartKism}";
        // İade tutarı otomatik dolu gelir, düzenlenebilir.
        IadeTutariBox.Text = ViewModel.IadeTutari.ToString("0.##", Tr);
    }
}
