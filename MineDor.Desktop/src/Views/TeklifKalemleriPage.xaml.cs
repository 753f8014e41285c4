/*
 * Code-behind for a page that shows the rows of a document identified by Seri and Sira, and links
 * XAML events to TeklifKalemleriViewModel. OnNavigatedTo passes the navigation argument to
 * Initialize, and Page_Loaded then runs LoadCommand. When the view model raises SatirlarYuklendi,
 * the page selects the highlighted row, shows or hides the action column, and may open the PDF
 * once. Selecting a row starts a price query and cancels any earlier one. The other handlers
 * navigate to stock, account, edit and PDF pages, and OnNavigatedFrom cancels pending work and
 * unsubscribes.
 */
using MineDor.Desktop.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Windows.System;
using Windows.UI.Core;

namespace MineDor.Desktop.Views;

public sealed partial class TeklifKalemleriPage : Page
{
    /// <summary>Hızlı satır seçimlerinde fiyat sorguları üst üste gelmesin;
    /// eski istek iptal edilir.</summary>
    private CancellationTokenSource? _oncekiFiyatCts;
    /// <summary>Evrakta PDF otomatik ise, gövde ilk kez
    /// yüklendiğinde PDF otomatik olarak açılır — bir kez.</summary>
    private bool _pdfOtoAcildi;
    /// <summary>
    /// Resolved from the DI container when the page is created, so the constructor's event
    /// subscription and OnayIsteyici assignment bind to this instance.
    /// </summary>
    public TeklifKalemleriViewModel ViewModel { get; } = App.Services.GetRequiredService<TeklifKalemleriViewModel>();

    public TeklifKalemleriPage()
    {
        InitializeComponent();

        // Satırlar yüklenince vurgulu satır seçilir, işlem kolonu tazelenir.
        ViewModel.SatirlarYuklendi += OnSatirlarYuklendi;

        // Satır kapat / geri aç onayları bu sayfanın XamlRoot'undaki ContentDialog ile sorulur.
        ViewModel.OnayIsteyici = OnayIsteAsync;
    }

    /// <summary>
    /// Ekran içi yes/no onayı — bu page'in XamlRoot'unda modal <see cref="ContentDialog"/>.
    /// Varsayılan buton «Vazgeç».
    /// </summary>
    private async Task<bool> OnayIsteAsync(string baslik, string mesaj)
    {
        // If the page has no XamlRoot yet, it falls back to the main window content's root,
        // because a ContentDialog cannot be shown without one.
        var xamlRoot = XamlRoot ?? (App.Window.Content as FrameworkElement)?.XamlRoot;
        if (xamlRoot is null)
        {
            // Returning false makes the caller treat the request as declined, so the close or
            // reopen action does not run.
            ViewModel.ErrorMessage = "Onay penceresi açılamadı, işlem başlatılmadı.";
            return false;
        }

        var dialog = new ContentDialog
        {
            Title = baslik,
            Content = new TextBlock { Text = mesaj, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = "Devam",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot,
        }.ButonDili(DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // Only the «Devam» button counts as consent; Escape or «Vazgeç» gives false.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    private async void SatirKapat_Click(object sender, RoutedEventArgs e)
    {
        // The button's DataContext is the row view model from the grid template; any other sender
        // or context does nothing.
        if ((sender as FrameworkElement)?.DataContext is TeklifKalemRowViewModel row)
            await ViewModel.SatirKapatAsync(row.Satir);
    }

    private async void SatirGeriAc_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is TeklifKalemRowViewModel row)
            await ViewModel.SatirGeriAcAsync(row.Satir);
    }

    private async void KalemGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection returns here without cancelling a query that is still running.
        if (KalemGrid.SelectedItem is not TeklifKalemRowViewModel row) return;

        // Önceki (henüz tamamlanmamış) fiyat sorgusunu iptal et — son seçim geçerli.
        _oncekiFiyatCts?.Cancel();
        // The old source is cancelled and disposed before it is replaced, so each selection gets
        // its own token.
        _oncekiFiyatCts?.Dispose();
        _oncekiFiyatCts = new CancellationTokenSource();
        var ct = _oncekiFiyatCts.Token;
        try
        {
            // Exceptions are swallowed only when this selection's token was cancelled by a newer
            // selection or by leaving the page; other exceptions are not caught here.
            await ViewModel.OncekiFiyatYukleAsync(row, ct);
        }
        catch (Exception) when (ct.IsCancellationRequested) { /* yeni seçim takip ediyor */ }
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Automatic PDF opening is honoured only on a New navigation, so returning to the page
        // with Back does not open the PDF again.
        var yeniMi = e.NavigationMode == NavigationMode.New;
        switch (e.Parameter)
        {
            case TeklifKalemleriArg arg:
                ViewModel.Initialize(arg.Seri, arg.Sira, arg.VurguSatirNo, arg.PdfOtomatik && yeniMi,
                    arg.OdemeSekli);
                break;
            // A bare Teklif argument sets only Seri and Sira; any other parameter type skips
            // Initialize entirely.
            case Core.Models.Teklif header: // geriye uyum
                ViewModel.Initialize(header.Seri, header.Sira);
                break;
        }
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // This relies on OnNavigatedTo having already called Initialize, and loads only when the
        // command reports it can execute.
        if (ViewModel.LoadCommand.CanExecute(null)) await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // After this, rows loaded late no longer reach this page, and any price query still in
        // flight is cancelled.
        ViewModel.LoadCommand.Cancel();
        ViewModel.SatirlarYuklendi -= OnSatirlarYuklendi;
        _oncekiFiyatCts?.Cancel();
        _oncekiFiyatCts?.Dispose();
        _oncekiFiyatCts = null;
        base.OnNavigatedFrom(e);
    }

