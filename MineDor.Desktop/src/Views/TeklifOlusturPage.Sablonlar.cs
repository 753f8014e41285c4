/*
 * Builds list-item views in code for three model types: customer search suggestions, price lists
 * and stock items. Each factory creates a root panel with its text and marker children, then hooks
 * DataContextChanged so the controls are filled in whenever the panel is bound to a new item. If
 * the new data context is not the expected type, the handler does nothing.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Models;

namespace MineDor.Desktop.Views;
public sealed partial class TeklifOlusturPage : Page
{
    /// <summary>
    /// When GrMu is true, the title text and group marker are shown and the customer info area is
    /// hidden. When it is false, the info area is shown and the other two are hidden.
    /// </summary>
    private static Grid CariOneriSablonuOlustur()
    {
        var kok = new Grid();
        var bakiyeMetni = new TextBlock();
        var cariBilgiAlani = new Grid();
        var unvanMetni = new TextBlock();
        var cariKodMetni = new TextBlock();
        var ayracMetni = new TextBlock();
        var baslikMetni = new TextBlock();
        var grupIsareti = new Border();

        kok.Children.Add(bakiyeMetni);
        kok.Children.Add(cariBilgiAlani);
        kok.Children.Add(unvanMetni);
        kok.Children.Add(cariKodMetni);
        kok.Children.Add(ayracMetni);
        kok.Children.Add(baslikMetni);
        kok.Children.Add(grupIsareti);

        kok.DataContextChanged += (sender, args) =>
        {
            // A null or differently typed context returns early, so the controls keep the texts
            // and visibility left by the previous item.
            if (args.NewValue is not PosCariArama cari)
            {
                return;
            }

            bakiyeMetni.Text = cari.FormatlanmisBakiye;
            unvanMetni.Text = cari.Unvan;
            cariKodMetni.Text = cari.CariKod;
            ayracMetni.Text = cari.OneriAltBilgiAyrac;
            baslikMetni.Text = cari.OneriBaslik;

            // Balance colour and visibility come from BakiyeDurumu and BakiyeVar, so a row without
            // a balance hides the text rather than showing an empty value.
            bakiyeMetni.Foreground = XamlHelpers.BakiyeBrush(cari.BakiyeDurumu);
            bakiyeMetni.Visibility = XamlHelpers.BoolToVisibility(cari.BakiyeVar);
            cariBilgiAlani.Visibility = XamlHelpers.InverseBoolToVisibility(cari.GrMu);
            // The mapping is computed once and shared so the title and the group marker always
            // switch together.
            var grupGorunurlugu = XamlHelpers.BoolToVisibility(cari.GrMu);
            unvanMetni.Visibility = grupGorunurlugu;
            grupIsareti.Visibility = grupGorunurlugu;
        };

        return kok;
    }

    private static Grid FiyatListesiSablonuOlustur()
    {
        var kok = new Grid();
        var adiMetni = new TextBlock();
        var fiyatMetni = new TextBlock();
        var iskontoMetni = new TextBlock();

        kok.Children.Add(adiMetni);
        kok.Children.Add(fiyatMetni);
        kok.Children.Add(iskontoMetni);

        kok.DataContextChanged += (sender, args) =>
        {
            if (args.NewValue is not StokFiyatListe fiyat)
            {
                return;
            }

            adiMetni.Text = fiyat.GosterimAdi;
            // The tooltip repeats the display name, and the discount text gets the same treatment
            // below.
            ToolTipService.SetToolTip(adiMetni, fiyat.GosterimAdi);
            fiyatMetni.Text = fiyat.GosterimFiyat;
            iskontoMetni.Text = fiyat.GosterimIskonto;
            ToolTipService.SetToolTip(iskontoMetni, fiyat.GosterimIskonto);
        };

        return kok;
    }

    private static StackPanel StokSablonuOlustur()
    {
        var kok = new StackPanel();
        var birinciMetin = new TextBlock();
        var ikinciMetin = new TextBlock();
        var miktarMetni = new TextBlock();

        kok.Children.Add(birinciMetin);
        kok.Children.Add(ikinciMetin);
        kok.Children.Add(miktarMetni);

        kok.DataContextChanged += (sender, args) =>
        {
            // Any non-Stok context leaves the previous stock texts and colour in place.
            if (args.NewValue is not Stok stok)
            {
                return;
            }

            birinciMetin.Text = stok.Isim;
            ikinciMetin.Text = stok.Kod;
            miktarMetni.Text = stok.FormatlanmisMiktar;
            // The quantity colour is recomputed from EldekiMiktar for every item bound to this
            // container.
            miktarMetni.Foreground = XamlHelpers.MiktarBrush(stok.EldekiMiktar);
        };

        return kok;
    }
}
