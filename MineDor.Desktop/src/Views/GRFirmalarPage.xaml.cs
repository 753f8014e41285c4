/*
 * Code-behind for a page with two resizable tables, FirmaList and CariSonucList, each sized by a
 * column layout kept in the page resources. Arriving at the page calls Baslat on the view model,
 * the Loaded event runs its load command, and leaving cancels that load and then calls Durdur.
 * Pressing a row reads the row element's Tag and navigates to a detail page. Dragging a column
 * splitter changes one column width in the layout and then sets every realized row container to
 * the layout's total width.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class GRFirmalarPage : Page
{
    /// <summary>
    /// Resolved from App.Services when the page is constructed; GetRequiredService throws if the
    /// view model type is not registered.
    /// </summary>
    public GRFirmalarViewModel ViewModel { get; } = App.Services.GetRequiredService<GRFirmalarViewModel>();

    public GRFirmalarPage()
    {
        InitializeComponent();
    }
       /// <summary>
       /// Looked up by key on each access, so the cast throws if the resource is missing or has
       /// another type.
       /// </summary>
       private GRFirmaKolonDuzeni GRFirmaKolonlar =>
    (GRFirmaKolonDuzeni)Resources["GRFirmaKolonlar"];

    private GRCariAramaKolonDuzeni GRCariAramaKolonlar =>
    ( GRCariAramaKolonDuzeni)Resources["GRCariAramaKolonlar"];

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The flag is true only when the page is reached through back navigation.
        ViewModel.Baslat(e.NavigationMode == NavigationMode.Back);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // The load starts only when the command reports it can execute.
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // The pending load is cancelled before Durdur runs, so leaving the page also stops an
        // unfinished load.
        ViewModel.LoadCommand.Cancel();
        ViewModel.Durdur();
        base.OnNavigatedFrom(e);
    }

    private void CariSonuc_Pressed(object sender, PointerRoutedEventArgs e)
    {
        // Clicks on elements whose Tag is not a GrCariKaydi are ignored.
        if (sender is not FrameworkElement element || element.Tag is not GrCariKaydi kayit)
            return;

        App.Services.GetRequiredService<INavigationService>().Navigate<GRHareketlerPage>(
            GRHareketArg.Merkezden(kayit.Firma, kayit.Merkez));
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back history, the app goes to HomePage and clears the stack instead.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>(null);
    }

    private void Firma_Pressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not FrameworkElement element || element.Tag is not Firma firma)
            return;

        App.Services.GetRequiredService<INavigationService>().Navigate<GRSorumlulukPage>(firma);
    }

    private void KodAyirici_DragDelta(object sender, DragDeltaEventArgs e)
    {
        // The new width is the current width plus the drag offset, e.g. 120 + 15 = 135; KodAyarla
        // decides the value that is stored.
        GRFirmaKolonlar.KodAyarla(GRFirmaKolonlar.KodGenislik.Value + e.HorizontalChange);
        SatirlariTabloGenisligineKilitle();
    }

    private void AdAyirici_DragDelta(object sender, DragDeltaEventArgs e)
    {
        GRFirmaKolonlar.AdAyarla(GRFirmaKolonlar.AdGenislik.Value + e.HorizontalChange);
        SatirlariTabloGenisligineKilitle();
    }

    private void TutarAyirici_DragDelta(object sender, DragDeltaEventArgs e)
    {
        GRFirmaKolonlar.TutarAyarla(GRFirmaKolonlar.TutarGenislik.Value + e.HorizontalChange);
        SatirlariTabloGenisligineKilitle();
    }

    private void FirmaList_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Containers realized later by virtualization get the current total width, so they match
        // rows resized earlier.
        args.ItemContainer.Width = GRFirmaKolonlar.ToplamGenislik;
    }

    private void SatirlariTabloGenisligineKilitle()
    {
        // ItemsPanelRoot is null before the list is templated; only realized children are updated
        // here, and the rest are handled in ContainerContentChanging.
        if (FirmaList.ItemsPanelRoot == null) return;
        foreach (var child in FirmaList.ItemsPanelRoot.Children)
        {
            if (child is ListViewItem item)
                item.Width = GRFirmaKolonlar.ToplamGenislik;
        }
    }

    /// <summary>
    /// The search table repeats the FirmaList pattern with its own layout resource.
    /// </summary>
    private void CariAdAyirici_DragDelta(object sender, DragDeltaEventArgs e)
    {
        GRCariAramaKolonlar.AdAyarla(GRCariAramaKolonlar.AdGenislik.Value + e.HorizontalChange);
        CariSatirlariniTabloGenisligineKilitle();
    }

    private void CariKovaAyirici_DragDelta(object sender, DragDeltaEventArgs e)
    {
        GRCariAramaKolonlar.KovaAyarla(GRCariAramaKolonlar.KovaGenislik.Value + e.HorizontalChange);
        CariSatirlariniTabloGenisligineKilitle();
    }

    private void CariTutarAyirici_DragDelta(object sender, DragDeltaEventArgs e)
    {
        GRCariAramaKolonlar.TutarAyarla(GRCariAramaKolonlar.TutarGenislik.Value + e.HorizontalChange);
        CariSatirlariniTabloGenisligineKilitle();
    }

    private void CariSonucList_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        args.ItemContainer.Width = GRCariAramaKolonlar.ToplamGenislik;
    }

    private void CariSatirlariniTabloGenisligineKilitle()
    {
        if (CariSonucList.ItemsPanelRoot == null) return;
        foreach (var child in CariSonucList.ItemsPanelRoot.Children)
        {
            if (child is ListViewItem item)
                item.Width = GRCariAramaKolonlar.ToplamGenislik;
        }
    }
}
