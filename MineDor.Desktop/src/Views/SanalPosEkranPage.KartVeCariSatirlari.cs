/*
 * Builds in code the row visuals for two lists on the virtual POS page: cards already processed
 * and customer search suggestions. Each builder creates its text blocks and round badges, lays
 * them out, and defines a local Uygula that fills text and visibility from one item. It fills the
 * row once with the given item, then refills it through DataContextChanged whenever an item of the
 * matching type arrives. The ContainerContentChanging handlers build a fresh row for each
 * container the list prepares and set it as that container's content.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Models;

namespace MineDor.Desktop.Views;

public sealed partial class SanalPosEkranPage : Page
{
    /// <summary>
    /// Returns the card row's root grid. Either click handler may be null. The row's item is stored
    /// in both buttons' Tag, so a handler can read it from the sending button.
    /// </summary>
    private static FrameworkElement GecilenKartGorunumuOlustur(
        GecilenKart? kart,
        RoutedEventHandler? kartTiklandi,
        RoutedEventHandler? detayTiklandi)
    {
        var tutarText = new TextBlock();
        var taksitText = new TextBlock();
        var plasiyerText = new TextBlock();
        // A 10 by 10 border with corner radius 5 draws a filled circle; the other badges use the
        // same shape.
        var appMakbuzuRozeti = new Border
        {
            Width = 10,
            Height = 10,
            CornerRadius = new CornerRadius(5),
            Background = new SolidColorBrush(Colors.SeaGreen),
        };
        var cariKodText = new TextBlock();
        var bankaText = new TextBlock();
        var saatText = new TextBlock();
        var cariText = new TextBlock();
        var grRozeti = new Border
        {
            Width = 10,
            Height = 10,
            CornerRadius = new CornerRadius(5),
            Background = new SolidColorBrush(Colors.SteelBlue),
        };

        var ustSatir = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        ustSatir.Children.Add(tutarText);
        ustSatir.Children.Add(taksitText);
        ustSatir.Children.Add(appMakbuzuRozeti);
        ustSatir.Children.Add(grRozeti);

        var altSatir = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        altSatir.Children.Add(cariKodText);
        altSatir.Children.Add(plasiyerText);
        altSatir.Children.Add(bankaText);
        altSatir.Children.Add(saatText);

        var icerik = new StackPanel { Spacing = 2 };
        icerik.Children.Add(ustSatir);
        icerik.Children.Add(cariText);
        icerik.Children.Add(altSatir);

        // Stretch on both alignments lets the content panel fill the whole star column rather than
        // hugging its text.
        var kartButonu = new Button
        {
            Content = icerik,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
        };
        var detayButonu = new Button
        {
            Content = new SymbolIcon(Symbol.More),
            VerticalAlignment = VerticalAlignment.Stretch,
        };
        // With a null handler the button still shows but does nothing when clicked.
        if (kartTiklandi is not null) kartButonu.Click += kartTiklandi;
        if (detayTiklandi is not null) detayButonu.Click += detayTiklandi;

        // Column 0 takes all remaining width and column 1 sizes to the detail button. Only the
        // detail button is moved with SetColumn; the card button stays in the default column 0.
        var kok = new Grid { ColumnSpacing = 4 };
        kok.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        kok.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(detayButonu, 1);
        kok.Children.Add(kartButonu);
        kok.Children.Add(detayButonu);

        // Tag is written before the null check, so a null item clears both Tags. Texts and
        // visibilities are left as they were, which is empty on a freshly built row. Each null
        // string property shows as an empty string.
        void Uygula(GecilenKart? veri)
        {
            kartButonu.Tag = veri;
            detayButonu.Tag = veri;
            if (veri is null) return;

            tutarText.Text = veri.FormatlanmisTutar ?? string.Empty;
            taksitText.Text = veri.TaksitText ?? string.Empty;
            plasiyerText.Text = veri.Plasiyer ?? string.Empty;
            cariKodText.Text = veri.CariKod ?? string.Empty;
            bankaText.Text = veri.BankaAd ?? string.Empty;
            saatText.Text = veri.SaatText ?? string.Empty;
            cariText.Text = veri.GosterilenCari ?? string.Empty;

            detayButonu.Visibility = XamlHelpers.BoolToVisibility(veri.DetayAcilabilir);
            plasiyerText.Visibility = XamlHelpers.StringToVisibility(veri.Plasiyer);
            appMakbuzuRozeti.Visibility = XamlHelpers.BoolToVisibility(veri.AppMakbuzu);
            saatText.Visibility = XamlHelpers.StringToVisibility(veri.SaatText);
            grRozeti.Visibility = XamlHelpers.BoolToVisibility(veri.GrMu);
        }

        // Only a GecilenKart triggers a refill. A null or other-typed DataContext leaves the row
        // showing its previous values.
        kok.DataContextChanged += (_, args) =>
        {
            if (args.NewValue is GecilenKart yeni) Uygula(yeni);
        };
        // Fills the row right away, so it is correct even if DataContextChanged never fires.
        Uygula(kart);
        return kok;
    }

    /// <summary>
    /// Builds a suggestion row in the same way as the card row, with the balance in an auto-sized
    /// right column. This row has no buttons and no Tag.
    /// </summary>
    private static FrameworkElement PosCariAramaGorunumuOlustur(PosCariArama? oneri)
    {
        var baslikText = new TextBlock();
        var altSatirText = new TextBlock();
        var bakiyeText = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        var grRozeti = new Border
        {
            Width = 10,
            Height = 10,
            CornerRadius = new CornerRadius(5),
            Background = new SolidColorBrush(Colors.SteelBlue),
        };
        var hareketsizRozeti = new Border
        {
            Width = 10,
            Height = 10,
            CornerRadius = new CornerRadius(5),
            Background = new SolidColorBrush(Colors.Gray),
        };

        var baslikSatiri = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        baslikSatiri.Children.Add(baslikText);
        baslikSatiri.Children.Add(grRozeti);
        baslikSatiri.Children.Add(hareketsizRozeti);

        var solKisim = new StackPanel { Spacing = 2 };
        solKisim.Children.Add(baslikSatiri);
        solKisim.Children.Add(altSatirText);

        var kok = new Grid { ColumnSpacing = 8 };
        kok.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        kok.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(bakiyeText, 1);
        kok.Children.Add(solKisim);
        kok.Children.Add(bakiyeText);

        void Uygula(PosCariArama? veri)
        {
            // A null suggestion leaves the freshly built blocks empty and the badges at their
            // default visibility.
            if (veri is null) return;

            altSatirText.Text = veri.OneriAltSatir ?? string.Empty;
            bakiyeText.Text = veri.FormatlanmisBakiye ?? string.Empty;
            baslikText.Text = veri.OneriBaslik ?? string.Empty;

            // The balance colour comes from BakiyeDurumu, and the balance text is shown or hidden
            // through BakiyeVar, both via XamlHelpers.
            bakiyeText.Foreground = XamlHelpers.BakiyeBrush(veri.BakiyeDurumu);
            bakiyeText.Visibility = XamlHelpers.BoolToVisibility(veri.BakiyeVar);
            grRozeti.Visibility = XamlHelpers.BoolToVisibility(veri.GrMu);
            hareketsizRozeti.Visibility = XamlHelpers.BoolToVisibility(veri.Hareketsiz);
        }

        kok.DataContextChanged += (_, args) =>
        {
            if (args.NewValue is PosCariArama yeni) Uygula(yeni);
        };
        Uygula(oneri);
        return kok;
    }

    /// <summary>Geçilen kart satırı: karta tık makbuz PDF'ini, detay düğmesi tahsilat detayını açar.</summary>
    private void GecilenKartlar_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Containers in the recycle queue are being released, so no content is built for them.
        if (args.InRecycleQueue) return;
        // Every call creates a whole new row. An item that is not a GecilenKart becomes null
        // through the as cast, which gives an empty row whose buttons carry a null Tag.
        args.ItemContainer.Content = GecilenKartGorunumuOlustur(args.Item as GecilenKart, MakbuzPdf_Click, Detay_Click);
        // Marks the event handled, telling the list that this handler has supplied the container's
        // content.
        args.Handled = true;
    }

    /// <summary>Cari önerisi satırı PosCariAramaGorunumuOlustur ile kurulur.</summary>
    private void CariOnerileri_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        if (args.InRecycleQueue) return;
        // Same pattern as the card list. A non-PosCariArama item yields an empty suggestion row.
        args.ItemContainer.Content = PosCariAramaGorunumuOlustur(args.Item as PosCariArama);
        args.Handled = true;
    }
}
