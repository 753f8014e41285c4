/*
 * Builds, in code, the visual row for one TahsilatBildirimGoruntu in a list: a day header stacked
 * above a bordered card. The card holds a marker ellipse and several text blocks, filled from the
 * item and its Kayit. All controls are created and nested before any data is read, so every call
 * returns the same layout. The list's container handler calls this builder for each container
 * being filled.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;

public sealed partial class TahsilatMakbuzPage : Page
{
    internal static FrameworkElement BildirimSatiriOlustur(TahsilatBildirimGoruntu goruntu)
    {
        var gunBasligi = new TextBlock();
        var kart = new Border();
        var tutar = new TextBlock();
        var tipMetni = new TextBlock();
        var vadeGosterimi = new TextBlock();
        var olusturanAdi = new TextBlock();
        var zamanGosterimi = new TextBlock();
        var yeniIsareti = new Ellipse();
        var makbuzNo = new TextBlock();
        var gosterilenAd = new TextBlock();
        var grIsareti = new Border();

        // Child order fixes the top-to-bottom order on the card.
        var kartIcerigi = new StackPanel();
        kartIcerigi.Children.Add(yeniIsareti);
        kartIcerigi.Children.Add(gosterilenAd);
        kartIcerigi.Children.Add(makbuzNo);
        kartIcerigi.Children.Add(grIsareti);
        kartIcerigi.Children.Add(tutar);
        kartIcerigi.Children.Add(tipMetni);
        kartIcerigi.Children.Add(vadeGosterimi);
        kartIcerigi.Children.Add(olusturanAdi);
        kartIcerigi.Children.Add(zamanGosterimi);
        kart.Child = kartIcerigi;

        var satir = new StackPanel();
        satir.Children.Add(gunBasligi);
        satir.Children.Add(kart);

        // Because the handler passes the item through `as`, a non-matching item arrives as null
        // and still gets the empty layout.
        if (goruntu == null)
        {
            return satir;
        }

        // Null strings become empty, so no TextBlock.Text is set to null.
        gunBasligi.Text = goruntu.GunBasligi ?? string.Empty;
        gunBasligi.Visibility = XamlHelpers.BoolToVisibility(goruntu.GunBasligiGoster);
        kart.Background = XamlHelpers.YeniVurguBrush(goruntu.Yeni);
        yeniIsareti.Visibility = XamlHelpers.BoolToVisibility(goruntu.Yeni);

        var kayit = goruntu.Kayit;
        // Without Kayit, the card's text blocks stay empty and keep their default visibility.
        if (kayit != null)
        {
            tutar.Text = kayit.FormatlanmisTutar ?? string.Empty;
            tipMetni.Text = kayit.TipMetni ?? string.Empty;
            vadeGosterimi.Text = kayit.VadeGosterimi ?? string.Empty;
            vadeGosterimi.Visibility = XamlHelpers.BoolToVisibility(kayit.VadeVar);
            olusturanAdi.Text = kayit.OlusturanAdi ?? string.Empty;
            zamanGosterimi.Text = kayit.ZamanGosterimi ?? string.Empty;
            makbuzNo.Text = kayit.MakbuzNo ?? string.Empty;
            gosterilenAd.Text = kayit.GosterilenAd ?? string.Empty;
            grIsareti.Visibility = XamlHelpers.BoolToVisibility(kayit.GrMu);
        }

        return satir;
    }

    /// <summary>Bildirim listesinin her satırı BildirimSatiriOlustur ile kurulur.</summary>
    private void BildirimListesi_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Recycled containers are skipped, so rows are only built for containers about to show an
        // item.
        if (args.InRecycleQueue) return;
        args.ItemContainer.Content = BildirimSatiriOlustur(args.Item as TahsilatBildirimGoruntu);
        // Handled marks that this handler has already set the container's content.
        args.Handled = true;
    }
}