    private void OnSatirlarYuklendi(object? sender, EventArgs e)
    {
        // Queued on the page's DispatcherQueue so that grid selection, scrolling and column
        // visibility change on the UI thread.
        DispatcherQueue.TryEnqueue(() =>
        {
            var row = ViewModel.VurguSatir;
            if (row != null)
            {
                try
                {
                    KalemGrid.SelectedItem = row; // → SelectionChanged → önceki fiyat
                    KalemGrid.ScrollIntoView(row, null);
                }
                catch 
                { 
                    // DataGrid tarafında satır hala virtualize ediliyor olabilir, sorun değil.
                }
            }
            IslemKolonuTazele();

            // _pdfOtoAcildi limits automatic opening to the first row load, even if rows are
            // loaded again later.
            if (ViewModel.PdfOtomatik && !_pdfOtoAcildi)
            {
                _pdfOtoAcildi = true;
                // The returned task is discarded because PdfAcAsync only navigates and completes
                // at once.
                _ = PdfAcAsync(panoyaKopyala: true, aciklama: ViewModel.PdfEkNotu,
                    odemeSekli: ViewModel.PdfOdemeSekliDeger);
            }
        });
    }

    private void IslemKolonuTazele()
    {
        // The column is visible if at least one row can be closed or reopened; an empty row list
        // collapses it.
        var goster = ViewModel.Satirlar.Any(s => s.Satir.KapatilabilirMi || s.Satir.GeriAcilabilirMi);
        IslemKolonu.Visibility = goster ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Both losing focus and pressing Enter save the note, so one edit can trigger two saves.
    /// </summary>
    private async void EvrakNotu_LostFocus(object sender, RoutedEventArgs e)
        => await ViewModel.EvrakNotuKaydetAsync();

    private async void EvrakNotu_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter) return;
        e.Handled = true;                // TextBox'ta Enter satırbaşı yapmasın
        await ViewModel.EvrakNotuKaydetAsync();
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var navigationService = App.Services.GetRequiredService<INavigationService>();

