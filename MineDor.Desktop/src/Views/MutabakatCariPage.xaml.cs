/*
 * Shows a salesperson's accounts through a view model taken from the app's service container and
 * turns button clicks into reconciliation PDF requests. The salesperson comes from the navigation
 * parameter, and the list loads when the page's Loaded event fires. Single-account and bulk
 * handlers share the view model's PdfYukleniyor flag as a busy guard and its ErrorMessage for
 * failures. The returned bytes are passed, with a title, to PdfViewerPage through navigation.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Models;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.Views;

/// <summary>
/// Cari bakiye mutabakatı. Plasiyerin carilerini bakiye ve durumlarıyla listeler;
/// tek cari için ya da toplu (tümü / 2.000 ₺ üzeri) mutabakat PDF'i açar.
/// </summary>
public sealed partial class MutabakatCariPage : Page
{
    public MutabakatViewModel ViewModel { get; } =
        App.Services.GetRequiredService<MutabakatViewModel>();

    public MutabakatCariPage() => InitializeComponent();

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // A parameter that is not a string, null included, skips Initialize.
        if (e.Parameter is string plasiyer)
            ViewModel.Initialize(plasiyer);
    }

    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Loading is skipped when the command reports it cannot run.
        if (ViewModel.YukleCommand.CanExecute(null))
            await ViewModel.YukleCommand.ExecuteAsync(null);
    }

    // Hızlı toplu: eşik = 2000
    private async void Toplu2000_Click(object sender, RoutedEventArgs e)
        => await TopluPdfAc(2000, $"{ViewModel.Plasiyer} (2.000 ₺ üzeri)");

    // Hızlı toplu: eşik = 0 (tümü)
    private async void TopluHepsi_Click(object sender, RoutedEventArgs e)
        => await TopluPdfAc(0, $"{ViewModel.Plasiyer} - Tümü");

    private async Task TopluPdfAc(int esik, string baslik)
    {
        // A click while any PDF request is running is ignored, because the flag is set before the
        // await and cleared only in finally.
        if (ViewModel.PdfYukleniyor) return;
        ViewModel.PdfYukleniyor = true;
        ViewModel.ErrorMessage = null;
        try
        {
            var bytes = await ViewModel.TopluPdfAsync(esik);
            PdfAc(bytes, baslik);
        }
        catch (Exception ex)
        {
            // On success or failure, finally clears the busy flag so the buttons work again.
            ViewModel.ErrorMessage = "Mutabakat PDF alınamadı: " + MineDor.Desktop.Services.HataBildir.Mesaj(ex);
        }
        finally { ViewModel.PdfYukleniyor = false; }
    }

    private async void Cari_Click(object sender, RoutedEventArgs e)
    {
        // Only a button whose Tag holds a MutabakatCari goes on.
        if (sender is not Button { Tag: MineDor.Core.Models.MutabakatCari cari }
            || ViewModel.PdfYukleniyor) return;

        ViewModel.PdfYukleniyor = true;
        ViewModel.ErrorMessage = null;
        try
        {
            var bytes = await ViewModel.CariPdfAsync(cari.Kod);
            // With Unvan empty or whitespace, Kod becomes the title.
            PdfAc(bytes, string.IsNullOrWhiteSpace(cari.Unvan) ? cari.Kod : cari.Unvan);
        }
        catch (Exception ex)
        {
            ViewModel.ErrorMessage = "Mutabakat PDF alınamadı: " + MineDor.Desktop.Services.HataBildir.Mesaj(ex);
        }
        finally { ViewModel.PdfYukleniyor = false; }
    }

    /// <summary>
    /// One title feeds both the viewer heading and DosyaAdi's file name.
    /// </summary>
    private void PdfAc(byte[] bytes, string baslik) =>
        App.Services.GetRequiredService<INavigationService>()
            .Navigate<PdfViewerPage>(new PdfViewArg(
                "Mütabakat — " + baslik, bytes,
                MutabakatViewModel.DosyaAdi(baslik)));

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        var nav = App.Services.GetRequiredService<INavigationService>();
        // When GoBack returns false, HomePage opens with the navigation stack cleared.
        if (!nav.GoBack()) nav.NavigateAndClearStack<HomePage>();
    }
}
