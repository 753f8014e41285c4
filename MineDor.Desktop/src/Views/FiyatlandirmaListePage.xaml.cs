/*
 * Code-behind for the price form list page. The view model comes from App.Services, and its
 * filters are reset only on a fresh navigation. On load, the daily calendar is set up before the
 * list is fetched. Chip and row clicks pass their state on to the view model. A click on a form
 * row first stores the current order in a shared navigation state and then opens the detail page.
 * Both PDF buttons get bytes from the view model and open the PDF viewer. Dragging a column
 * splitter changes the shared column layout resource, and every row is then set to its total
 * width.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Api.Client.Dtos;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Fiyat formları listesi.
/// Üstte özet kartları, onay durumu filtreleri ve tarih çipleri; altta günlere gruplanmış liste.
/// </summary>
public sealed partial class FiyatlandirmaListePage : Page
{
    /// <summary>
    /// Property initializers run before the constructor body, so the view model is already set when
    /// InitializeComponent wires up the XAML bindings.
    /// </summary>
    public FiyatlandirmaListeViewModel ViewModel { get; } =
        App.Services.GetRequiredService<FiyatlandirmaListeViewModel>();

    public FiyatlandirmaListePage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Back and forward navigation skip the reset, so the view model's filter state stays as
        // the user left it.
        if (e.NavigationMode == NavigationMode.New)
        {
            ViewModel.FiltreleriSifirla();
        }
    }

    /// <summary>
    /// The layout object is a XAML resource keyed "Kolonlar". The cast throws if that key is
    /// missing or holds another type.
    /// </summary>
    private FiyatlamaKolonDuzeni Kolonlar =>
        (FiyatlamaKolonDuzeni)Resources["Kolonlar"];

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The calendar range and the default day are set before the awaited list load begins.
        GunlukTakvimiKur();
        await ViewModel.YukleAsync();
    }

    private static DateTime OncekiCumartesi(DateTime bugun)
    {
        // Bugünden önceki en yakın Cumartesi; bugün Cumartesi ise bir hafta öncesi.
        int fark = ((int)bugun.DayOfWeek + 1) % 7;
        // For example, Wednesday (3) gives 4 days back, Sunday (0) gives 1, and Saturday (6) gives
        // 0, which the next line turns into 7.
        DateTime son = bugun.Date.AddDays(-fark);
        return son.AddDays(son == bugun.Date ? -7 : 0);
    }

    private void GunlukTakvimiKur()
    {
        DateTime bugun = DateTime.Today;
        // The selectable range runs from four months ago up to today.
        GunlukTakvim.MaxDate = new DateTimeOffset(bugun);
        GunlukTakvim.MinDate = new DateTimeOffset(bugun.AddMonths(-4));
        // The default is applied only when nothing is selected, so a later Loaded event keeps the
        // day the user picked.
        if (GunlukTakvim.SelectedDates.Count == 0)
        {
            var varsayilan = new DateTimeOffset(OncekiCumartesi(bugun));
            GunlukTakvim.SelectedDates.Add(varsayilan);
            // This scrolls the calendar to the default day so it is visible.
            GunlukTakvim.SetDisplayDate(varsayilan);
        }
    }

    private async void GunlukTakvim_SelectedDatesChanged(
        CalendarView sender, CalendarViewSelectedDatesChangedEventArgs args)
    {
        // Only the first selected date is used. When the selection is cleared, nothing is
        // reloaded.
        DateOnly? tarih = SeciliGunlukTarih();
        if (tarih is { } t)
        {
            await ViewModel.GunlukPlasiyerleriYukleAsync(t);
        }
    }

    private DateOnly? SeciliGunlukTarih() =>
        GunlukTakvim.SelectedDates.Count > 0
            ? DateOnly.FromDateTime(GunlukTakvim.SelectedDates[0].Date)
            : null;

    /// <summary>Plasiyer adından Windows'a uygun dosya adı üretir.</summary>
    private static string DosyaAdiTemizle(string ad)
    {
        char[] gecersiz = Path.GetInvalidFileNameChars();
        // Example: " A/B: " is trimmed, and the characters invalid on Windows are dropped, which
        // leaves "AB".
        string temiz = new(ad.Trim().Where(c => !gecersiz.Contains(c)).ToArray());
        // If every character was removed, or the name was blank, a fixed fallback name is used.
        return temiz.Length == 0 ? "plasiyer" : temiz;
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back entry, the app goes home and clears the stack, so the user is never
        // stranded here.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }

    private void Bilgi_Kapat(InfoBar sender, object args) => ViewModel.BilgiMesaji = null;

    private void DurumChip_Click(object sender, RoutedEventArgs e)
    {
        // The chip's Tag must parse as a FiyatlamaDurumFiltresi value. Chips whose Tag does not
        // parse are ignored.
        if (sender is ToggleButton chip &&
            chip.Tag is string ad &&
            Enum.TryParse<FiyatlamaDurumFiltresi>(ad, out FiyatlamaDurumFiltresi durum))
        {
            // A null IsChecked counts as unchecked.
            ViewModel.SekmeSecimiDegistir(durum, chip.IsChecked == true);
        }
    }

    private void TarihChip_Click(object sender, RoutedEventArgs e)
    {
        if (sender is ToggleButton chip && chip.Tag is string tag)
        {
            ViewModel.TarihSec(tag);
        }
    }

    private void SadeceBenimChip_Click(object sender, RoutedEventArgs e)
    {
        if (sender is ToggleButton chip)
        {
            ViewModel.SadeceBenimDegistir(chip.IsChecked == true);
        }
    }

    private void Satir_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The list mixes day group headers and form rows. A header click only toggles its group
        // and never navigates.
        if (e.ClickedItem is FiyatlamaGunGrubu grup)
        {
            ViewModel.GunAcKapa(grup);
            return;
        }

        if (e.ClickedItem is not FiyatlamaListeDto dto)
        {
            return;
        }

        // Geri/ileri o anki filtrelenmiş ve sıralanmış listeden gitsin.
        var gezinme = App.Services.GetRequiredService<IFiyatlamaGezinmeState>();
        // The order is copied with ToList at click time, so the detail page steps through the list
        // as it was filtered and sorted then.
        gezinme.Sira = ViewModel.GezinmeSirasi.Select(DetayArg).ToList();

        var nav = App.Services.GetRequiredService<INavigationService>();
        nav.Navigate<FiyatlandirmaPage>(DetayArg(dto));
    }

    /// <summary>
    /// Null Seri, CariKodu and Tarih become empty strings, so the detail argument never carries
    /// nulls in those fields.
    /// </summary>
    private static FiyatlamaDetayArg DetayArg(FiyatlamaListeDto dto) => new(
        dto.Seri ?? string.Empty,
        dto.Sira,
        dto.CariKodu ?? string.Empty,
        dto.Tarih ?? string.Empty,
        dto.GosterimUnvan,
        dto.SistemeGonderildi,
        dto.Stoksuz);

    /// <summary>Bugün onaylanan formların PDF'ini üretip önizleyicide açar.</summary>
    private async void OnaylarimPdf_Click(object sender, RoutedEventArgs e)
    {
        byte[]? pdf = await ViewModel.OnaylarimPdfAsync();
        // A null or empty result leaves the page unchanged.
        if (pdf is null || pdf.Length == 0)
        {
            return;
        }

        var arg = new PdfViewArg(
            "Bugün Onayladıklarım",
            pdf,
            $"Onayladiklarim {DateTime.Today:ddMMyyyy}.pdf");
        var nav = App.Services.GetRequiredService<INavigationService>();
        nav.Navigate<PdfViewerPage>(arg);
    }

    private void PlasiyerTumu_Click(object sender, RoutedEventArgs e) => ViewModel.PlasiyerSecimTemizle();

    /// <summary>
    /// Takvimde seçili gün ve seçili plasiyerler için beyaz kağıt PDF'ini üretir
    /// ve önizleyicide açar. Plasiyer seçilmemişse tümü için üretilir.
    /// </summary>
    private async void GunlukPdf_Click(object sender, RoutedEventArgs e)
    {
        // With no day selected, the previous Saturday is used, which is the same as the calendar's
        // default.
        DateOnly tarih = SeciliGunlukTarih()
            ?? DateOnly.FromDateTime(OncekiCumartesi(DateTime.Today));
        IReadOnlyList<string> plasiyerler = ViewModel.SeciliPlasiyerKodlari;

        // The button stays disabled while the request runs. The finally block enables it again,
        // even after the early return or an exception.
        GunlukPdfBtn.IsEnabled = false;
        try
        {
            byte[]? pdf = await ViewModel.GunlukPdfAsync(tarih, plasiyerler);
            if (pdf is null || pdf.Length == 0)
            {
                return;
            }

            string tarihMetni = tarih.ToString("dd.MM.yyyy");
            // One code such as "P01" gives " · P01", three codes give " · 3 plasiyer", and none
            // gives nothing.
            string plasiyerMetni = plasiyerler.Count switch
            {
                0 => string.Empty,
                1 => $" · {plasiyerler[0]}",
                _ => $" · {plasiyerler.Count} plasiyer",
            };
            // Only a single code is cleaned for use in the file name. The count form contains no
            // characters that need cleaning.
            string plasiyerDosyaAdi = plasiyerler.Count switch
            {
                0 => string.Empty,
                1 => $" - {DosyaAdiTemizle(plasiyerler[0])}",
                _ => $" - {plasiyerler.Count} plasiyer",
            };
            var arg = new PdfViewArg(
                "Beyaz Kağıtlar " + tarihMetni + plasiyerMetni,
                pdf,
                $"Beyaz Kagitlar {tarih:ddMMyyyy}{plasiyerDosyaAdi}.pdf");
            var nav = App.Services.GetRequiredService<INavigationService>();
            nav.Navigate<PdfViewerPage>(arg);
        }
        finally
        {
            GunlukPdfBtn.IsEnabled = true;
        }
    }

    private void DurumAyirici_DragDelta(object sender, DragDeltaEventArgs e)
        => KolonAyarla(() => Kolonlar.DurumAyarla(Kolonlar.DurumGenislik.Value + e.HorizontalChange));

    private void CariAyirici_DragDelta(object sender, DragDeltaEventArgs e)
        => KolonAyarla(() => Kolonlar.CariAyarla(Kolonlar.CariGenislik.Value + e.HorizontalChange));

    private void BelgeAyirici_DragDelta(object sender, DragDeltaEventArgs e)
        => KolonAyarla(() => Kolonlar.BelgeAyarla(Kolonlar.BelgeGenislik.Value + e.HorizontalChange));

    private void PlasiyerAyirici_DragDelta(object sender, DragDeltaEventArgs e)
        => KolonAyarla(() => Kolonlar.PlasiyerAyarla(Kolonlar.PlasiyerGenislik.Value + e.HorizontalChange));

    private void KalemAyirici_DragDelta(object sender, DragDeltaEventArgs e)
        => KolonAyarla(() => Kolonlar.KalemAyarla(Kolonlar.KalemGenislik.Value + e.HorizontalChange));

    private void TarihAyirici_DragDelta(object sender, DragDeltaEventArgs e)
        => KolonAyarla(() => Kolonlar.TarihAyarla(Kolonlar.TarihGenislik.Value + e.HorizontalChange));

    private void KolonAyarla(Action ayarla)
    {
        // The column width is changed first, so the rows are then locked to the new total width.
        ayarla();
        SatirlariTabloGenisligineKilitle();
    }

    /// <summary>
    /// Yeni oluşturulan ya da geri dönüştürülen satırlara güncel tablo genişliğini verir.
    /// </summary>
    private void KagitList_ContainerContentChanging(
        ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Recycled containers would otherwise keep the width they had before the last column
        // resize.
        args.ItemContainer.Width = Kolonlar.ToplamGenislik;
    }

    /// <summary>Ekranda duran tüm satırları güncel tablo genişliğine ayarlar.</summary>
    private void SatirlariTabloGenisligineKilitle()
    {
        // ItemsPanelRoot stays null until the list has created its panel, and in that case there
        // are no rows to resize.
        if (KagitList.ItemsPanelRoot is null)
        {
            return;
        }

        foreach (UIElement child in KagitList.ItemsPanelRoot.Children)
        {
            // Only ListViewItem children are resized, and any other panel children are skipped.
            if (child is ListViewItem satir)
            {
                satir.Width = Kolonlar.ToplamGenislik;
            }
        }
    }
}
