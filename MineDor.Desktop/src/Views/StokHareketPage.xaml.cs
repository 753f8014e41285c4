using System.Windows.Input;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

/// <summary>
/// Tek bir stoğun hareketlerini listeleyen ekran. Kolon başlıkları kolon filtrelerine
/// bağlıdır; seçili carinin satırları ve giriş satırları zemin rengiyle ayrılır, KALAN
/// kolonunun görünürlüğü ViewModel'den alınır.
/// </summary>
public sealed partial class StokHareketPage : Page
{
    /// <summary>
    /// The view model comes from the container once per page instance. Because the page is cached,
    /// the same instance and its filters survive back navigation.
    /// </summary>
    public StokHareketViewModel ViewModel { get; } = App.Services.GetRequiredService<StokHareketViewModel>();

    public StokHareketPage()
    {
        InitializeComponent();

        // Varsayılan (Disabled) ile geri dönüşte Page baştan yaratılır ve filtre metinleri
        // kaybolurdu; sayfa önbellekte tutulur.
        NavigationCacheMode = NavigationCacheMode.Required;

        // Kolon başlıkları ViewModel.Filtreler'deki kolon filtreleriyle eşlenir; başlık
        // şablonu bu nesnelere bağlanır.
        for (var i = 0; i < ViewModel.Filtreler.Count && i < HareketGrid.Columns.Count; i++)
            HareketGrid.Columns[i].Header = ViewModel.Filtreler[i];
    }

    private void FiltreleriTemizle_Click(object sender, RoutedEventArgs e) => ViewModel.FiltreleriTemizle();

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Her navigasyonda bir kez takılır; OnNavigatedFrom'da sökülür.
        ViewModel.HareketlerYuklendi -= OnHareketlerYuklendi;
        ViewModel.HareketlerYuklendi += OnHareketlerYuklendi;

        // KALAN kolonunun görünürlüğü her girişte ViewModel'den uygulanır.
        KalanKolonu.Visibility = ViewModel.KalanKolonuGorunur
            ? Visibility.Visible
            : Visibility.Collapsed;

        // This must be set before the early return. Page_Loaded runs after this method and reads
        // the flag to skip reloading.
        _geriDonus = e.NavigationMode == NavigationMode.Back;
        // Page_Loaded da bunu okur; geri dönüşte yeniden yükleme yapılmaz.
        if (_geriDonus) return;

