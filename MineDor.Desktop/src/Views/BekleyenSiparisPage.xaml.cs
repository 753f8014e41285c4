/*
 * Code-behind for a WinUI page that shows a grid of pending order rows and its filters, and builds
 * PDF reports from those rows. Both view models come from App.Services. The page forwards UI
 * events to them and calls the navigation service to move between pages. Data loads when the page
 * is loaded, and notification polling starts only after that load finishes. On leaving the page,
 * the load, the polling and the notification timer all stop. Each PDF is built on a worker thread
 * and then passed to PdfViewerPage, together with a delegate that lets the viewer build it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Views;

public sealed partial class BekleyenSiparisPage : Page
{
    /// <summary>
    /// Resolved from App.Services when the page is created; GetRequiredService throws if the type
    /// is not registered.
    /// </summary>
    public MineDor.Desktop.ViewModels.BekleyenSiparisViewModel ViewModel { get; }
        = App.Services.GetRequiredService<MineDor.Desktop.ViewModels.BekleyenSiparisViewModel>();

    public MineDor.Desktop.ViewModels.BildirimViewModel Bildirim { get; }
        = App.Services.GetRequiredService<MineDor.Desktop.ViewModels.BildirimViewModel>();

    /// <summary>
    /// Holds the one-shot timer that hides BildirimBar. Each BildirimGoster call replaces it, and
    /// OnNavigatedFrom stops it.
    /// </summary>
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _bildirimTimer;

    public BekleyenSiparisPage()
    {
        this.InitializeComponent();

        // Headers are set by position, and the loop stops at the shorter of the two lists. For
        // example, 5 filters and 4 columns set only the first four headers.
        for (int i = 0; i < ViewModel.Filtreler.Count && i < Grid.Columns.Count; i++)
            Grid.Columns[i].Header = ViewModel.Filtreler[i];

        // Lets the view model ask for a quantity through a dialog without touching UI types. It
        // uses this.XamlRoot, so it only works once the page is in the visual tree.
        ViewModel.KapatMiktarIsteyici = (satir, secimSayisi) =>
            MineDor.Desktop.Controls.KismiKapatDialog.GosterAsync(this.XamlRoot, satir, secimSayisi);
    }

    private void FiltreleriTemizle_Click(object sender, RoutedEventArgs e)
        => ViewModel.TumFiltreleriTemizle();

    private void FiltreChipKaldir_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag must carry the chip to remove; clicks from buttons with any other Tag
        // are ignored.
        if (sender is Microsoft.UI.Xaml.Controls.Button btn
            && btn.Tag is MineDor.Desktop.ViewModels.AktifFiltreChip chip)
            chip.Kaldir();
    }

    private void IlceTumu_Click(object sender, RoutedEventArgs e)
        => ViewModel.IlceFiltresiniTemizle();

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Awaiting the reload first means polling starts only after the first load completes.
        await ViewModel.YenidenYukleAsync();
        Bildirim.PollingBaslat();
    }

    private async void Yenile_Click(object sender, RoutedEventArgs e)
        => await ViewModel.YenidenYukleAsync();

    private void BildirimGoster(string baslik, string mesaj,
        Microsoft.UI.Xaml.Controls.InfoBarSeverity severity)
    {
        // Stops the previous timer so it cannot close this new message before its own four seconds
        // have passed.
        _bildirimTimer?.Stop();
        BildirimBar.Severity = severity;
        BildirimBar.Title = baslik;
        BildirimBar.Message = mesaj;
        BildirimBar.IsOpen = true;

        // A fresh non-repeating timer is created for every message, and its Tick closes the bar.
        _bildirimTimer = DispatcherQueue.CreateTimer();
        _bildirimTimer.Interval = TimeSpan.FromSeconds(4);
        _bildirimTimer.IsRepeating = false;
        _bildirimTimer.Tick += (s, _) =>
        {
            BildirimBar.IsOpen = false;
            s.Stop();
        };
        _bildirimTimer.Start();
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Stops the timer, cancels any load still running and stops polling, so nothing keeps
        // updating this page after it is left.
        _bildirimTimer?.Stop();
        ViewModel.LoadCommand.Cancel();
        Bildirim.PollingDurdur();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
        // GoBack returns false when there is no back entry. In that case the app goes to HomePage
        // and clears the stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private void Grid_SelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
        // The full current selection is passed on every change, so the view model rebuilds its
        // selection state rather than applying deltas.
        if (sender is CommunityToolkit.WinUI.UI.Controls.DataGrid dg)
            ViewModel.SecimleriYenile(dg.SelectedItems);
    }

    private void Grid_DoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
    {
        // Acts only when the selected item is a BekleyenSiparis. The row's Seri, Sira and SatirNo
        // identify what TeklifKalemleriPage opens.
        if (Grid.SelectedItem is not MineDor.Core.Models.BekleyenSiparis sevk) return;
        var arg = new MineDor.Desktop.Models.TeklifKalemleriArg(
            sevk.Seri, sevk.Sira, sevk.SatirNo, false);
        App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>()
            .Navigate<TeklifKalemleriPage>(arg);
    }

    private void Bell_Click(object sender, RoutedEventArgs e) { }

    /// <summary>
    /// Opening the flyout marks notifications as read.
    /// </summary>
    private async void BellFlyout_Opening(object sender, object e)
        => await Bildirim.OkunduIsaretleAsync();

    private async void PdfGoster_Click(object sender, RoutedEventArgs e)
    {
        // A PDF is only built when PdfFirmaSatir holds a row whose CariKodu is not blank.
        if (ViewModel.PdfFirmaSatir is not { } sevk || string.IsNullOrWhiteSpace(sevk.CariKodu)) return;
        // The button is disabled to block repeat clicks while the PDF is built, and the finally
        // block enables it again.
        if (sender is Microsoft.UI.Xaml.Controls.Button btn) btn.IsEnabled = false;
        try
        {
            string? not = string.IsNullOrWhiteSpace(ViewModel.MusteriNot) ? null : ViewModel.MusteriNot.Trim();
            // Takes a snapshot of the rows, so later grid changes do not alter this PDF or a
            // rebuild from the viewer.
            var satirlar = ViewModel.Satirlar.ToList();
            var pdfSvc = App.Services.GetRequiredService<MineDor.Desktop.Services.IPdfReportService>();
            // If PdfMusteriAdi is null, CariKodu is used as the customer name.
            string musteriAdi = ViewModel.PdfMusteriAdi ?? sevk.CariKodu;
            string? plasiyer = ViewModel.PdfPlasiyer;

            string? cariAdres = null;
            string? cariTelefon = null;
            // Contact details are fetched only when GrMu is false. Any failure is swallowed, and
            // the PDF is then built without an address or phone.
            if (!sevk.GrMu)
            {
                try
                {
                    var il = await App.Services
                        .GetRequiredService<MineDor.Api.Client.ILorrelinApi>()
                        .GetCariIletisimAsync(sevk.CariKodu);
                    cariAdres = il.AdresSatiri;
                    cariTelefon = il.Telefon;
                }
                catch { }
            }

            // Captures every input, so PdfViewArg can call it again later to rebuild the same
            // report. Its int argument is ignored.
            byte[] PdfUret(int _) =>
                pdfSvc.BuildBekleyenSiparisPdf(sevk.CariKodu, musteriAdi, satirlar, not, plasiyer,
                    cariAdres, cariTelefon);

            // Builds the PDF on the thread pool, keeping the UI thread free.
            var pdf = await Task.Run(() => PdfUret(0));
            var arg = new MineDor.Desktop.Models.PdfViewArg(
                $"{musteriAdi} — Bekleyen Siparişler",
                pdf,
                $"BekleyenSiparisler-{sevk.CariKodu}.pdf",
                null,
                0,
                PdfUret);
            App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>()
                .Navigate<PdfViewerPage>(arg);
        }
        catch (Exception ex)
        {
            // Failures surface through the view model's ErrorMessage instead of a dialog.
            ViewModel.ErrorMessage = "PDF oluşturulamadı: "
                + MineDor.Desktop.Services.HataBildir.Mesaj(ex);
        }
        finally
        {
            if (sender is Microsoft.UI.Xaml.Controls.Button b) b.IsEnabled = true;
        }
    }

    private async void MusteriNot_Click(object sender, RoutedEventArgs e)
    {
        var box = new Microsoft.UI.Xaml.Controls.TextBox
        {
            PlaceholderText = "örn. Bekleyen ürünleriniz hazırlandıkça sevk edilecektir.",
            Text = ViewModel.MusteriNot ?? string.Empty,
            AcceptsReturn = true,
            TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap,
            Height = 96
        };
        var dlg = new Microsoft.UI.Xaml.Controls.ContentDialog
        {
            Title = "Müşteriye Not",
            Content = box,
            PrimaryButtonText = "Uygula",
            SecondaryButtonText = "Notu Temizle",
            CloseButtonText = "Vazgeç",
            DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        MineDor.Desktop.Controls.DiyalogStili.ButonDili(dlg,
            MineDor.Desktop.Controls.DiyalogRol.Onay,
            MineDor.Desktop.Controls.DiyalogRol.Notr,
            MineDor.Desktop.Controls.DiyalogRol.Vazgec);
        // Primary stores the trimmed text, and whitespace-only text becomes null. Secondary clears
        // the note. Closing the dialog leaves the note unchanged.
        var sonuc = await dlg.ShowAsync();
        if (sonuc == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
        {
            string? yeni = box.Text?.Trim();
            ViewModel.MusteriNot = string.IsNullOrEmpty(yeni) ? null : yeni;
        }
        else if (sonuc == Microsoft.UI.Xaml.Controls.ContentDialogResult.Secondary)
        {
            ViewModel.MusteriNot = null;
        }
    }

    private void PlasiyerFlyout_Opening(object sender, object e)
    {
        if (sender is not Microsoft.UI.Xaml.Controls.MenuFlyout mf) return;
        // The menu is rebuilt on every opening, so it reflects the current MevcutPlasiyerler list
        // and selection.
        mf.Items.Clear();

        string? secili = ViewModel.SeciliPlasiyer;

        var tumu = new Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem
        {
            Text = "Tümü",
            GroupName = "BsPlasiyer",
            IsChecked = string.IsNullOrEmpty(secili)
        };
        // Choosing this item clears the filter by setting SeciliPlasiyer to null.
        tumu.Click += (_, _) => ViewModel.SeciliPlasiyer = null;
        mf.Items.Add(tumu);

        foreach (var p in ViewModel.MevcutPlasiyerler)
        {
            var item = new Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem
            {
                Text = p,
                Tag = p,
                GroupName = "BsPlasiyer",
                IsChecked = string.Equals(p, secili, StringComparison.OrdinalIgnoreCase)
            };
            item.Click += (s, _) =>
            {
                if (s is Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem rb && rb.Tag is string tag)
                    ViewModel.SeciliPlasiyer = tag;
            };
            mf.Items.Add(item);
        }

        mf.Items.Add(new Microsoft.UI.Xaml.Controls.MenuFlyoutSeparator());
        var pdfItem = new Microsoft.UI.Xaml.Controls.MenuFlyoutItem
        {
            Text = "Bekleyenleri PDF Göster",
            Icon = new Microsoft.UI.Xaml.Controls.FontIcon { Glyph = "\uE890" },
            IsEnabled = ViewModel.ListePdfUygun
        };
        // The task is discarded. Errors during PDF building are caught inside TopluPdfGosterAsync.
        pdfItem.Click += (_, _) => _ = PlasiyerPdfGosterAsync();
        mf.Items.Add(pdfItem);
    }

    /// <summary>
    /// Guards TopluPdfGosterAsync against overlapping runs. It is only read and written on the UI
    /// thread, so a plain bool is enough.
    /// </summary>
    private bool _topluPdfMesgul;

    private async Task TopluPdfGosterAsync(
        string baslik,
        string altBaslik,
        MineDor.Desktop.Services.BekleyenTopluDuzen duzen,
        string dosyaAdi,
        IReadOnlyList<MineDor.Core.Models.BekleyenSiparis>? kaynak = null)
    {
        // A call made while another PDF is still being built returns at once.
        if (_topluPdfMesgul) return;
        // When kaynak is null, all rows currently in the view model are used. An empty list
        // returns silently, without any message.
        var satirlar = (kaynak ?? ViewModel.Satirlar).ToList();
        if (satirlar.Count == 0) return;
        _topluPdfMesgul = true;
        ViewModel.ErrorMessage = null;
        try
        {
            var pdfSvc = App.Services
                .GetRequiredService<MineDor.Desktop.Services.IPdfReportService>();
            // The note is captured once, so a rebuild from the viewer uses the same note even if
            // it is edited later.
            string? not = ViewModel.MusteriNot;

            byte[] PdfUret(int _) =>
                pdfSvc.BuildBekleyenSiparisTopluPdf(baslik, altBaslik, satirlar, duzen, not);

            var pdf = await Task.Run(() => PdfUret(0));
            var arg = new MineDor.Desktop.Models.PdfViewArg(baslik, pdf, dosyaAdi, null, 0, PdfUret);
            App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>()
               .Navigate<PdfViewerPage>(arg);
        }
        catch (Exception ex)
        {
            ViewModel.ErrorMessage = "PDF oluşturulamadı: "
                + MineDor.Desktop.Services.HataBildir.Mesaj(ex);
        }
        finally
        {
            // Reset in finally, so a failed build does not block later PDF requests.
            _topluPdfMesgul = false;
        }
    }

    private async void BolgePdfGoster_Click(object sender, RoutedEventArgs e)
    {
        await TopluPdfGosterAsync(
            "Bölge Bekleyen Siparişleri",
            $"İlçe: {ViewModel.SeciliBolgelerEtiketi}",
            MineDor.Desktop.Services.BekleyenTopluDuzen.BolgeCari,
            "Bolge-Bekleyen-Siparisler.pdf");
    }

    private async void TopluPdfGoster_Click(object sender, RoutedEventArgs e)
    {
        await TopluPdfGosterAsync(
            ViewModel.TopluPdfBaslik,
            ViewModel.TopluPdfAltBaslik,
            ViewModel.TopluPdfDuzen,
            ViewModel.SecimVar ? "Secili-Bekleyen-Siparisler.pdf" : "Bekleyen-Siparisler.pdf",
            ViewModel.TopluPdfSatirlari);
    }

    private async Task PlasiyerPdfGosterAsync()
    {
        string? plasiyer = ViewModel.ListePdfPlasiyer;
        // Nothing happens when no salesperson is available for the list PDF.
        if (string.IsNullOrWhiteSpace(plasiyer)) return;
        await TopluPdfGosterAsync(
            "Pazarlamacı Bekleyen Siparişleri",
            $"Pazarlamacı: {plasiyer}",
            MineDor.Desktop.Services.BekleyenTopluDuzen.Cari,
            "Pazarlamaci-Bekleyen-Siparisler.pdf");
    }
}
