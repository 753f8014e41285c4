/*
 * Removes a receipt line when its delete button is clicked. The line is read from the clicked
 * element's Tag, and a confirmation dialog is shown. Only the primary choice passes the line's Id
 * to the view model.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class TahsilatMakbuzDetayPage : Page
{
    private async void KalemSil_Click(object sender, RoutedEventArgs e)
    {
        // Clicks from elements without a MakbuzKalemGoruntu Tag are ignored without feedback.
        if (sender is not Microsoft.UI.Xaml.FrameworkElement fe ||
            fe.Tag is not MakbuzKalemGoruntu gor)
            return;

        var kalem = gor.Kalem;
        // Close is the default button, so pressing Enter cancels rather than deletes.
        var onay = await MineDor.Desktop.Controls.DiyalogStili.ButonDili(new ContentDialog
        {
            Title = "Kalem makbuzdan çıkarılsın mı?",
            Content = $"{kalem.TipEtiket} — {kalem.FormatlanmisTutar}\n\n" +
                      "Bu kalem Mikro'dan (cari + çek/senet + muhasebe) SİLİNECEK. " +
                      "Makbuz numarası ve PDF'i değişmez. Bu işlem geri alınamaz.",
            PrimaryButtonText = "Evet, çıkar",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        }, Controls.DiyalogRol.Yikici, Controls.DiyalogRol.Notr, Controls.DiyalogRol.Vazgec).ShowAsync();
        // Any result other than Primary, including dismissing the dialog, ends here without
        // deleting.
        if (onay != ContentDialogResult.Primary) return;

        await ViewModel.KalemSilAsync(kalem.Id);
    }
}