        if (e.Parameter is Stok stok)
            ViewModel.Initialize(stok, null, null);
        else if (e.Parameter is StokHareketVurguArg arg)
            ViewModel.Initialize(new Stok(arg.StokKod, arg.StokIsim, "", 0), arg.VurguSipUid, arg.VurguGuid);
    }

    private bool _geriDonus;

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Önbellekteki Page'e geri dönüşte hareketler yeniden yüklenmez; seçim ve vurgu korunur.
        if (_geriDonus) return;
        // The load is skipped when the command reports it cannot run.
        if (ViewModel.LoadCommand.CanExecute(null)) await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Sayfadan çıkarken süren yükleme iptal edilir.
        ViewModel.LoadCommand.Cancel();
        // Önbellekli Page'de abonelik sökülmezse birikir.
        ViewModel.HareketlerYuklendi -= OnHareketlerYuklendi;
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Grid'de yüklü satırların veri nesnesi → satır eşlemesi (referans eşitliğiyle).
    /// </summary>
    private readonly Dictionary<object, CommunityToolkit.WinUI.UI.Controls.DataGridRow> _satirHaritasi = new(ReferenceEqualityComparer.Instance);

    private void OnHareketlerYuklendi(object? sender, EventArgs e)
    {
        // Artık başka bir veri nesnesini gösteren satırların eski kayıtları ayıklanır.
        foreach (var (hareket, satir) in _satirHaritasi.ToList())
        {
            // A recycled row can keep its dictionary key while showing a different item. Such
            // entries are dropped so that a repaint or selection never targets a row that now
            // holds another movement.
            if (!ReferenceEquals(satir.DataContext, hareket))
                _satirHaritasi.Remove(hareket);
        }

        var hedef = ViewModel.VurguHareket;
        if (hedef is null) return;

        // Vurgulanacak hareket seçilip görünür alana kaydırılır.
        DispatcherQueue.TryEnqueue(() =>
        {
            try
            {
                HareketGrid.SelectedItem = hedef;
                HareketGrid.ScrollIntoView(hedef, null);
            }
            catch { /* seçim/kaydırma yapılamazsa sessiz geç */ }
        });
    }

    private void HareketGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Seçili cari değiştiyse yüklü satırların zemini yeniden uygulanır; sonradan
        // yüklenen satırlara LoadingRow uygular.
        if (!ViewModel.CariSec(HareketGrid.SelectedItem as StokHareket)) return;

        foreach (var satir in _satirHaritasi.Values)
            SatirArkaplaniUygula(satir);
    }

    private void HareketGrid_LoadingRow(object sender, CommunityToolkit.WinUI.UI.Controls.DataGridRowEventArgs e)
    {
        // Rows without a data item are not tracked, but they are still painted, which clears them
        // to the default background.
        if (e.Row.DataContext is { } veri) _satirHaritasi[veri] = e.Row;
        SatirArkaplaniUygula(e.Row);
    }

    private void HareketGrid_UnloadingRow(object sender, CommunityToolkit.WinUI.UI.Controls.DataGridRowEventArgs e)
    {
        // Boşaltılan satırın kaydı tutulmaz.
        if (e.Row.DataContext is { } veri)
            _satirHaritasi.Remove(veri);
    }

    private void SatirArkaplaniUygula(CommunityToolkit.WinUI.UI.Controls.DataGridRow satir)
    {
        // 1) Seçili carinin satırları `LorrelinBlueSoft` ile boyanır (en öncelikli).
        // 2) Normal giriş satırları, maliyete girmiyorsa `LorrelinGreenFaint`, giriyorsa
        // `LorrelinGreenSoft` ile boyanır. Diğer satırlar varsayılan zeminde kalır.
        satir.Background = satir.DataContext is not StokHareket hareket ? null
            : ViewModel.AyniCari(hareket) ? AyniCariFirca()
            : hareket.NormalGiris ? (hareket.MaliyeteGirmiyor ? MaliyetsizGirisFirca() : NormalGirisFirca())
            : null;
    }

    /// <summary>
    /// Each brush is looked up once and then reused. The key must exist in the application
    /// resources.
    /// </summary>
    private Brush? AyniCariFirca()
        => _ayniCariFirca ??= (Brush)Microsoft.UI.Xaml.Application.Current.Resources["LorrelinBlueSoft"];

    private Brush? NormalGirisFirca()
        => _normalGirisFirca ??= (Brush)Microsoft.UI.Xaml.Application.Current.Resources["LorrelinGreenSoft"];

    /// <summary>Maliyete girmeyen giriş satırlarının zemini ("LorrelinGreenFaint").</summary>
    private Brush? MaliyetsizGirisFirca()
        => _maliyetsizGirisFirca ??= (Brush)Microsoft.UI.Xaml.Application.Current.Resources["LorrelinGreenFaint"];

    private Brush? _ayniCariFirca, _normalGirisFirca, _maliyetsizGirisFirca;

    private void HareketGrid_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter) return;
        // Marking the key as handled stops the grid's own Enter handling, which would move the
        // selection to the next row.
        e.Handled = true; // Enter grid'de satır değiştirmez, seçili hareketin belgesini açar
        SeciliHareketiAc();
    }

    private void HareketGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e) => SeciliHareketiAc();

    private void SeciliHareketiAc()
    {
        // Nothing opens when no movement is selected or the movement has no document to open.
        if (HareketGrid.SelectedItem is not StokHareket h) return;
        if (!h.BelgeyeGidilebilir) return;
        // Satırın belge başlık alanlarından fatura kalemleri sayfasına verilecek fatura kurulur.
        var belge = new MineDor.Core.Models.Fatura(h.FaturaUid, null, h.Seri ?? "", h.Sira,
            h.FormatlanmisTarih, h.EvrakTip, h.EvrakTipAdi,
            (h.FaturaUid?.Length > 0) ? null : h.BelgeNo, h.Aciklama,
            0, 0, 0, 0, 0, false);
        var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
        nav.Navigate<FaturaKalemleriPage>(new FaturaKalemleriArg(belge, true));
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<MineDor.Desktop.Services.INavigationService>();
        // GoBack fails when there is no history. In that case the home page opens with a cleared
        // stack, so Back never leaves the user stuck.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>(null);
    }
}
