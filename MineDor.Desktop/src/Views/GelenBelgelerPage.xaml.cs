/*
 * Code-behind for a page that lists incoming documents, with one tab per document type, a grid,
 * filters, and XML and PDF actions. The view model is created once per page instance from the
 * service container. Navigation caching is enabled, so the same instance and its loaded data
 * survive a back navigation. OnNavigatedTo resets state only on a fresh navigation, Page_Loaded
 * starts loading unless the active tab already has data, and Page_Unloaded stops the view model.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Core.Abstractions;
using MineDor.Core.Util;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class GelenBelgelerPage : Page
{
    public GelenBelgeViewModel ViewModel { get; } =
        new(App.Services.GetRequiredService<IGelenBelgeService>());

    public GelenBelgelerPage()
    {
        InitializeComponent();
        NavigationCacheMode = NavigationCacheMode.Enabled;

        // Headers are copied by position up to the shorter of the two lists, so any extra columns
        // or names are left as they are.
        for (var i = 0; i < ViewModel.Kolonlar.Count && i < Tablo.Columns.Count; i++)
            Tablo.Columns[i].Header = ViewModel.Kolonlar[i];
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The role check runs on every navigation, including back navigation, before the early
        // return below.
        RolGuard.GelenBelgelerYoksaYonlendir();

        // BackStack gezintisinde sayfa evvelce hazırlanmış olarak gelir.
        if (e.NavigationMode != NavigationMode.New) return;

        SekmePivot.SelectedIndex = 0; // ilk sekme = fatura
        ViewModel.Sifirla();
    }

    // Durum yoksa ilk hazırlık burada yapılır; bir önceki sayfadan dönüşte veri
    // olduğu gibi durur.
    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        AramaKutu.Focus(FocusState.Programmatic);

        // Returning here keeps a cached page's rows instead of loading them again.
        if (ViewModel.AktifSekmeYuklendi) return; // gezintiden dönüş: veri durur

        await ViewModel.BaslatAsync().ConfigureAwait(true);
    }

    private void Page_Unloaded(object sender, RoutedEventArgs e) => ViewModel.Durdur();

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back entry, the home page opens on a cleared stack, so the back button always
        // has somewhere to go.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }

    private void SekmePivot_SelectionChanged(object sender,
        SelectionChangedEventArgs e)
    {
        // Sekme tipi etiketle (Tag) taşınır.
        if (SekmePivot.SelectedItem is PivotItem { Tag: string tip })
            ViewModel.SeciliTip = tip;
    }

    private void Tablo_SelectionChanged(object sender, SelectionChangedEventArgs e) =>
        XmlButon.IsEnabled = Tablo.SelectedItem is Core.Models.GelenBelge;

    private void FiltreleriTemizle_Click(object sender, RoutedEventArgs e) =>
        ViewModel.FiltreleriTemizle();

    // Seçili belgenin kendi kaydından gider (sekmeden değil).
    private async void Xml_Click(object sender, RoutedEventArgs e)
    {
        if (Tablo.SelectedItem is not Core.Models.GelenBelge belge) return;

        var xml = await ViewModel.XmlIndirAsync(belge).ConfigureAwait(true);
        if (xml is null) return;

        try
        {
            await BelgeXmlKaydet.KopyalaAsync(belge, xml);
        }
        catch (Exception ex)
        {
            // Copy failures become the view model's error text instead of escaping this async void
            // handler.
            ViewModel.YenilemeHatasi = HataBildir.Mesaj(ex, nameof(Xml_Click));
        }
    }

    private async void Tablo_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (Tablo.SelectedItem is not Core.Models.GelenBelge belge) return;

        // Sekmeden değil kayıttan.
        var pdf = await ViewModel.PdfIndirAsync(belge).ConfigureAwait(true);
        if (pdf is null) return;

        // The title is built from this value: number "A12" gives "Gelen Fatura A12", and a blank
        // number gives just "Gelen Fatura".
        var tur = belge.IrsaliyeMi ? "Gelen İrsaliye" : "Gelen Fatura";
        var arg = new PdfViewArg(
            // Belge no yoksa başlıkta yalnız tür kalır.
            string.IsNullOrWhiteSpace(belge.BelgeNo) ? tur : $"{tur} {belge.BelgeNo}",
            pdf,
            PdfDosyaAdi.Pdf(tur, PdfDosyaAdi.BelgeNo(belge.BelgeNoMetni)));

        App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(arg);
    }
}
