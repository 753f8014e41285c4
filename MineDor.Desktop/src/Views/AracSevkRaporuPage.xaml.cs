/*
 * Code-behind for a WinUI report page whose logic lives in AracSevkRaporuViewModel, resolved from
 * App.Services. Loading runs the view model's InitCommand, and leaving the page cancels
 * PlakalariYukleCommand. The three DataGrids drill down on double-tap: FiloGrid and KamyonGrid
 * rows open IrsaliyeleriGosterAsync for a plate and date range, and IrsaliyeGrid rows open
 * KalemleriGosterAsync.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Core.Models;

namespace MineDor.Desktop.Views;

public sealed partial class AracSevkRaporuPage : Page
{
    /// <summary>
    /// Resolved when the page is constructed, so it exists before InitializeComponent and
    /// Page_Loaded use it.
    /// </summary>
    public AracSevkRaporuViewModel ViewModel { get; }
        = App.Services.GetRequiredService<AracSevkRaporuViewModel>();

    public AracSevkRaporuPage() => InitializeComponent();

    private async void Page_Loaded(object sender, RoutedEventArgs e)
        => await ViewModel.InitCommand.ExecuteAsync(null);

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Bekleyen plaka yüklemesi iptal edilsin.
        ViewModel.PlakalariYukleCommand.Cancel();
        base.OnNavigatedFrom(e);
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // GoBack returning false means there is no back entry, so the app goes to HomePage with a
        // cleared stack instead of leaving the user stranded.
        if (!nav.GoBack())
            nav.NavigateAndClearStack<HomePage>(null);
    }

    // Filo tablosunda satıra çift tıklanınca: plakanın toplu irsaliyeleri
    private async void FiloGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (sender is not DataGrid grid || grid.SelectedItem is not FiloOzet satir)
            return;

        // The date range comes from the view model's selected period, not from the row.
        var (bas, bit) = ViewModel.DonemTarihAraligi();
        await ViewModel.IrsaliyeleriGosterAsync(
            satir.Plaka, bas, bit, $"{satir.Plaka} • {ViewModel.SeciliDonemEtiket}");
    }

    // Kamyon tablosunda satıra çift tıklanınca: bu plaka için satırın
    // tarih aralığına göre filtrelenmiş irsaliyeler.
    private async void KamyonGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (sender is not DataGrid grid || grid.SelectedItem is not AracRaporSatir satir)
            return;

        // The plate comes from the view model's selection, not the row, so nothing opens without a
        // selected plate.
        if (ViewModel.SeciliPlaka is null)
            return;
        var plaka = ViewModel.SeciliPlaka.Plaka;

        var (bas, bit) = SatirTarihAraligi(satir);
        await ViewModel.IrsaliyeleriGosterAsync(
            plaka, bas, bit, $"{plaka} • {satir.DonemEtiketi}");
    }

    // İrsaliye tablosunda satıra çift tıklanınca: irsaliyenin kalemleri.
    private async void IrsaliyeGrid_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (sender is not DataGrid grid || grid.SelectedItem is not AracIrsaliye irsaliye)
            return;
        // The plate comes from IrsaliyeBaglam, so nothing opens if it is null.
        if (ViewModel.IrsaliyeBaglam is not { } baglam)
            return;

        await ViewModel.KalemleriGosterAsync(baglam.Plaka, irsaliye);
    }

    /// <summary>Kamyon satırının irsaliye filtresi için tarih aralığı (bugünü aşmaz).</summary>
    private static (DateOnly Baslangic, DateOnly Bitis) SatirTarihAraligi(AracRaporSatir satir)
    {
        // Gün bazlı toparlanmış kamyon satırı: yalnız o günün kayıtları.
        if (!string.IsNullOrEmpty(satir.Gun)
            && DateOnly.TryParse(satir.Gun, out var gun))
        {
            return (gun, gun);
        }

        // Yil and Ay must form a valid date, or DateOnly throws ArgumentOutOfRangeException.
        var bas = new DateOnly(satir.Yil, satir.Ay, 1);
        // For Ay 2 in a leap year, DaysInMonth gives 29, so the end is day 1 plus 28 days, which
        // is day 29.
        var bit = bas.AddDays(DateTime.DaysInMonth(satir.Yil, satir.Ay) - 1);
        var bugun = DateOnly.FromDateTime(DateTime.Today);
        // In the current month the end is clamped to today.
        return (bas, bit > bugun ? bugun : bit);
    }
}
