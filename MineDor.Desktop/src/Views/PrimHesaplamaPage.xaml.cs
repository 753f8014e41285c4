/*
 * Shows a WinUI page whose grid and commands are driven by a view model taken from the app's
 * service container. The constructor subscribes to the view model's change notifications so that
 * setting GrupVar, EskiSistemVar or YeniSistemVar shows or collapses the matching grid columns.
 * Forward navigation to the page calls DonemiBuAyaAl, and the Loaded event calls Yukle.
 * Double-tapping a row or pressing Enter on the grid opens PrimDetayPage for the selected row and
 * the view model's current Ay.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class PrimHesaplamaPage : Page
{
    public PrimHesaplamaViewModel ViewModel { get; } =
        App.Services.GetRequiredService<PrimHesaplamaViewModel>();

    public PrimHesaplamaPage()
    {
        InitializeComponent();

        // Columns keep their initial visibility until one of these flags raises a change
        // notification, and changes to other properties fall through the switch.
        ViewModel.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(PrimHesaplamaViewModel.GrupVar):
                    GrupKolonu.Visibility = Gorunurluk(ViewModel.GrupVar);
                    break;
                case nameof(PrimHesaplamaViewModel.EskiSistemVar):
                    var gorunur = Gorunurluk(ViewModel.EskiSistemVar);
                    EskiNormalMatrahKolonu.Visibility = gorunur;
                    EskiNormalPrimKolonu.Visibility = gorunur;
                    SeramikMatrahKolonu.Visibility = gorunur;
                    SeramikPrimKolonu.Visibility = gorunur;
                    break;
                case nameof(PrimHesaplamaViewModel.YeniSistemVar):
                    var yeniGorunur = Gorunurluk(ViewModel.YeniSistemVar);
                    UrunPrimiKolonu.Visibility = yeniGorunur;
                    TahsilatKolonu.Visibility = yeniGorunur;
                    TahsilatPrimiKolonu.Visibility = yeniGorunur;
                    break;
            }
        };
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Back navigation skips DonemiBuAyaAl, so returning here from the detail page does not
        // call it again.
        if (e.NavigationMode != Microsoft.UI.Xaml.Navigation.NavigationMode.Back)
            ViewModel.DonemiBuAyaAl();
    }

    private static Visibility Gorunurluk(bool acik) =>
        acik ? Visibility.Visible : Visibility.Collapsed;

    private void Page_Loaded(object sender, RoutedEventArgs e) => ViewModel.Yukle();

    private void OncekiAy_Click(object sender, RoutedEventArgs e) => ViewModel.OncekiAy();

    private void SonrakiAy_Click(object sender, RoutedEventArgs e) => ViewModel.SonrakiAy();

    private void PlasiyerGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e) => DetayaGit();

    private void PlasiyerGrid_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter) return;
        // Marking Enter as handled in the preview stage keeps the DataGrid from also acting on the
        // key.
        e.Handled = true;
        DetayaGit();
    }

    private void DetayaGit()
    {
        // Nothing happens when no row is selected or the selection is not a PrimPlasiyerOzet.
        if (PlasiyerGrid.SelectedItem is not PrimPlasiyerOzet plasiyer) return;

        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        nav.Navigate<PrimDetayPage>(new PrimDetayArg(plasiyer.PlasiyerKodu, ViewModel.Ay));
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<Services.INavigationService>();
        // When GoBack returns false, the page falls back to HomePage and clears the navigation
        // stack.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }
}