        // Geri yığınında önceki sayfa varsa oraya dön; yoksa ana listeye düş.
        if (!navigationService.GoBack())
            navigationService.NavigateAndClearStack<HomePage>();
    }

    private void Satir_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        // Uses the grid's current selection, not the tapped element; a row without StokKodu does
        // not navigate.
        if (sender is not CommunityToolkit.WinUI.UI.Controls.DataGrid grid) return;
        if (grid.SelectedItem is not TeklifKalemRowViewModel row) return;
        var satir = row.Satir;
        if (string.IsNullOrEmpty(satir.StokKodu)) return;

        // The name falls back to the stock code when StokIsim is null, and the row's Uid is passed
        // as the third value.
        var arg = new StokHareketVurguArg(satir.StokKodu, satir.StokIsim ?? satir.StokKodu, satir.Uid);
        App.Services.GetRequiredService<INavigationService>().Navigate<StokHareketPage>(arg);
    }

    private void Pdf_Click(object sender, RoutedEventArgs e)
    {
        // Buton, kliğe kadar geçen sürede XAML binding'in takılı kalmış olabileceği
        // ihtimaline karşı, ödeme şeklinin son değeri ComboBox text'inden de taze alınır.
        UstBarAlaniniIsle();
        _ = PdfAcAsync(panoyaKopyala: false, aciklama: ViewModel.PdfEkNotu,
            odemeSekli: ViewModel.PdfOdemeSekliDeger);
    }

    /// <summary>PDF üretiminden önce ComboBox'taki son metin doğrudan
    /// PdfOdemeSekli'ne yazılır.</summary>
    private void UstBarAlaniniIsle()
    {
        // A null Text is stored as an empty string.
        ViewModel.PdfOdemeSekli = OdemeSekliKutu.Text ?? string.Empty;
    }

    private void OdemeSekli_TextSubmitted(ComboBox sender, ComboBoxTextSubmittedEventArgs args)
    {
        ViewModel.PdfOdemeSekli = args.Text ?? string.Empty;
        // Marking the submission handled stops the ComboBox from processing the typed text any
        // further.
        args.Handled = true;
    }

    private void Cari_Click(object sender, RoutedEventArgs e)
    {
        var teklif = ViewModel.Baslik;
        if (teklif == null) return;
        // A null or whitespace-only code cancels navigation.
        var kod = teklif.CariKodu?.Trim();
        if (string.IsNullOrWhiteSpace(kod)) return;
        var nav = App.Services.GetRequiredService<INavigationService>();

        // GR evrakında sorumluluk merkezi kodu varsa alt cari hareketlerine gidilir.
        if (teklif.GrMu)
        {
            var srmrkKodu = teklif.SrmrkKodu?.Trim();
            if (!string.IsNullOrEmpty(srmrkKodu))
            {
                var unvan = teklif.CariUnvan?.Trim();
                // For example, with kod "C1", srmrkKodu "M2" and a blank title, firma becomes "C1"
                // and the label becomes "C1 — M2".
                var firma = string.IsNullOrWhiteSpace(unvan) ? kod : unvan;
                nav.Navigate<GRHareketlerPage>(new GRHareketArg(kod, srmrkKodu,
                    firma + " — " + srmrkKodu, firma, null));
                return;
            }
        }

        Core.Abstractions.ICariService cariService = App.Services.GetRequiredService<Core.Abstractions.ICariService>();
        // Looks up the cached account list by code, ignoring case; if there is no match, it builds
        // a minimal Cari from the header's code, title (or code) and Plasiyer, with zero amounts.
        var hedef = cariService.CachedCariler?.FirstOrDefault(c => string.Equals(c.Kod, kod, StringComparison.OrdinalIgnoreCase))
                    ?? new Core.Models.Cari(kod, string.IsNullOrEmpty(teklif.CariUnvan) ? kod : teklif.CariUnvan,
                        null, null, null, null, null, null,
                        teklif.Plasiyer, 0m, null, null, 0m);
        nav.Navigate<CariDetayPage>(hedef);
    }

    private void Duzenle_Click(object sender, RoutedEventArgs e)
    {
        // Without a Seri there is no document to edit, so nothing happens.
        if (ViewModel.Seri == null) return;
        var arg = new TeklifDuzenleArg(ViewModel.Seri, ViewModel.Sira);
        App.Services.GetRequiredService<INavigationService>().Navigate<TeklifOlusturPage>(arg);
    }

    private Task PdfAcAsync(bool panoyaKopyala = false, string? aciklama = null, string? odemeSekli = null)
    {
        // Falls back to "Seri-Sira" when the header Id is missing; for example, Seri "A" and Sira
        // 5 give the title "Teklif A-5".
        var baslik = ViewModel.Baslik?.Id ?? $"{ViewModel.Seri}-{ViewModel.Sira}";

        // The delegate captures aciklama and odemeSekli as they were when this method was called,
        // so later edits do not change this PDF; it receives the resimli flag and a token from the
        // viewer.
        var arg = new PdfViewArg(
            $"Teklif {baslik}",
            null,
            $"Fiyat Teklifi {baslik}.pdf",
            null,
            0,
            null,
            panoyaKopyala,
            async (_, resimli, ct) =>
            {
                var data = await ViewModel.PdfIndirAsync(aciklama, odemeSekli, resimli, ct);
                // Checked after the download so that a cancelled request ends with
                // OperationCanceledException instead of returning data.
                ct.ThrowIfCancellationRequested();
                if (data == null) 
                    throw new InvalidOperationException(ViewModel.ErrorMessage ?? "PDF oluşturulamadı.");
                return data;
            },
            true,
            false,
            false,
            "Resimli",
            "Kalem tablosuna ürün resmi kolonu ekle (üretim uzun sürebilir)",
            null,
            false,
            null,
            null);

        App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(arg);
        // Navigation is synchronous, so a completed task is returned.
        return Task.CompletedTask;
    }
}
