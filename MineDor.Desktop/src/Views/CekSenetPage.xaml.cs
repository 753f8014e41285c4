/*
 * A WinUI page that lists records from its view model, with one column header per name in
 * ViewModel.Kolonlar and column visibility chosen by the selected tab. Tab, date-type, search and
 * status controls only pass their choices to the view model, and loading runs through its
 * commands. The PDF button snapshots the current list and options, builds the file off the UI
 * thread and navigates to a viewer. Double-tapping a row opens a detail page for one of the
 * record's targets. Three flags carry state between handlers: the access result from navigation,
 * and re-entry guards for the two dialogs.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class CekSenetPage : Page
{
    /// <summary>
    /// Resolved from App.Services when the page is constructed, so the page never builds its own
    /// view model.
    /// </summary>
    public CekSenetViewModel ViewModel { get; } = App.Services.GetRequiredService<CekSenetViewModel>();

    /// <summary>
    /// Set in OnNavigatedTo and read in Page_Loaded, so Page_Loaded relies on navigation having run
    /// first.
    /// </summary>
    private bool _erisimYok;
    /// <summary>
    /// True only while the target selection dialog is awaited, so a second double tap during that
    /// await returns at once.
    /// </summary>
    private bool _secimAcik;
    /// <summary>
    /// Guards the image dialog the same way and is cleared in finally.
    /// </summary>
    private bool _gorselAcik;

    public CekSenetPage()
    {
        InitializeComponent();
        // Bounded by both counts: with 7 names and 6 columns, 6 headers are set and the extra name
        // is ignored, while surplus columns keep their XAML headers.
        for (int k = 0; k < ViewModel.Kolonlar.Count && k < Tablo.Columns.Count; k++)
            Tablo.Columns[k].Header = ViewModel.Kolonlar[k];
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        _erisimYok = RolGuard.CekSenetYoksaYonlendir();
    }

    private async void Page_Loaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_erisimYok)
            return;
        // Visibility is applied before loading so the grid already matches the current tab.
        KolonGorunumunuUygula();
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    private async void Pdf_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (!ViewModel.PdfUygun)
            return;

        var notTb = new TextBox
        {
            PlaceholderText = "örn. 30 Temmuz kasa sayımı",
            AcceptsReturn = true,
            TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap,
            MinHeight = 72,
            MinWidth = 360,
        };
        var onay = new ContentDialog
        {
            Title = "Not (isteğe bağlı)",
            Content = notTb,
            PrimaryButtonText = "PDF Oluştur",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };
        // Any result other than Primary, including Vazgeç or Escape, cancels. ButonDili's return
        // value is the dialog that gets shown.
        if (await onay.ButonDili(DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec).ShowAsync() != ContentDialogResult.Primary)
            return;

        // These values are read on the UI thread before Task.Run. ToList copies the list, so later
        // changes to Liste do not alter the PDF.
        bool cekMi = ViewModel.SeciliSekme.Tip() == CekSenetAnaTip.Cek;
        var kayitlar = ViewModel.Liste.ToList();
        string ortalamaVade = ViewModel.OrtalamaVadeLabel;
        string? not = notTb.Text;
        try
        {
            var pdf = App.Services.GetRequiredService<IPdfReportService>();
            byte[] pdf2 = await Task.Run(() => pdf.BuildCekSenetPdf(cekMi, kayitlar, ortalamaVade, not));

            string baslik = cekMi ? "Kasadaki Çekler" : "Kasadaki Senetler";
            // The title keeps Turkish letters, while the file name uses ASCII "Cekler" and today's
            // date as day, month and four-digit year with no separators.
            string dosya = $"{(cekMi ? "Kasadaki Cekler" : "Kasadaki Senetler")} {DateTime.Today:ddMMyyyy}.pdf";

            App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(
                new PdfViewArg(baslik, pdf2, dosya));

        }
        catch (Exception ex)
        {
            // Failures from building the PDF or from navigating both end here, and the user sees
            // HataBildir's message.
            var uyari = new ContentDialog
            {
                Title = "PDF oluşturulamadı",
                Content = HataBildir.Mesaj(ex),
                CloseButtonText = "Tamam",
                XamlRoot = XamlRoot,
            };
            await uyari.ShowAsync();
        }
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Both commands are cancelled before leaving, so their work is stopped for a page that is
        // no longer shown.
        ViewModel.LoadCommand.Cancel();
        ViewModel.YenileCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void SelectorBar_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        // Items are matched by reference. A null or unmatched item falls back to KasadakiCek.
        ViewModel.SeciliSekme = sender.SelectedItem switch
        {
            var s when s == SekmeKasadakiSenet => CekSenetSekme.KasadakiSenet,
            var s when s == SekmeVerilenCek => CekSenetSekme.VerilenCek,
            var s when s == SekmeVerilenSenet => CekSenetSekme.VerilenSenet,
            var s when s == SekmeFirmaCek => CekSenetSekme.FirmaCek,
            _ => CekSenetSekme.KasadakiCek,
        };
        // Tabs differ in which columns apply, so visibility is recomputed on every change.
        KolonGorunumunuUygula();
    }

    private void KolonGorunumunuUygula()
    {
        static Microsoft.UI.Xaml.Visibility Gorunur(bool g) => g ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        var sekme = ViewModel.SeciliSekme;
        SahipCariCol.Visibility = Gorunur(sekme.SahipCariKolonuGorunur());
        KimdeCol.Visibility = Gorunur(sekme.KimdeKolonuGorunur());
        BorcluCol.Visibility = Gorunur(sekme.BorcluKolonuGorunur());
        DurumCol.Visibility = Gorunur(sekme.DurumKolonuGorunur());
        GorselCol.Visibility = Gorunur(sekme.GorselKolonuGorunur());
    }

    /// <summary>
    /// Must stay the inverse of the index mapping in TarihTipi_SelectionChanged and match the
    /// ComboBox item order: 0 Vade, 1 Duzenleme, 2 Verilme.
    /// </summary>
    public int TarihTipiIndex(CekSenetTarihTipi t) => t switch
    {
        CekSenetTarihTipi.Duzenleme => 1,
        CekSenetTarihTipi.Verilme => 2,
        _ => 0,
    };

    private void TarihTipi_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is not ComboBox cb)
            return;
        // No selection (-1) and any index other than 1 or 2 map to Vade.
        ViewModel.TarihTipi = cb.SelectedIndex switch
        {
            1 => CekSenetTarihTipi.Duzenleme,
            2 => CekSenetTarihTipi.Verilme,
            _ => CekSenetTarihTipi.Vade,
        };
    }

    private void TarihFiltresiniTemizle_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        => ViewModel.TarihFiltresiniTemizle();

    private void AramayiTemizle_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        => ViewModel.AramayiTemizle();

    private void FiltreleriTemizle_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        => ViewModel.FiltreleriTemizle();

    private void DurumChip_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The chip's Tag must be a boxed int. Otherwise the click is ignored.
        if (sender is ToggleButton tb && tb.Tag is int k)
            ViewModel.DurumSec(k);
    }

    private void Back_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no back history, HomePage opens and the stack is cleared.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private async void Liste_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (sender is not DataGrid dg || dg.SelectedItem is not CekSenet kayit)
            return;
        if (_secimAcik)
            return;
        try
        {
            var hedefler = CekMakbuzHedefleri.Hedefler(kayit);
            CekMakbuzHedefi? secim;
            // Zero targets does nothing and one opens directly. Several ask the user, and a null
            // choice means the dialog was dismissed.
            switch (hedefler.Count)
            {
                case 0:
                    return;
                case 1:
                    secim = hedefler[0];
                    break;
                default:
                    _secimAcik = true;
                    // Resetting in finally keeps the guard from sticking if the dialog throws.
                    try { secim = await CekMakbuzSecimDialog.GosterAsync(XamlRoot, hedefler); }
                    finally { _secimAcik = false; }
                    break;
            }
            if (secim is null)
                return;
            CariAc(secim);
        }
        catch (Exception ex)
        {
            // Errors are reported here because an exception escaping an async void handler has no
            // caller to observe it.
            HataBildir.Sessiz(ex);
        }
    }

    private async void GorselRozeti_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is not Microsoft.UI.Xaml.FrameworkElement fe || fe.Tag is not CekSenet kayit || _gorselAcik)
            return;
        _gorselAcik = true;
        try
        {
            // GorselSayisiGuncelle is passed as a callback so the dialog can report changes back
            // to the view model.
            await CekGorselDialog.GosterAsync(XamlRoot, kayit, ViewModel.GorselSayisiGuncelle);
        }
        catch (Exception ex)
        {
            HataBildir.Sessiz(ex);
        }
        finally { _gorselAcik = false; }
    }

    private void GorselRozeti_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        // Marking the event handled stops it bubbling, so an ancestor's DoubleTapped handler does
        // not also run for a tap on the badge.
        e.Handled = true;
    }

    private static void CariAc(CekMakbuzHedefi hedef)
    {
        var cariService = App.Services.GetRequiredService<ICariService>();
        // A cached entry with the same Kod is preferred. If the cache is null or has no match, a
        // minimal Cari is built from the target's code and title, with the other fields null or
        // zero.
        var cari = cariService.CachedCariler?
                       .FirstOrDefault(c => c.Kod == hedef.CariKod)
                   ?? new Cari(hedef.CariKod, hedef.CariUnvan, null, null, null, null, null, null, null, 0m, null, null, 0m);

        var arg = new CariDetayArg(cari, hedef.EvrakTip, hedef.Seri, hedef.Sira);
        App.Services.GetRequiredService<INavigationService>().Navigate<CariDetayPage>(arg);
    }

}
