/*
 * Backs the customer-account list page: it loads the list through the view model, tracks the
 * selected account, and builds statements as PDF or Excel to copy, print, view or save. Each
 * statement action first fetches the account's movements and draft invoices, then hands them to
 * one of the two statement builders, which take an extra fetch step when the detailed option is
 * on. Sorting, filter and column-width handlers update the view model or the shared column layout
 * and then keep the list scroll position and row widths consistent. Short messages go through one
 * notification bar whose auto-close timer is replaced on every new message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

public sealed partial class CariListePage : Page
{
    public CariListeViewModel ViewModel { get; }

    /// <summary>
    /// Assigned in the constructor once the XAML elements exist, which is why it is declared
    /// non-null with null!.
    /// </summary>
    private MineDor.Desktop.Controls.ListViewSatirAksiyonOverlay _aksiyonOverlay = null!;
    /// <summary>
    /// Mirrors the list's current selection; every statement button reads this field rather than
    /// the list control and does nothing while it is null.
    /// </summary>
    private MineDor.Core.Models.Cari? _seciliKayit;
    /// <summary>
    /// Set only while a print job is running, so a second print click is ignored even if the sender
    /// is not the button that got disabled.
    /// </summary>
    private bool _yazdirMesgul;
    /// <summary>
    /// Detailed-statement choice taken from the check box; copy, print, PDF and Excel all read it
    /// when they start.
    /// </summary>
    private bool _detayli;

    /// <summary>
    /// Holds the running auto-close timer so the next notification can stop it before replacing it.
    /// </summary>
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _bildirimTimer;
    /// <summary>
    /// Cached the first time the list scrolls to the top, so the visual tree is searched only once.
    /// </summary>
    private Microsoft.UI.Xaml.Controls.ScrollViewer? _listeKaydirici;

    public CariListePage()
    {
        // The view model is resolved before InitializeComponent so it is already set when the XAML
        // is loaded.
        ViewModel = App.Services.GetRequiredService<CariListeViewModel>();
        InitializeComponent();
        // Must come after InitializeComponent because the named elements passed here are null
        // before it. The width is passed as a lambda so the overlay reads the current total after
        // each column resize.
        _aksiyonOverlay = new MineDor.Desktop.Controls.ListViewSatirAksiyonOverlay(
            CariList, TabloAlani, SatirAksiyonOverlay, OverlayTransform, () => Kolonlar.ToplamGenislik);
    }

    private CariKolonDuzeni Kolonlar => (CariKolonDuzeni)Resources["Kolonlar"];

    private async void Page_Loaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The Virman button is shown only when the dialog's own check allows it.
        VirmanButonu.Visibility = MineDor.Desktop.Controls.CariVirmanDialog.Uygun()
            ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        // Started without await, so the list load below does not wait for the draft totals.
        ViewModel.TaslakToplamlariYukleAsync();
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Stops an in-flight list load when the user leaves the page.
        ViewModel.LoadCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void CariAc_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        => App.Services.GetRequiredService<INavigationService>().Navigate<CariAcmaPage>();

    /// <summary>
    /// Reloads the list, then selects the account whose code matches exactly and scrolls it to the
    /// top. If no load can start because one is already running, it searches the list as it
    /// currently is. An unknown code leaves the selection unchanged.
    /// </summary>
    public async void YeniCariyiVurgula(string cariKod)
    {
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);

        MineDor.Core.Models.Cari? kayit = ViewModel.Cariler.FirstOrDefault(c => c.Kod == cariKod);
        if (kayit is null) return;

        CariList.SelectedItem = kayit;
        CariList.ScrollIntoView(kayit, Microsoft.UI.Xaml.Controls.ScrollIntoViewAlignment.Leading);
    }

    // "↔ Cari Virman": listede tek bir 120 ve tek bir 320 hesabı aynı cariye aitse iki taraf da dolu açılır;
    // aksi halde seçili carinin 120 ya da 320 tarafı önceden doldurulur.
    private async void Virman_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        string? kullanim = null, kaynak = null;
        // Take(2) is enough to tell "exactly one" from "more than one". With one code starting
        // with 120 and one starting with 320 that AyniCariMi reports as the same account, both
        // sides are prefilled; a second match on either side falls through to the selection.
        System.Collections.Generic.List<Cari> cev120 = ViewModel.Cariler.Where(c => c.Kod.StartsWith("120", System.StringComparison.Ordinal)).Take(2).ToList();
        System.Collections.Generic.List<Cari> cev320 = ViewModel.Cariler.Where(c => c.Kod.StartsWith("320", System.StringComparison.Ordinal)).Take(2).ToList();
        if (cev120.Count == 1 && cev320.Count == 1 && CariNetOzet.AyniCariMi([cev120[0], cev320[0]]))
        {
            kullanim = cev120[0].Kod; kaynak = cev320[0].Kod;
        }
        else
        {
            // Only the selected account's prefix decides which side is filled; a code with neither
            // prefix leaves both sides empty.
            MineDor.Core.Models.Cari? secili = _seciliKayit;
            if (secili is not null)
            {
                if (secili.Kod.StartsWith("120", System.StringComparison.Ordinal)) kullanim = secili.Kod;
                else if (secili.Kod.StartsWith("320", System.StringComparison.Ordinal)) kaynak = secili.Kod;
            }
        }

        MineDor.Desktop.Controls.BelgeCariTasimaBildirim? t =
            await MineDor.Desktop.Controls.CariVirmanDialog.AkisAsync(this.XamlRoot, kullanim, kaynak);
        // A null result means the dialog ended without a result to report, so no message is shown
        // and no reload happens.
        if (t is null) return;
        // A completed transfer keeps the message open for 15 seconds, other outcomes for 8. Only a
        // completed transfer reloads the list.
        BildirimGoster(t.Baslik, t.Mesaj, t.Severity, t.Tasindi ? 15 : 8);
        if (t.Tasindi && ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    private void BackButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        INavigationService nav = App.Services.GetRequiredService<INavigationService>();
        // When there is no page to go back to, Home is opened and the stack is cleared so Back
        // cannot return here.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }

    private void CariList_SelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
        _seciliKayit = CariList.SelectedItem as Cari;
        _aksiyonOverlay?.SecimiAyarla(_seciliKayit);
    }

    private void CariList_DoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
    {
        // The selected account itself is passed as the navigation parameter.
        if (CariList.SelectedItem is Cari seciliKayit)
            App.Services.GetRequiredService<INavigationService>().Navigate<Views.CariDetayPage>(seciliKayit);
    }

    // --- Ekstre seçenekleri ---
    private static async Task<IReadOnlyList<CariHareket>> HareketleriAlAsync(Cari cari)
    {
        // Reverses the order the service returns; every statement builder in this class receives
        // the reversed list under the name kronolojik.
        var hareketler = await App.Services.GetRequiredService<ICariService>()
            .GetHareketlerAsync(cari.Kod);
        return hareketler.Reverse().ToList();
    }

    /// <summary>
    /// Draft invoices are only extra content. Any failure is reported through HataBildir.Sessiz and
    /// turned into an empty list, so the statement is still produced without drafts.
    /// </summary>
    private static async Task<IReadOnlyList<GelenBelge>> TaslaklariAlAsync(Cari cari)
    {
        try
        {
            return (await App.Services.GetRequiredService<IGelenBelgeService>()
                .GetCariTaslakFaturalarAsync(cari.Kod)).Belgeler;
        }
        catch (System.Exception ex)
        {
            // Taslak faturalar yardımcı bilgi — alınamazsa ekranın geri kalanına dokunma; ama sessiz de bırakma.
            HataBildir.Sessiz(ex, nameof(TaslaklariAlAsync));
            return System.Array.Empty<GelenBelge>();
        }
    }

    /// <summary>
    /// Builds the PDF bytes. The plain path runs the builder on a worker task with no detail items
    /// and no error wrapping. The detailed path first fetches line items from 1 January of the
    /// given year up to today, then builds with them.
    /// </summary>
    private static async Task<byte[]> EkstreUretAsync(Cari cari, IReadOnlyList<CariHareket> kronolojik, int yil, bool detayli, IReadOnlyList<GelenBelge> taslaklar, CancellationToken ct = default)
    {
        var pdfSvc = App.Services.GetRequiredService<IPdfReportService>();
        if (!detayli)
            return await Task.Run(() => pdfSvc.BuildCariEkstre(cari, kronolojik, yil, null, taslaklar), ct);

        try
        {
            var yilBaslangic = new System.DateOnly(yil, 1, 1);
            var bugun = System.DateOnly.FromDateTime(System.DateTime.Today);
            var kalemler = await App.Services.GetRequiredService<ICariService>()
                .GetDetayliEkstreKalemleriAsync(cari.Kod, yilBaslangic, bugun, kronolojik, ct);
            // Stops before the build if cancellation arrived during the fetch; that exception
            // passes the filter below unwrapped.
            ct.ThrowIfCancellationRequested();
            return await Task.Run(
                () => pdfSvc.BuildCariEkstre(cari, kronolojik, yil, kalemler, taslaklar), ct);
        }
        catch (System.Exception ex) when (!ct.IsCancellationRequested)
        {
            throw DetayliEkstreHatasi.Sarmala(ex);
        }
    }

    // Excel ekstresi — PDF ile aynı hazır hareketler; detaylı seçilince kalemler ayrıca alınır.
    private static async Task<byte[]> EkstreExcelUretAsync(Cari cari, IReadOnlyList<CariHareket> kronolojik, int yil, bool detayli, IReadOnlyList<GelenBelge> taslaklar, CancellationToken ct = default)
    {
        if (!detayli)
            return await Task.Run(() => MineDor.Core.Util.CariEkstreExcel.Uret(cari, kronolojik, yil, (DetayliEkstreKalemleri?)null, taslaklar), ct);

        try
        {
            var yilBaslangic = new System.DateOnly(yil, 1, 1);
            var bugun = System.DateOnly.FromDateTime(System.DateTime.Today);
            var kalemler = await App.Services.GetRequiredService<ICariService>()
                .GetDetayliEkstreKalemleriAsync(cari.Kod, yilBaslangic, bugun, kronolojik, ct);
            ct.ThrowIfCancellationRequested();
            return await Task.Run(() => MineDor.Core.Util.CariEkstreExcel.Uret(cari, kronolojik, yil, kalemler, taslaklar), ct);
        }
        catch (System.Exception ex) when (!ct.IsCancellationRequested)
        {
            throw DetayliEkstreHatasi.Sarmala(ex);
        }
    }

    private void Detayli_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is Microsoft.UI.Xaml.Controls.CheckBox cb)
            _detayli = cb.IsChecked == true;
    }

    private async void Kopyala_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The pattern binds the selection to a local, so a selection change during the awaits
        // below does not switch accounts midway.
        if (_seciliKayit is not { } cari) return;
        // Disabling the button blocks repeat clicks while the work runs; finally re-enables it
        // even after an error.
        if (sender is Microsoft.UI.Xaml.Controls.Button btn) btn.IsEnabled = false;
        try
        {
            // Detailed statements need an extra fetch, so a "preparing" message is shown first
            // only in that mode.
            if (_detayli) BildirimGoster("Hazırlanıyor…", $"{cari.Unvan} detaylı ekstresi oluşturuluyor.", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational, 4);
            var kronolojik = await HareketleriAlAsync(cari); var taslaklar = await TaslaklariAlAsync(cari);
            var pdf = await EkstreUretAsync(cari, kronolojik, HareketFoyViewModelBase.EkstreVarsayilanYili, _detayli, taslaklar);
            await MineDor.Desktop.Services.PdfPano.PanoyaKopyalaAsync(pdf, $"Ekstre-{cari.Kod}.pdf");
            BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success, 4);
        }
        catch (System.Exception ex) { BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex), Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, 4); }
        finally { if (sender is Microsoft.UI.Xaml.Controls.Button b0) b0.IsEnabled = true; }
    }

    /// <summary>
    /// Unlike the other actions, it also checks and sets _yazdirMesgul and keeps the button
    /// reference for finally. Every outcome, including failure, ends with a message, and the flag
    /// is always cleared.
    /// </summary>
    private async void Yazdir_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_seciliKayit is not { } cari) return;
        if (_yazdirMesgul) return;
        var btn = sender as Microsoft.UI.Xaml.Controls.Button;
        _yazdirMesgul = true;
        if (btn is not null) btn.IsEnabled = false;
        try
        {
            var kronolojik = await HareketleriAlAsync(cari); var taslaklar = await TaslaklariAlAsync(cari);
            var pdf = await EkstreUretAsync(cari, kronolojik, HareketFoyViewModelBase.EkstreVarsayilanYili, _detayli, taslaklar);
            BildirimGoster("Yazdırılıyor…", $"{cari.Unvan} ekstresi varsayılan yazıcıya gönderiliyor.", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational, 4);
            // The PDF is printed through the page's PrintWebView element, and the returned bool
            // picks the success or failure message.
            bool ok = await MineDor.Desktop.Services.PdfYazdir.YazdirAsync(PrintWebView, pdf);
            BildirimGoster(ok ? "Yazdırıldı" : "Yazdırılamadı",
                ok ? $"{cari.Unvan} ekstresi varsayılan yazıcıya gönderildi." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.",
                ok ? Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success : Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, 4);
        }
        catch (System.Exception ex) { BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex), Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, 4); }
        finally
        {
            _yazdirMesgul = false;
            if (btn is not null) btn.IsEnabled = true;
        }
    }

    private async void Pdf_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_seciliKayit is not { } cari) return;
        if (sender is Microsoft.UI.Xaml.Controls.Button btn) btn.IsEnabled = false;
        try
        {
            if (_detayli) BildirimGoster("Hazırlanıyor…", $"{cari.Unvan} detaylı ekstresi oluşturuluyor.", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational, 4);
            var kronolojik = await HareketleriAlAsync(cari); var taslaklar = await TaslaklariAlAsync(cari);
            var pdfSvc = App.Services.GetRequiredService<IPdfReportService>();
            int seciliYil = HareketFoyViewModelBase.EkstreVarsayilanYili;
            const int ekstreBaslangicYili = 2020;
            // Lists every year from the start year to the current one; Max(1, …) keeps at least
            // the start year if the clock is behind it. If the current year were three past the
            // start, the list would have four entries.
            var yillar = Enumerable.Range(ekstreBaslangicYili, System.Math.Max(1, System.DateTime.Today.Year - ekstreBaslangicYili + 1)).ToList();
            // Only the first shown document is built here: detailed through EkstreUretAsync, plain
            // directly on a worker task.
            var ilkPdf = _detayli ? await EkstreUretAsync(cari, kronolojik, seciliYil, detayli: true, taslaklar) : await Task.Run(() => pdfSvc.BuildCariEkstre(cari, kronolojik, seciliYil, null, taslaklar));
            // The viewer receives the first PDF, the year list and two builders that reuse the
            // already fetched movements and drafts. The synchronous one always builds a plain
            // statement; the async one takes the year, the detailed flag and a cancellation token.
            var arg = new Models.PdfViewArg($"{cari.Unvan} — Ekstre",
                ilkPdf,
                $"Ekstre-{cari.Kod}.pdf", yillar, seciliYil,
                yil => pdfSvc.BuildCariEkstre(cari, kronolojik, yil, null, taslaklar),
                false,
                (yil, detayli, ct) => EkstreUretAsync(cari, kronolojik, yil, detayli, taslaklar, ct),
                true, _detayli, true, "Detaylı");
            App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(arg);
        }
        catch (System.Exception ex) { BildirimGoster("PDF üretilemedi", HataBildir.Mesaj(ex), Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, 4); }
        finally { if (sender is Microsoft.UI.Xaml.Controls.Button b0) b0.IsEnabled = true; }
    }

    private async void Excel_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_seciliKayit is not { } cari) return;
        if (sender is Microsoft.UI.Xaml.Controls.Button btn) btn.IsEnabled = false;
        try
        {
            if (_detayli) BildirimGoster("Hazırlanıyor…", $"{cari.Unvan} detaylı ekstresi oluşturuluyor.", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational, 4);
            var kronolojik = await HareketleriAlAsync(cari); var taslaklar = await TaslaklariAlAsync(cari);
            int yil = HareketFoyViewModelBase.EkstreVarsayilanYili;
            var bytes = await EkstreExcelUretAsync(cari, kronolojik, yil, _detayli, taslaklar);
            // A null result means nothing was saved, so the success message is shown only for a
            // non-null result, which is also its text.
            var sonuc = await ExcelKaydet.KaydetVeAcAsync(bytes, MineDor.Core.Util.CariEkstreExcel.DosyaAdi(cari.Unvan, yil, _detayli));
            if (sonuc is not null) BildirimGoster("Excel kaydedildi", sonuc, Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success, 4);
        }
        catch (System.Exception ex) { BildirimGoster("Excel üretilemedi", HataBildir.Mesaj(ex), Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, 4); }
        finally { if (sender is Microsoft.UI.Xaml.Controls.Button b0) b0.IsEnabled = true; }
    }

    /// <summary>
    /// Each call replaces the current message and starts a fresh one-shot timer, so only the latest
    /// message's duration applies. For example, an 8-second message replaced after 2 seconds by a
    /// 4-second one closes 4 seconds later.
    /// </summary>
    private void BildirimGoster(string baslik, string mesaj, Microsoft.UI.Xaml.Controls.InfoBarSeverity severity, int saniye = 4)
    {
        // Without this stop, an earlier timer could fire and close the bar under a newer message.
        _bildirimTimer?.Stop();
        BildirimBar.Severity = severity;
        BildirimBar.Title = baslik;
        BildirimBar.Message = mesaj;
        BildirimBar.IsOpen = true;

        _bildirimTimer = DispatcherQueue.CreateTimer();
        _bildirimTimer.Interval = TimeSpan.FromSeconds(saniye);
        _bildirimTimer.IsRepeating = false;
        // The handler closes the bar and stops its own timer.
        _bildirimTimer.Tick += (s, _) => { BildirimBar.IsOpen = false; s.Stop(); };
        _bildirimTimer.Start();
    }

    private void Baglanti_PointerEntered(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        // Expects a Grid holding a TextBlock and a Popup; anything else is ignored.
        if (sender is not Microsoft.UI.Xaml.Controls.Grid grid) return;
        var tb = grid.Children.OfType<Microsoft.UI.Xaml.Controls.TextBlock>().FirstOrDefault();
        var popup = grid.Children.OfType<Microsoft.UI.Xaml.Controls.Primitives.Popup>().FirstOrDefault();
        if (tb is null || popup is null) return;
        // The popup opens only when the text is cut off, so full text needs no tooltip.
        if (tb.IsTextTrimmed) popup.IsOpen = true;
    }

    private void Baglanti_PointerExited(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        if (sender is Microsoft.UI.Xaml.Controls.Grid grid)
        {
            var popup = grid.Children.OfType<Microsoft.UI.Xaml.Controls.Primitives.Popup>().FirstOrDefault();
            // Closing does not check trimming, so a popup left open is always hidden.
            if (popup is not null) popup.IsOpen = false;
        }
    }

    private void MinBakiye_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The button's Tag must be an enum member name; tags that do not parse are ignored.
        if (sender is Microsoft.UI.Xaml.FrameworkElement fe && fe.Tag is string tag
            && System.Enum.TryParse<MinimumBakiye>(tag, out var seviye))
            ViewModel.MinimumBakiye = seviye;
    }

    private void Sirala_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is Microsoft.UI.Xaml.FrameworkElement fe && fe.Tag is string tag
            && System.Enum.TryParse<CariSiralama>(tag, out var sira))
        {
            ViewModel.SiralamayiAyarla(sira);
            // After re-sorting, the list returns to the top so the first rows of the new order are
            // visible.
            ListeyiBasaAl();
        }
    }

    private void Baslik_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is Microsoft.UI.Xaml.FrameworkElement fe && fe.Tag is string tag
            && System.Enum.TryParse<CariSiraKolon>(tag, out var kolon))
        {
            ViewModel.BasligaGoreSirala(kolon);
            ListeyiBasaAl();
        }
    }

    /// <summary>
    /// Scrolls the list to the top right away, without animation.
    /// </summary>
    private void ListeyiBasaAl()
    {
        if (_listeKaydirici is null)
            _listeKaydirici = IlkAlt<Microsoft.UI.Xaml.Controls.ScrollViewer>(CariList);
        if (_listeKaydirici is null) return;
        // Layout is updated first so the scroll applies to the newly ordered items.
        CariList.UpdateLayout();
        _listeKaydirici.ChangeView(null, 0, null, true);
    }

    /// <summary>
    /// Depth-first search of the visual tree that returns the first element of type T, checking
    /// each child before that child's descendants. It returns null if none is found, e.g. before
    /// the list has a template.
    /// </summary>
    private static T? IlkAlt<T>(Microsoft.UI.Xaml.DependencyObject kok) where T : class
    {
        int n = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(kok);
        for (int i = 0; i < n; i++)
        {
            var c = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(kok, i);
            if (c is T h) return h;
            var d = IlkAlt<T>(c);
            if (d is not null) return d;
        }
        return null;
    }

    private void GrupKoduCheckBox_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is Microsoft.UI.Xaml.FrameworkElement fe && fe.Tag is string kod)
            ViewModel.ToggleGrupKodu(kod);
    }

    /// <summary>
    /// The menu is rebuilt every time it opens, so it reflects the current salesperson list and
    /// filter. All items share one radio group, so only one can be checked.
    /// </summary>
    private void PlasiyerFlyout_Opening(object sender, object e)
    {
        if (sender is not Microsoft.UI.Xaml.Controls.MenuFlyout flyout) return;
        flyout.Items.Clear();
        string? simdiki = ViewModel.PlasiyerFiltresi;

        var tumu = new Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem
        {
            Text = "Tümü",
            GroupName = "Plasiyer",
            IsChecked = string.IsNullOrEmpty(simdiki),
        };
        tumu.Click += (_, _) => { ViewModel.PlasiyerFiltresi = null; };
        flyout.Items.Add(tumu);

        foreach (string kod in ViewModel.PlasiyerListesi)
        {
            var item = new Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem
            {
                Text = kod,
                Tag = kod,
                GroupName = "Plasiyer",
                IsChecked = string.Equals(simdiki, kod, System.StringComparison.OrdinalIgnoreCase),
            };
            item.Click += (s, _) =>
            {
                if (s is Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem mi && mi.Tag is string k)
                    ViewModel.PlasiyerFiltresi = k;
            };
            flyout.Items.Add(item);
        }

        // This item is added only when the view model reports 320-coded accounts. Choosing it
        // stores a sentinel string in the filter, and that same string marks it as checked.
        if (ViewModel.Kod320Var)
        {
            flyout.Items.Add(new Microsoft.UI.Xaml.Controls.MenuFlyoutSeparator());
            var item = new Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem
            {
                Text = "320'li Hesaplar",
                GroupName = "Plasiyer",
                IsChecked = simdiki == "__320__",
            };
            item.Click += (_, _) => { ViewModel.PlasiyerFiltresi = "__320__"; };
            flyout.Items.Add(item);
        }
    }

    private void FiltreSifirla_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        ViewModel.FiltreyiSifirla();
        ListeyiBasaAl();
    }

    /// <summary>
    /// Each drag step adds the horizontal change to the current width, then resizes the rows
    /// already on screen to the new total.
    /// </summary>
    private void KodAyirici_DragDelta(object sender, Microsoft.UI.Xaml.Controls.Primitives.DragDeltaEventArgs e)
    {
        Kolonlar.KodAyarla(Kolonlar.KodGenislik.Value + e.HorizontalChange);
        SatirlariTabloGenisligineKilitle();
    }

    private void IsimAyirici_DragDelta(object sender, Microsoft.UI.Xaml.Controls.Primitives.DragDeltaEventArgs e)
    {
        Kolonlar.IsimAyarla(Kolonlar.IsimGenislik.Value + e.HorizontalChange);
        SatirlariTabloGenisligineKilitle();
    }

    private void BaglantiAyirici_DragDelta(object sender, Microsoft.UI.Xaml.Controls.Primitives.DragDeltaEventArgs e)
    {
        Kolonlar.BaglantiAyarla(Kolonlar.BaglantiGenislik.Value + e.HorizontalChange);
        SatirlariTabloGenisligineKilitle();
    }

    /// <summary>
    /// New or recycled row containers get the current total width here. Rows already on screen are
    /// resized by SatirlariTabloGenisligineKilitle, so together every row has the same width.
    /// </summary>
    private void CariList_ContainerContentChanging(Microsoft.UI.Xaml.Controls.ListViewBase sender, Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
    {
        args.ItemContainer.Width = Kolonlar.ToplamGenislik;
    }

    private void SatirlariTabloGenisligineKilitle()
    {
        // ItemsPanelRoot is null until the list has been laid out; then there are no rows to
        // resize.
        if (CariList.ItemsPanelRoot is null) return;
        foreach (Microsoft.UI.Xaml.UIElement ie in CariList.ItemsPanelRoot.Children)
        {
            if (ie is Microsoft.UI.Xaml.Controls.ListViewItem li)
                li.Width = Kolonlar.ToplamGenislik;
        }
    }
}
