using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Abstractions;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

/// <summary>
/// Teklifler ekranı. İki sekme içerir: "Teklif Oluştur" (TeklifOlusturPage) ve
/// "Teklifler" (TeklifListePage). Gömülü sayfalara sekme geçişi için
/// TeklifEkraniGomuluArg parametre olarak verilir. Geri dönüşte son açık sekme
/// ekran state'inden geri yüklenir.
/// </summary>
public sealed partial class TeklifEkraniPage : Page
{
    private readonly MineDor.Desktop.Services.ITeklifEkraniState _ekranState =
        App.Services.GetRequiredService<MineDor.Desktop.Services.ITeklifEkraniState>();


    private readonly TeklifEkraniGomuluArg _gomuluArg;
    private int _seciliSekme;
    private int _baslangicSekme;
    private bool _yuklendi;
    private bool _sekmeSenkronlaniyor; // SelectionChanged re-entrant bayrak

    public TeklifEkraniPage()
    {
        InitializeComponent();

        _gomuluArg = new TeklifEkraniGomuluArg
        {
            SekmeSec = SekmeSec,
        };
    }

    /// <summary>
    /// Geri dönüşte son açık sekme geri yüklenir. Cari parametresiyle açılırsa
    /// teklif listesi o carinin koduyla filtrelenir ve liste sekmesi gösterilir.
    /// </summary>
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Only a back navigation restores the saved tab; a missing saved value gives 0. Any other
        // navigation starts on the create tab.
        _baslangicSekme = e.NavigationMode == NavigationMode.Back
            ? _ekranState.AcilisSekmesi.GetValueOrDefault()
            : 0;
        // The customer filter is applied only on fresh navigation, so coming back keeps whatever
        // filter the list had and the restored tab.
        if (e.Parameter is TeklifEkraniCariArg cariArg
            && e.NavigationMode != NavigationMode.Back)
        {
            var teklif = App.Services.GetRequiredService<ITeklifService>();
            // The filter is written to the service before the list page loads, so TeklifListePage
            // picks it up when first created.
            teklif.SonAramaMetni = cariArg.CariKodu;
            teklif.SonTarihFiltresi = TeklifTarihFiltresi.Hepsi;
            _baslangicSekme = 1;
        }
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again when the page is re-shown; the guard keeps the start tab from
        // overriding the current one.
        if (_yuklendi)
        {
            return;
        }
        _yuklendi = true;
        SekmeSec(_baslangicSekme);
    }

    /// <summary>
    /// Aktif sekmeyi ekran state'ine kaydeder; gömülü sayfalara kapanışı bildirir.
    /// </summary>
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // The tab is saved before the embedded pages are notified, so a back navigation reopens
        // it.
        _ekranState.AcilisSekmesi = _seciliSekme;
        if (OlusturFrame.Content is TeklifOlusturPage olusturPage)
        {
            olusturPage.GomuluTaslakKaydet();
        }
        if (ListeFrame.Content is TeklifListePage listePage)
        {
            listePage.GomuluKapaniyor();
        }
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Sekmeyi index ile gösterir (0 = TeklifOlusturPage, 1 = TeklifListePage);
    /// sayfa ilk gösterimde ilgili frame'e yüklenir.
    /// </summary>
    private void SekmeSec(int index)
    {
        _seciliSekme = index;
        OlusturFrame.Visibility = index == 0 ? Visibility.Visible : Visibility.Collapsed;
        ListeFrame.Visibility = index == 1 ? Visibility.Visible : Visibility.Collapsed;

        // Each tab's page is navigated to only once, on first display; later switches just toggle
        // visibility so page state survives.
        if (index == 0 && OlusturFrame.Content is null)
        {
            OlusturFrame.Navigate(typeof(TeklifOlusturPage), _gomuluArg);
        }
        else if (index == 1 && ListeFrame.Content is null)
        {
            ListeFrame.Navigate(typeof(TeklifListePage), _gomuluArg);
        }

        // SekmeSec assigns SelectedItem itself, which raises SelectionChanged; the flag makes the
        // handler skip that echo so it does not call SekmeSec again.
        _sekmeSenkronlaniyor = true;
        SekmeBar.SelectedItem = index == 0 ? OlusturSekme : ListeSekme;
        _sekmeSenkronlaniyor = false;
    }

    private void SekmeBar_SelectionChanged(
        SelectorBar sender,
        SelectorBarSelectionChangedEventArgs args)
    {
        // Before Page_Loaded the frames are not populated and the start tab is not yet applied, so
        // early selection events are ignored.
        if (!_yuklendi || _sekmeSenkronlaniyor)
        {
            return;
        }
        SekmeSec(ReferenceEquals(sender.SelectedItem, ListeSekme) ? 1 : 0);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back history, the user is sent to HomePage with a cleared stack.
        if (!nav.GoBack())
        {
            nav.NavigateAndClearStack<HomePage>();
        }
    }
}
