/*
 * Shows one account's movements in a grid bound to a view model taken from the service container,
 * and lets the user open, copy, print or view the PDF of a row, move a document to this account,
 * edit connection terms, and jump to related or searched accounts. On navigation the parameter
 * sets up the view model, with or without a row to highlight. Page_Loaded then runs the load
 * command and scrolls. Drafts, contact and related accounts load in the background without being
 * awaited. Selection drives the shared state: _seciliKayit feeds the row action overlay and the
 * copy, print and PDF buttons, while _detayCts keeps only the newest detail load alive.
 * OnNavigatedFrom undoes the subscription and cancels pending work, so each visit pairs a
 * subscribe with an unsubscribe.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class CariDetayPage : Page
{
    /// <summary>
    /// Hareketlerin ve toplamların tek kaynağı. Grid ve toplam şeridi bundan okur.
    /// </summary>
    public CariDetayViewModel ViewModel { get; }

    /// <summary>Aktif hareket yüklemesi; yeni tıkta önceki iptal edilip yenisi başlatılır.</summary>
    private CancellationTokenSource? _detayCts;

    /// <summary>Yazdırmanın üst üste tetiklenmesini önler.</summary>
    private bool _yazdirMesgul;

    private bool _detayli;

    /// <summary>
    /// Timer behind the notification bar; it is stopped in OnNavigatedFrom so it does not keep
    /// running after the page is left.
    /// </summary>
    private DispatcherQueueTimer? _bildirimTimer;

    /// <summary>
    /// Floating row action bar over the grid. It gets the current selection through SecimiAyarla
    /// from HareketGrid_SelectionChanged and stays null until the constructor builds it.
    /// </summary>
    private DataGridSatirAksiyonOverlay? _aksiyonOverlay;

    /// <summary>Satır aksiyonları için seçili kayıt; PDF'i olmayan satırda null.</summary>
    private HareketRowViewModel? _seciliKayit;

    public CariDetayPage()
    {
        // ViewModel is assigned before InitializeComponent so the page's XAML and BaglamalariKur
        // already find it set.
        ViewModel = App.Services.GetRequiredService<CariDetayViewModel>();
        InitializeComponent();
        BaglamalariKur();
        // The overlay needs the named elements HareketGrid, TabloAlani, SatirAksiyonOverlay and
        // OverlayTransform, which exist only after InitializeComponent.
        _aksiyonOverlay = new DataGridSatirAksiyonOverlay(HareketGrid, TabloAlani, SatirAksiyonOverlay, OverlayTransform);
        // Grid sağ tıkı kendisi işlese de olay alınsın diye handledEventsToo ile eklenir.
        HareketGrid.AddHandler(
            UIElement.RightTappedEvent,
            new RightTappedEventHandler(HareketGrid_RightTapped),
            handledEventsToo: true);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Each subscription here is undone in OnNavigatedFrom; without that, returning to the page
        // would handle VurguHazir twice.
        ViewModel.VurguHazir += OnVurguHazir;

        // A CariDetayArg also carries the document type, series and sequence of the row to
        // highlight. A plain Cari opens without highlighting, and any other parameter leaves the
        // view model as it was.
        if (e.Parameter is CariDetayArg ggArg)
        {
            ViewModel.Initialize(ggArg.Cari, ggArg.VurguEvrakTip, ggArg.VurguSeri, ggArg.VurguSira);
        }
        else if (e.Parameter is Cari cari)
        {
            ViewModel.Initialize(cari);
        }

        // These loads are fired and not awaited, so navigation finishes before drafts, contact
        // data and related accounts arrive.
        TaslaklariYukle();
        IletisimiYukle();
        IlgiliCarileriYukle();

        // The role check runs on every navigation, so the quotes button follows the current role
        // each time the page is shown.
        TekliflerButonu.Visibility = RolGuard.TeklifErisim() ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Bu carinin teklif ekranına geçer.</summary>
    private void Teklifler_Click(object sender, RoutedEventArgs e)
    {
        // With no account or an empty code, the click does nothing.
        var kod = ViewModel.Cari?.Kod;
        if (!string.IsNullOrEmpty(kod))
            App.Services.GetRequiredService<INavigationService>().Navigate<TeklifEkraniPage>(new TeklifEkraniCariArg(kod!));
    }

    /// <summary>Geçmiş müşteri hareketinden gelindiyse ilgili satırı görünür kılıp seçimle işaretle.</summary>
    private void OnVurguHazir(object? sender, EventArgs e)
    {
        // The work is queued on the page's dispatcher so grid selection and scrolling run on the
        // UI thread, whichever thread raised the event. The bool result of TryEnqueue is
        // discarded.
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            HareketRowViewModel? hedef = ViewModel.VurguluRow;
            if (hedef is null)
            {
                return;
            }

            // Setting SelectedItem raises HareketGrid_SelectionChanged, which may load the row's
            // detail and scroll again once it has its new height.
            HareketGrid.SelectedItem = hedef;
            HareketGrid.ScrollIntoView(hedef, null);
        });
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The load runs only when the command allows it; otherwise the page goes straight to
        // scrolling with whatever rows are already there.
        if (ViewModel.LoadCommand.CanExecute(null))
        {
            await ViewModel.LoadCommand.ExecuteAsync(null);
        }

        // Vurgulanacak satır yoksa en yeni harekete kaydır.
        if (ViewModel.VurguluRow == null && ViewModel.HareketRows.Count > 0)
        {
            var son = ViewModel.HareketRows;
            // For a list of 5 rows this scrolls to index 4, the last row added.
            KaydirGorunume(son[son.Count - 1]);
        }
    }

    /// <summary>Müşterinin gelen belge taslakları; arka planda yüklenir.</summary>
    private void TaslaklariYukle()
    {
        _ = ViewModel.TaslakYukleAsync();
    }

    private void IletisimiYukle()
    {
        _ = ViewModel.IletisimYukleAsync();
    }

    /// <summary>
    /// Null when nothing is selected, when the selection is not a HareketRowViewModel, or when the
    /// row has no draft document.
    /// </summary>
    private GelenBelge? SeciliTaslakBelge =>
        (HareketGrid.SelectedItem as HareketRowViewModel)?.TaslakBelge;

    /// <summary>Seçili taslağın PDF'ini görüntüleyicide açar; belgeyi resmi fatura/irsaliyeye çevirmez.</summary>
    private async Task TaslakPdfAcAsync()
    {
        var belge = SeciliTaslakBelge;
        if (belge == null)
        {
            return;
        }

        // A null download ends the method quietly; the view model is left to report the failure.
        var bytes = await ViewModel.TaslakPdfIndirAsync(belge);
        if (bytes == null)
        {
            return;
        }

        // The title adds the document number when there is one. BelgeNo "A12" on an invoice gives
        // "Gelen Fatura A12", an empty number gives just "Gelen Fatura". The file name is built
        // from BelgeNoMetni instead.
        var tur = belge.IrsaliyeMi ? "Gelen İrsaliye" : "Gelen Fatura";
        var viewArg = new PdfViewArg(
            string.IsNullOrWhiteSpace(belge.BelgeNo) ? tur : tur + " " + belge.BelgeNo,
            bytes,
            PdfDosyaAdi.Pdf(tur, PdfDosyaAdi.BelgeNo(belge.BelgeNoMetni)));
        App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(viewArg);
    }

    /// <summary>Sağ tıkta ilgili satırı seçip bağlam menüsünü aç; menüsü olmayan satırda olay bırakılır.</summary>
    private void HareketGrid_RightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        // Works from whatever visual element was clicked. A click outside any row leaves the event
        // unhandled.
        var row = SatirBul(e.OriginalSource as DependencyObject);
        if (row == null)
        {
            return;
        }

        // Draft rows get the draft menu, movable documents get the document menu, and all other
        // rows get no menu.
        var flyoutKey = row.GelenTaslakMi
            ? "TaslakMenu"
            : BelgeCariTasimaDialog.TasinabilirMi(row) ? "BelgeMenu" : null;
        if (flyoutKey == null)
        {
            return;
        }

        // Handled is set only when a menu will be shown, so rows without a menu keep the grid's
        // own right-click behaviour.
        e.Handled = true;
        // Reassigning the same row is skipped so SelectionChanged does not fire again and restart
        // a detail load.
        if (!ReferenceEquals(HareketGrid.SelectedItem, row))
        {
            HareketGrid.SelectedItem = row;
        }

        // If the resource is not a MenuFlyout, nothing is shown even though the event is already
        // handled.
        if (Resources[flyoutKey] is MenuFlyout flyout)
        {
            flyout.ShowAt(HareketGrid, new FlyoutShowOptions
            {
                Position = e.GetPosition(HareketGrid)
            });
        }
    }

    private async void CariDegistir_Click(object sender, RoutedEventArgs e)
    {
        if (HareketGrid.SelectedItem is not HareketRowViewModel row)
        {
            return;
        }

        // The target account is the one this page shows; the selected row's document is moved onto
        // it.
        var hedefKod = ViewModel.Cari?.Kod;
        if (string.IsNullOrEmpty(hedefKod))
        {
            return;
        }

        var sonuc = await BelgeCariTasimaDialog.AkisAsync(XamlRoot, row, hedefKod!, ViewModel.Cari?.Unvan);
        // A null result means the flow was closed without a result, so there is no notification
        // and no reload.
        if (sonuc == null)
        {
            return;
        }

        BildirimGoster(sonuc.Baslik, sonuc.Mesaj, sonuc.Severity);
        // Only a completed move reloads the movements, since the moved row now belongs to a
        // different account's list.
        if (sonuc.Tasindi)
        {
            await ViewModel.LoadCommand.ExecuteAsync(null);
        }
    }


    /// <summary>Müşterinin bağlantı şartlarını düzenler.</summary>
    private async void BaglantiDuzenle_Click(object sender, RoutedEventArgs e)
    {
        var cari = ViewModel.Cari;
        // Does nothing without an account or when the view model does not allow editing.
        if (cari == null || !ViewModel.BaglantiDuzenlenebilir)
        {
            return;
        }

        try
        {
            var sonuc = await CariBaglantiSartiDialog.GosterAsync(
                XamlRoot, cari, ViewModel.Baglanti.Ham);
            if (sonuc == null)
            {
                return;
            }

            // A null Metin means the terms were cleared; the notification text follows the same
            // rule.
            ViewModel.BaglantiKaydedildi(sonuc.Metin);
            BildirimGoster(
                "Bağlantı şartları",
                sonuc.Metin == null ? "Bağlantı şartları temizlendi." : "Bağlantı şartları kaydedildi.",
                InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            // Any failure is passed to HataBildir.Sessiz and no notification is shown.
            HataBildir.Sessiz(ex);
        }
    }

    /// <summary>Tıklanan öğeden yukarı çıkıp hareket satırını bulur.</summary>
    private static HareketRowViewModel? SatirBul(DependencyObject? kaynak)
    {
        // Climbs parents until it reaches a DataGridRow or runs out of parents. It returns null at
        // the tree root or when the row's DataContext is not a HareketRowViewModel.
        while (kaynak != null && kaynak is not DataGridRow)
        {
            kaynak = VisualTreeHelper.GetParent(kaynak);
        }

        return (kaynak as DataGridRow)?.DataContext as HareketRowViewModel;
    }

    private async void TaslakPdf_Click(object sender, RoutedEventArgs e)
    {
        await TaslakPdfAcAsync();
    }

    /// <summary>Seçili taslağın XML dosyasını panoya kopyalar.</summary>
    private async void TaslakXml_Click(object sender, RoutedEventArgs e)
    {
        var belge = SeciliTaslakBelge;
        if (belge == null)
        {
            return;
        }

        // A null download ends the method without a notification; only a failed copy is reported.
        var bytes = await ViewModel.TaslakXmlIndirAsync(belge);
        if (bytes == null)
        {
            return;
        }

        try
        {
            await BelgeXmlKaydet.KopyalaAsync(belge, bytes);
            BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.", InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        ViewModel.VurguHazir -= OnVurguHazir;
        // Cancelling the load and the enrichment first keeps their results from landing on a page
        // that is no longer shown.
        ViewModel.LoadCommand.Cancel();
        ViewModel.DurdurCinsiZenginlestir();
        _bildirimTimer?.Stop();
        // The source is cancelled before it is disposed and then set to null. The null-tolerant
        // calls in SelectionChanged then start cleanly if the page is shown again.
        _detayCts?.Cancel();
        _detayCts?.Dispose();
        _detayCts = null;

        base.OnNavigatedFrom(e);
    }

    private void BackButton_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // GoBack returns false when there is no history to go back to.
        if (!nav.GoBack())
        {
            // Doğrudan sayfa açılışında geri alınacak geçmiş yoktur; cari listesine dön.
            nav.Navigate<CariListePage>();
        }
    }

    /// <summary>İlgili cariler; açılışı geciktirmesin diye arka planda yüklenir.</summary>
    private void IlgiliCarileriYukle()
    {
        _ = ViewModel.IlgiliCarileriYukleAsync();
    }

    /// <summary>
    /// İlgili cari seçilince flyout kapanır ve o cariye geçilir.
    /// Açık cari zaten ekranda; ona yeniden geçilmez.
    /// </summary>
    private void IlgiliCari_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is not IlgiliCariKaydi kayit)
        {
            return;
        }

        // The flyout closes on any valid click, even when the click is on the account already
        // shown.
        IlgiliCariFlyout.Hide();

        if (kayit.Mevcut)
        {
            return;
        }

        CariyeGit(kayit.Cari);
    }

    /// <summary>
    /// Kullanıcı yazdıkça en az iki karakterde cari önerilerini getirir; daha kısa metinde öneri listesi boşaltılır.
    /// </summary>
    private void CariAra_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only typing triggers a search. Text set in code, such as the clearing in CariyeGit, is
        // ignored.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput)
        {
            return;
        }

        var metin = sender.Text?.Trim() ?? string.Empty;
        // Text is trimmed first, so "a " gives no list while "ab" asks for up to 20 matches.
        sender.ItemsSource = metin.Length < 2 ? null : ViewModel.CariAra(metin, 20);
    }

    /// <summary>Öneri seçildiyse o cariye, yazılan metin tek cariyle eşleşiyorsa ona geçer.</summary>
    private void CariAra_QuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
    {
        if (args.ChosenSuggestion is Cari secili)
        {
            CariyeGit(secili);
            return;
        }

        // Asking for two results is enough to tell a unique match from several. One result opens
        // that account; zero or two do nothing.
        IReadOnlyList<Cari> sonuc = ViewModel.CariAra(args.QueryText, 2);
        if (sonuc != null && sonuc.Count == 1)
        {
            CariyeGit(sonuc[0]);
        }
    }

    /// <summary>Arama kutusunu temizleyip aynı sayfayı yeni cariyle açar.</summary>
    private void CariyeGit(Cari cari)
    {
        CariAramaKutusu.Text = string.Empty;
        CariAramaKutusu.ItemsSource = null;
        // Goes through the plain Cari branch of OnNavigatedTo, so the new page opens without a
        // highlighted row.
        App.Services.GetRequiredService<INavigationService>().Navigate<CariDetayPage>(cari);
    }

    /// <summary>Toplam şeridini grid genişliğiyle aynı tutar.</summary>
    private void HareketGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // The totals strip follows the grid's new width on every resize.
        ToplamSeridi.Width = e.NewSize.Width;
    }

    /// <summary>Enter seçili hareketi açar.</summary>
    private async void HareketGrid_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter)
        {
            return;
        }
        // Handled is set before the first await, because by the time the await resumes the routed
        // event has already finished.
        e.Handled = true;
        await SeciliHareketiAcAsync();
    }

    /// <summary>Çift tıklama seçili hareketi açar.</summary>
    private async void HareketGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        await SeciliHareketiAcAsync();
    }

    private async Task SeciliHareketiAcAsync()
    {
        if (HareketGrid.SelectedItem is not HareketRowViewModel row)
        {
            return;
        }

        // Gelen taslak resmi fatura değildir; kendi PDF'i açılır.
        if (row.GelenTaslakMi)
        {
            // Draft rows are sent to the draft PDF path before the invoice checks below, since
            // they are handled without an invoice id.
            await TaslakPdfAcAsync();
            return;
        }

        var hareket = row.Hareket;

        // Yalnız faturası olan hareket açılır.
        if (string.IsNullOrEmpty(hareket.FaturaGuid))
        {
            return;
        }

        // Yalnız evrak tipi 0 ve 63 olan hareketler fatura kalemleriyle açılır.
        if (hareket.EvrakTip != 0 && hareket.EvrakTip != 63)
        {
            return;
        }

        // The Fatura is built only from the movement's own fields. Fields it lacks are passed as
        // null or zero, and Meblag goes in as the amount.
        var fatura = new Fatura(
            hareket.FaturaGuid!, null, hareket.Seri ?? string.Empty, hareket.Sira,
            hareket.FormatlanmisTarih, hareket.EvrakTip, hareket.EvrakTipAciklama,
            hareket.BelgeNo, hareket.Aciklama, 0m, 0m, 0m, hareket.Meblag, 0, hareket.Taslak);
        App.Services.GetRequiredService<INavigationService>().Navigate<FaturaKalemleriPage>(fatura);
    }

    /// <summary>
    /// Seçilen satırın aksiyonlarını ayarlar; detayı destekleyen satırın içeriği
    /// yüklenip satır görünüme kaydırılır.
    /// </summary>
    private async void HareketGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Row actions are offered only for rows that have a document PDF and are not purchase
        // invoices. For any other selection, null is passed to the overlay.
        _seciliKayit = HareketGrid.SelectedItem is HareketRowViewModel secili && secili.BelgePdfVar && !secili.IsAlisFatura ? secili : null;
        _aksiyonOverlay?.SecimiAyarla(_seciliKayit);

        if (HareketGrid.SelectedItem is not HareketRowViewModel row)
        {
            return;
        }

        // Detayı desteklemeyen satırlarda içerik yüklenmez.
        if (!row.IsDetayDestekli)
        {
            return;
        }

        // Yüklenmiş ya da yüklenmekte olan detay yeniden istenmez.
        if (!row.IsDetayLoaded && !row.IsLoadingDetay)
        {
            // Starting a new load cancels the previous row's load, so a fast series of clicks
            // keeps only the last request.
            _detayCts?.Cancel();
            _detayCts?.Dispose();
            _detayCts = new CancellationTokenSource();
            var ct = _detayCts.Token;

            try
            {
                // If this load is cancelled, the method returns without scrolling, so the stale
                // row is not brought into view.
                await ViewModel.LoadDetayAsync(row, ct);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                // Daha yeni bir satıra geçildi; bu yükleme iptal edildi.
                return;
            }
        }

        // Detay yüklendikten sonra satırın yeni boyuyla görünüme kaydır.
        KaydirGorunume(row);
    }

    /// <summary>Seçili satırı görülebilir alana getirirken bekleyen yerleşimi önden bitirir; yoksa boyu henüz tanınmadığı için doğru uzaklık alınmaz.</summary>
    private void KaydirGorunume(HareketRowViewModel row)
    {
        // Finishing the pending layout first lets ScrollIntoView use the row's real height after a
        // detail load.
        HareketGrid.UpdateLayout();
        HareketGrid.ScrollIntoView(row, null);
    }

    private async void MakbuzPdf_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.Cari is null)
        {
            return;
        }

        // Makbuzun tipi, serisi ve sırası butona bağlı satırdan gelir.
        if (sender is not FrameworkElement el || el.Tag is not HareketRowViewModel row)
        {
            return;
        }

        var h = row.Hareket;
        try
        {
            var bytes = await ViewModel.GetMakbuzPdfAsync(h.EvrakTip, h.Sira, h.Seri);
            var viewArg = new PdfViewArg(
                ViewModel.Cari.Unvan + " — " + row.MakbuzBaslik,
                bytes,
               Makbuz.PdfAdi(h.EvrakTip, h.Seri, h.Sira));
            App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(viewArg);
        }
        catch (Exception ex)
        {
            // Errors here go to ViewModel.ErrorMessage instead of the notification bar that the
            // other PDF actions use.
            ViewModel.ErrorMessage = "Makbuz PDF alınamadı: " + HataBildir.Mesaj(ex);
        }
    }

    /// <summary>Fatura satırında faturanın, diğer satırlarda makbuzun PDF'ini getirir.</summary>
    private Task<byte[]> SatirPdfBytesAlAsync(HareketRowViewModel row)
    {
        var h = row.Hareket;
        // The invoice path needs both the fatura flag and an invoice id. A fatura row without an
        // id falls back to the receipt request.
        if (row.IsFatura && !string.IsNullOrEmpty(h.FaturaGuid))
        {
            return App.Services.GetRequiredService<ICariService>().GetFaturaPdfAsync(h.FaturaGuid!);
        }

        return ViewModel.GetMakbuzPdfAsync(h.EvrakTip, h.Sira, h.Seri);
    }

    /// <summary>Satırın belge adı; faturada evrak tipi açıklaması (yoksa "Fatura"), diğerlerinde makbuz başlığı.</summary>
    private static string SatirBelgeAd(HareketRowViewModel row) =>
        !row.IsFatura ? row.MakbuzBaslik : (string.IsNullOrWhiteSpace(row.Hareket.EvrakTipAciklama) ? "Fatura" : row.Hareket.EvrakTipAciklama)!;

    private static string SatirDosyaAdi(HareketRowViewModel row)
    {
        // Faturada "Fatura" ile seri-sıradan, diğerlerinde makbuz bilgisinden dosya adı üretilir.
        var h = row.Hareket;
        // Uses the same fatura test as SatirBelgeAd, so the file name and the title agree on what
        // kind of document the row is.
        return !row.IsFatura
            ? Makbuz.PdfAdi(h.EvrakTip, h.Seri, h.Sira)
            : PdfDosyaAdi.Pdf("Fatura", PdfDosyaAdi.SeriSira(h.Seri, h.Sira));
    }

    private async void SatirKopyala_Click(object sender, RoutedEventArgs e)
    {
        // Acts on the row stored at selection time, which is null whenever the selected row offers
        // no actions.
        if (_seciliKayit is not { } row)
        {
            return;
        }

        var btn = sender as Button;
        if (btn is not null)
        {
            // The button stays disabled until the finally block, so repeated clicks cannot start a
            // second copy of the same row.
            btn.IsEnabled = false;
        }

        try
        {
            var bytes = await SatirPdfBytesAlAsync(row);
            await PdfPano.PanoyaKopyalaAsync(bytes, SatirDosyaAdi(row));
            BildirimGoster("Panoya kopyalandı", "WhatsApp'a (veya başka bir uygulamaya) yapıştırabilirsiniz.", InfoBarSeverity.Success);
        }
        catch (Exception ex)
        {
            BildirimGoster("Kopyalanamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            if (btn is not null)
            {
                btn.IsEnabled = true;
            }
        }
    }

    private async void SatirYazdir_Click(object sender, RoutedEventArgs e)
    {
        // The busy flag is a page field, not a button state, so it blocks a second print from any
        // button that reaches this handler.
        if (_seciliKayit is not { } row || _yazdirMesgul)
        {
            return;
        }

        var btn = sender as Button;
        _yazdirMesgul = true;
        if (btn is not null)
        {
            btn.IsEnabled = false;
        }

        try
        {
            var bytes = await SatirPdfBytesAlAsync(row);
            // The informational notice goes out before printing starts; the result notice below
            // then replaces it.
            BildirimGoster("Yazdırılıyor…", SatirBelgeAd(row) + " varsayılan yazıcıya gönderiliyor.", InfoBarSeverity.Informational);
            // Printing goes through the page's PrintWebView. The returned flag picks the title,
            // the text and the severity of the result notice.
            var basarili = await PdfYazdir.YazdirAsync(PrintWebView, bytes, 1);
            BildirimGoster(
                basarili ? "Yazdırıldı" : "Yazdırılamadı",
                basarili ? SatirBelgeAd(row) + " varsayılan yazıcıya gönderildi." : "Yazıcıya gönderilemedi. Varsayılan yazıcıyı kontrol edin.",
                basarili ? InfoBarSeverity.Success : InfoBarSeverity.Error);
        }
        catch (Exception ex)
        {
            BildirimGoster("Yazdırılamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            // The flag and the button are reset in finally, so a failure does not leave printing
            // blocked.
            _yazdirMesgul = false;
            if (btn is not null)
            {
                btn.IsEnabled = true;
            }
        }
    }

    private async void SatirPdf_Click(object sender, RoutedEventArgs e)
    {
        // The title needs the account name, so the handler does nothing when no account is loaded.
        if (_seciliKayit is not { } row || ViewModel.Cari is null)
        {
            return;
        }

        var btn = sender as Button;
        if (btn is not null)
        {
            btn.IsEnabled = false;
        }

        try
        {
            var bytes = await SatirPdfBytesAlAsync(row);
            // The title joins the account name and the row's document name, for example an account
            // name followed by "— Fatura".
            var viewArg = new PdfViewArg(ViewModel.Cari.Unvan + " — " + SatirBelgeAd(row), bytes, SatirDosyaAdi(row));
            App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(viewArg);
        }
        catch (Exception ex)
        {
            BildirimGoster("PDF alınamadı", HataBildir.Mesaj(ex), InfoBarSeverity.Error);
        }
        finally
        {
            if (btn is not null)
            {
                btn.IsEnabled = true;
            }
        }
    }

    /// <summary>Seçili başlangıcın yılı; seçim yoksa ekstrenin varsayılan yılı.</summary>
    private int SeciliYil => ViewModel.SeciliBaslangic?.Yil ?? HareketFoyViewModelBase.EkstreVarsayilanYili;
}
