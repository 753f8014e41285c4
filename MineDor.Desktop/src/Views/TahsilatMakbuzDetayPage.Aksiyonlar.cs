/*
 * Wires the receipt detail page's buttons to view-model calls and navigation. Cancelling happens
 * in two steps: the cancel click asks for confirmation and calls IptalEtAsync, and the
 * property-change handler reacts once IptalEdildi becomes true by showing BilgiMesaji, if it is
 * set, and then leaving the page. Leaving goes back when a back entry exists and otherwise opens
 * HomePage with a cleared stack. A failed PDF download is shown through ErrorMessage instead of
 * being thrown.
 */
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Desktop.Controls;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class TahsilatMakbuzDetayPage : Page
{
    private async void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IptalEdildi changing to true matters here; other property changes, and a reset to
        // false, return at once.
        if (e.PropertyName != nameof(TahsilatMakbuzDetayViewModel.IptalEdildi) || !ViewModel.IptalEdildi)
        {
            return;
        }

        string? sonuc = ViewModel.BilgiMesaji;
        if (!string.IsNullOrWhiteSpace(sonuc))
        {
            ContentDialog sonucDialog = new()
            {
                Title = "Sonuç",
                Content = sonuc,
                CloseButtonText = "Tamam",
                XamlRoot = XamlRoot,
            };
            // Awaited so the user closes the result dialog before the page navigates away.
            await sonucDialog.ShowAsync();
        }

        INavigationService navigation = App.Services.GetRequiredService<INavigationService>();
        // GoBack returning false means there is no back entry, so the handler falls back to
        // HomePage and clears the stack.
        if (!navigation.GoBack())
        {
            navigation.NavigateAndClearStack<HomePage>(null);
        }
    }

    /// <summary>
    /// Makbuz Mikro'da bulunamadıysa (elle silinmiş) iptal yerine listeden kaldırma sorulur;
    /// aksi halde makbuzun Mikro'dan geri alınması onaylatılır.
    /// </summary>
    private async void IptalEt_Click(object sender, RoutedEventArgs e)
    {
        // Read once so the title, the text and the button label all describe the same case.
        bool mikrodaYok = ViewModel.MikrodaYok;
        ContentDialog dialog = new()
        {
            Title = mikrodaYok ? "Listeden kaldır" : "Makbuzu iptal et",
            Content = mikrodaYok
                ? "Bu makbuz Mikro'da bulunamadı (elle silinmiş). Listeden kaldırılsın mı?"
                : "Makbuz Mikro'dan geri alınacak (kilitli/muhasebeleşmiş dönemse iptal edilemez). Onaylıyor musunuz?",
            PrimaryButtonText = mikrodaYok ? "Kaldır" : "İptal Et",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        ContentDialog stilli = DiyalogStili.ButonDili(
            dialog, DiyalogRol.Yikici, DiyalogRol.Notr, DiyalogRol.Vazgec);
        // Only the primary button starts the cancel; closing or dismissing the dialog leaves the
        // receipt unchanged.
        if (await stilli.ShowAsync() == ContentDialogResult.Primary)
        {
            await ViewModel.IptalEtAsync();
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        INavigationService navigation = App.Services.GetRequiredService<INavigationService>();
        if (!navigation.GoBack())
        {
            navigation.NavigateAndClearStack<HomePage>(null);
        }
    }

    private async void TeslimDegistir_Click(object sender, RoutedEventArgs e) => await ViewModel.TeslimDegistirAsync();

    /// <summary>Makbuz PDF'i indirilip PDF görüntüleyicide açılır.</summary>
    private async void Pdf_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            byte[]? bytes = await ViewModel.MakbuzPdfIndirAsync();
            // Both the bytes and the loaded detail are needed, because the file name is built from
            // the detail's Seri and Sira.
            if (bytes is null || ViewModel.Detay is not { } d) return;
            App.Services.GetRequiredService<INavigationService>().Navigate<PdfViewerPage>(
                new Models.PdfViewArg("Tahsilat Makbuzu", bytes, Models.MakbuzPdfAdi.Tahsilat(d.Seri, d.Sira)));
        }
        catch (Exception ex)
        {
            // Because the handler is async void, this catch keeps download or navigation errors on
            // the page as a message.
            ViewModel.ErrorMessage = "Makbuz PDF alınamadı: " + HataBildir.Mesaj(ex);
        }
    }

    /// <summary>Bağlantı şartı ekranı akış dışında (yalnız yaz/düzenle) açılır.</summary>
    private void BaglantiSarti_Click(object sender, RoutedEventArgs e)
    {
        // Does nothing until the detail is loaded, since the page argument needs its Id.
        if (ViewModel.Detay is { } d)
            App.Services.GetRequiredService<INavigationService>().Navigate<TahsilatBaglantiSartiPage>(
                new Models.TahsilatBaglantiSartiArg(d.Id, Akis: false));
    }
}
