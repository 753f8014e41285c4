/*
 * Code-behind for a sales analysis page that passes user actions to a view model taken from
 * App.Services and keeps the grid's columns in step with it. A PropertyChanged handler registered
 * in the constructor re-applies panel visibility on every change and switches specific columns by
 * property name. Page_Loaded sets the period box while _donemKutusuHazir is false, so the
 * resulting SelectionChanged is ignored, and then runs InitCommand; leaving the page cancels it.
 * Activating a grid row either opens its document or drills one level down, and Back_Click first
 * tries to drill back up before navigating away.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace MineDor.Desktop.Views;

/// <summary>
/// Satış Analizi sayfası: dönem, eksen, sıralama ve filtre seçimi, alt düzeye inme,
/// Excel/PDF dışa aktarımı.
/// </summary>
public sealed partial class SatisAnaliziPage : Page
{
    /// <summary>Programatik dönem atamasını kullanıcı seçiminden ayırmak için bayrak.</summary>
    private bool _donemKutusuHazir = false;

    /// <summary>
    /// Resolved once per page instance; because the page is cached, the same view model and its
    /// state are reused when the user comes back.
    /// </summary>
    public SatisAnaliziViewModel ViewModel { get; } =
        App.Services.GetRequiredService<SatisAnaliziViewModel>();

    public SatisAnaliziPage()
    {
        InitializeComponent();
        // Keeps this page instance cached, so the constructor and its PropertyChanged subscription
        // run only once and OnNavigatedTo decides whether to reset.
        NavigationCacheMode = NavigationCacheMode.Required;
        // DataGridTemplateColumn.Header x:Bind'te set edilemiyor; header'ı
        // VM'den elle güncelle.
        ViewModel.PropertyChanged += (_, e) =>
        {
            // Runs for every property change, not only for the names handled below.
            GorunurlukleriUygula(DetayKaydirici, SonucKarti, BayatSerit, HataPaneli, BosListeMetni);
            switch (e.PropertyName)
            {
                // Both profit columns are shown or collapsed together from the single KarVar flag.
                case nameof(SatisAnaliziViewModel.KarVar):
                    var varGorunur = Gorunurluk(ViewModel.KarVar);
                    KarKolonu.Visibility = varGorunur;
                    KarYuzdeKolonu.Visibility = varGorunur;
                    break;
                // The document axis shows the date column and hides the document-count column;
                // every other axis does the reverse.
                case nameof(SatisAnaliziViewModel.BelgeEkseni):
                    TarihKolonu.Visibility = Gorunurluk(ViewModel.BelgeEkseni);
                    BelgeSayisiKolonu.Visibility = Gorunurluk(!ViewModel.BelgeEkseni);
                    break;
                case nameof(SatisAnaliziViewModel.KisayolKolonuGorunur):
                    KisayolKolonu.Visibility = Gorunurluk(ViewModel.KisayolKolonuGorunur);
                    break;
                case nameof(SatisAnaliziViewModel.AdKolonBaslik):
                    AdKolonu.Header = ViewModel.AdKolonBaslik;
                    break;
            }
        };
    }

    /// <summary>
    /// Collapsed, rather than Hidden, removes the column from layout entirely.
    /// </summary>
    private static Visibility Gorunurluk(bool acik) => acik ? Visibility.Visible : Visibility.Collapsed;

    // ---- Yaşam döngüsü ----

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Lowering the flag makes Donem_SelectionChanged return early for this assignment. The
        // index cast assumes the box items follow SatisDonemi order, e.g. enum value 2 selects the
        // third item.
        _donemKutusuHazir = false;
        DonemKutusu.SelectedIndex = (int)ViewModel.Donem;
        _donemKutusuHazir = true;
        // Init runs only when the command reports it can execute; otherwise the load does nothing
        // further.
        if (ViewModel.InitCommand.CanExecute(null))
            await ViewModel.InitCommand.ExecuteAsync(null);
    }


    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Geri dönüşte durum korunur; yeni gelişte başa alınır.
        if (e.NavigationMode != NavigationMode.Back)
            ViewModel.BasaAl();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Cancels an InitCommand run still in progress when the page is left.
        ViewModel.InitCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    // ---- Action bar ----

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        // A true result means the back press was consumed by moving up one drill level; the page
        // is left only from the top level.
        if (ViewModel.DrillGeri())
            return;
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back history, the app goes to HomePage and clears the navigation stack.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>();
    }

    private async void Donem_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!_donemKutusuHazir) return; // Page_Loaded'daki programatik atamayı yok say.
        // An index of -1 means the selection was cleared and there is no period to apply.
        if (DonemKutusu.SelectedIndex < 0) return;
        await ViewModel.DonemSecAsync((SatisDonemi)DonemKutusu.SelectedIndex);
    }

    private async void OncekiDonem_Click(object sender, RoutedEventArgs e) =>
        await ViewModel.OncekiDonemeAsync();

    private async void SonrakiDonem_Click(object sender, RoutedEventArgs e) =>
        await ViewModel.SonrakiDonemeAsync();

    private async void OzelAralik_Click(object sender, RoutedEventArgs e) =>
        await ViewModel.OzelAralikUygulaAsync();

    private async void Eksen_Click(object sender, RoutedEventArgs e)
    {
        // Senders that are not toggle buttons, or whose Tag is not a string, are ignored.
        if (sender is not ToggleButton { Tag: string tag }) return;
        // Any tag other than the three known ones, including an empty one, falls back to the
        // document axis.
        var eksen = tag switch
        {
            "plasiyer" => SatisEkseni.Plasiyer,
            "cari" => SatisEkseni.Cari,
            "urun" => SatisEkseni.Urun,
            _ => SatisEkseni.Belge,
        };
        await ViewModel.EksenSecAsync(eksen);
    }

    private async void Siralama_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A null selection or an item of any other type is ignored.
        if (SiralamaKutusu.SelectedItem is SatisSiralamaGorunum gorunum)
            await ViewModel.SiralamaSecAsync(gorunum.Deger);
    }

    // ---- Filtre flyout ----

    private void Filtre_Click(object sender, RoutedEventArgs e) =>
        ViewModel.FiltrePaneliniHazirla();

    private async void FiltreUygula_Click(object sender, RoutedEventArgs e)
    {
        // The flyout is closed before awaiting, so it disappears while the filtered query runs.
        FiltreFlyout.Hide();
        await ViewModel.FiltreUygulaAsync();
    }

    private async void FiltreTemizle_Click(object sender, RoutedEventArgs e)
    {
        FiltreFlyout.Hide();
        await ViewModel.FiltreleriTemizleAsync();
    }

    private void FiltreVazgec_Click(object sender, RoutedEventArgs e) => FiltreFlyout.Hide();

    // ---- Breadcrumb ----

    private void Breadcrumb_Click(object sender, RoutedEventArgs e)
    {
        // The Tag must carry the breadcrumb level as an int; other tags do nothing.
        if (sender is HyperlinkButton { Tag: int seviye })
            ViewModel.SeviyeyeGitAsync(seviye);
    }

    // ---- Grid seçimi ----

    private async void SatirGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e) =>
        await SatiraGitAsync();

    private async void SatirGrid_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter)
            return;
        // Marking the key handled before awaiting keeps the grid's own Enter handling from running
        // as well.
        e.Handled = true;
        await SatiraGitAsync();
    }

    /// <summary>Belge açılabilen satırda belgeyi açar; diğer satırlarda bir alt düzeye iner.</summary>
    private async Task SatiraGitAsync()
    {
        if (SatirGrid.SelectedItem is not SatisSatirGoruntu satir)
            return;
        // BelgeAcilabilir decides between opening the row's document and drilling down.
        if (satir.BelgeAcilabilir)
        {
            BelgeAc(satir);
            return;
        }
        await ViewModel.SatiraBasAsync(satir);
    }

    /// <summary>Satırın belgesini Fatura Kalemleri sayfasında açar.</summary>
    private static void BelgeAc(SatisSatirGoruntu satir)
    {
        // Builds a minimal invoice from the row. An empty GUID becomes null, a missing series
        // becomes an empty string and a missing number becomes 0, while the type is fixed and all
        // totals are zero.
        var belge = new Fatura(
            FaturaGuid: string.IsNullOrEmpty(satir.FaturaGuid) ? null : satir.FaturaGuid,
            Ettn: null,
            Seri: satir.Seri ?? string.Empty,
            Sira: satir.Sira ?? 0,
            Tarih: satir.TarihText,
            EvrakTip: 0,
            EvrakTipAdi: "Fatura",
            BelgeNo: satir.Etiket,
            Aciklama: satir.AltEtiketGoster,
            ToplamTutar: 0m,
            IskontoTutar: 0m,
            KdvTutar: 0m,
            GenelToplam: 0m,
            SatirSayisi: 0);
        App.Services.GetRequiredService<INavigationService>()
            .Navigate<FaturaKalemleriPage>(FaturaKalemleriArg.RaporBelgesi(belge));
    }

    /// <summary>Cari/ürün satırının kısayolu — cari detayına ya da stok hareketlerine gider.</summary>
    private void Kisayol_Click(object sender, RoutedEventArgs e)
    {
        // The row comes from the clicked element's DataContext; rows without a shortcut are
        // skipped.
        if (sender is not FrameworkElement { DataContext: SatisSatirGoruntu satir }
            || !satir.KisayolVar)
            return;
        var nav = App.Services.GetRequiredService<INavigationService>();
        if (satir.Seviye == "cari")
        {
            // Looks for a cached customer whose code equals Anahtar. If the cache is null or has
            // no match, a customer is built from only the code and label, with every other field
            // null or 0.
            var cari = App.Services.GetRequiredService<ICariService>().CachedCariler?
                  .FirstOrDefault(c => c.Kod == satir.Anahtar)
                  ?? new Cari(satir.Anahtar, satir.Etiket, null, null, null, null, null, null,
                      null, 0m, null, null, 0m);
            nav.Navigate<CariDetayPage>(cari);
        }
        else
        {
            // Any level other than "cari" opens stock movements for the item keyed by Anahtar.
            nav.Navigate<StokHareketPage>(
                new StokHareketVurguArg(satir.Anahtar, satir.Etiket, null, null));
        }
    }

    // ---- Excel / PDF ----

    private async void Excel_Click(object sender, RoutedEventArgs e) =>
        await DosyaAlAsync(excel: true);

    private async void Pdf_Click(object sender, RoutedEventArgs e) =>
        await DosyaAlAsync(excel: false);

    private async Task DosyaAlAsync(bool excel)
    {
        // A click is ignored while DosyaHazirlaniyor is true or when there is no result to export.
        if (ViewModel.DosyaHazirlaniyor || ViewModel.Sonuc is null)
            return;
        ViewModel.DosyaHazirlaniyor = true;
        try
        {
            var icerik = await ViewModel.DosyaIndirAsync(excel);
            // The file name is taken from the view model after the content has been downloaded.
            var dosyaAdi = ViewModel.DosyaAdi(excel);
            if (excel)
                await ExcelKaydet.KaydetVeAcAsync(icerik, dosyaAdi);
            else
                App.Services.GetRequiredService<INavigationService>()
                    .Navigate<PdfViewerPage>(new PdfViewArg("Satış Analizi", icerik, dosyaAdi));
        }
        catch (Exception ex)
        {
            // Failures are reported through YenilemeHatasi, prefixed with "Dosya alınamadı",
            // rather than thrown from the async void handlers.
            ViewModel.YenilemeHatasi =
                $"Dosya alınamadı: {HataBildir.Mesaj(ex, nameof(DosyaAlAsync))}";
        }
        finally
        {
            // Reset in finally, so a failed download does not leave exports blocked.
            ViewModel.DosyaHazirlaniyor = false;
        }
    }
}
