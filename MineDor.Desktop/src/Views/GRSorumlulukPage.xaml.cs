/*
 * Code-behind for a page listing a firm's responsibility centres. It resolves its view model from
 * the app's service container and hands it the `Firma` passed in navigation. It runs the load when
 * the page loads and cancels it on leaving. Tagged buttons set the view model's minimum-balance
 * filter and sort order, and clicking a centre opens its movements page. Dragging a splitter
 * resizes columns in a shared layout resource, and list rows are then widened to the new table
 * width.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class GRSorumlulukPage : Page
{
    public GRSorumlulukViewModel ViewModel { get; } =
        App.Services.GetRequiredService<GRSorumlulukViewModel>();

    public GRSorumlulukPage() { InitializeComponent(); }

    private GRKolonDuzeni GRKolonlar =>
        (GRKolonDuzeni)Resources["GRKolonlar"];

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Any other parameter, including null, skips initialisation, so the view model keeps
        // whatever state it already had.
        if (e.Parameter is Firma cari) ViewModel.Initialize(cari);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel.LoadCommand.CanExecute(null))
            await ViewModel.LoadCommand.ExecuteAsync(null);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Cancel the load before leaving so it does not keep running after the page is gone.
        ViewModel.LoadCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // With no back history, go home and clear the stack rather than staying here.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>(null);
    }

    // Secili sorumluluk merkezine tek tikla gir.
    private void Merkez_Pressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is FrameworkElement el && el.Tag is SorumlulukMerkezi merkez &&
            ViewModel.Firma is not null)
        {
            var nav = App.Services.GetRequiredService<INavigationService>();
            nav.Navigate<GRHareketlerPage>(
                GRHareketArg.Merkezden(ViewModel.Firma, merkez));
        }
    }

    private void MinBakiye_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag must parse as a `MinimumBakiye` member; tags that don't parse are
        // ignored.
        if (sender is FrameworkElement el &&
            el.Tag is string tag && Enum.TryParse<MinimumBakiye>(tag, out var m))
            ViewModel.MinimumBakiye = m;
    }

    private void Sirala_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement el || el.Tag is not string tag ||
            !Enum.TryParse<CariSiralama>(tag, out var s)) return;
        ViewModel.Siralama = s;
    }

    private void AdAyirici_DragDelta(object sender, Microsoft.UI.Xaml.Controls.Primitives.DragDeltaEventArgs e)
    {
        // The new width is the current width plus the drag, e.g. 200 + (-15) = 185.
        GRKolonlar.AdAyarla(GRKolonlar.AdGenislik.Value + e.HorizontalChange);
        // Rows already on screen don't raise `ContainerContentChanging`, so their widths are set
        // here.
        SatirlariTabloGenisligineKilitle();
    }

    private void TutarAyirici_DragDelta(object sender, Microsoft.UI.Xaml.Controls.Primitives.DragDeltaEventArgs e)
    {
        GRKolonlar.TutarAyarla(GRKolonlar.TutarGenislik.Value + e.HorizontalChange);
        SatirlariTabloGenisligineKilitle();
    }

    private void MerkezList_ContainerContentChanging(
        Microsoft.UI.Xaml.Controls.ListViewBase sender,
        Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        => args.ItemContainer.Width = GRKolonlar.ToplamGenislik;

    private void SatirlariTabloGenisligineKilitle()
    {
        // The items panel is null until the list's template is applied, so there are no rows to
        // resize yet.
        if (MerkezList.ItemsPanelRoot is null) return;
        foreach (var item in MerkezList.ItemsPanelRoot.Children)
            if (item is ListViewItem row)
                row.Width = GRKolonlar.ToplamGenislik;
    }
}
