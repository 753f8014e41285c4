/*
 * Shows a modal bulk-discount dialog and returns the three discount tiers the user entered. The
 * three boxes sit side by side in one equal-width row. The caller's upper sections are stacked
 * above that row and the lower sections below it, each in the order given, and all of it sits
 * inside a scrollable area. Apply parses each box with TeklifOlusturViewModel.TeklifParse. Any
 * other result returns null. Only the first tier can come back as null, when its box is left
 * blank.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Toplu iskonto diyaloğu: üç iskonto kademesi kutusu. Fiyatlandırma kâğıdı üstüne grup ve liste
/// bölümlerini, altına notları koyar; teklif formu yalnız kademeleri sorar.
/// </summary>
internal static class TopluIskontoDiyalogu
{
    /// <summary>Diyaloğun satırları arası boşluk.</summary>
    private const double NotBosluk = 10;

    /// <summary>Girilen kademeler; İskonto 1 boş bırakıldıysa null.</summary>
    public sealed record Oranlar(decimal? Isk1, decimal Isk2, decimal Isk3);

    /// <summary>Diyaloğu açar; Vazgeç'te null döner.</summary>
    public static async Task<Oranlar?> SorAsync(XamlRoot xamlRoot, IEnumerable<UIElement> ustBolumler, IEnumerable<UIElement> altBolumler)
    {
        // Unlike the other two boxes, this one starts empty and only shows "0" as a placeholder.
        // That keeps a blank first tier distinguishable from an entered zero.
        var iskonto1Kutusu = new TextBox
        {
            Header = "İskonto 1 (%)",
            Text = string.Empty,
            PlaceholderText = "0"
        };
        var iskonto2Kutusu = new TextBox
        {
            Header = "İskonto 2 (%)",
            Text = "0"
        };
        var iskonto3Kutusu = new TextBox
        {
            Header = "İskonto 3 (%)",
            Text = "0"
        };
        foreach (var kutu in new[] { iskonto1Kutusu, iskonto2Kutusu, iskonto3Kutusu })
        {
            // Selecting all text on focus makes typing replace the current value, so typing 5 into
            // a box showing "0" gives "5" rather than "05".
            kutu.GotFocus += (s, _) => ((TextBox)s).SelectAll();
        }

        var iskontoSatiri = new Grid { ColumnSpacing = 8 };
        for (var sutun = 0; sutun < 3; sutun++)
        {
            // A ColumnDefinition added with no width defaults to one star, so the three boxes
            // share the row width equally.
            iskontoSatiri.ColumnDefinitions.Add(new ColumnDefinition());
        }
        for (var sutun = 0; sutun < 3; sutun++)
        {
            // Column 0 takes the first box, column 1 the second and column 2 the third, keeping
            // the tiers in order from left to right.
            var kutu = sutun switch
            {
                0 => iskonto1Kutusu,
                1 => iskonto2Kutusu,
                _ => iskonto3Kutusu
            };
            Grid.SetColumn(kutu, sutun);
            iskontoSatiri.Children.Add(kutu);
        }

        var iskontoDiyalog = new StackPanel
        {
            Spacing = NotBosluk,
            MinWidth = 360
        };
        foreach (var bolum in ustBolumler)
        {
            iskontoDiyalog.Children.Add(bolum);
        }
        iskontoDiyalog.Children.Add(iskontoSatiri);
        foreach (var bolum in altBolumler)
        {
            iskontoDiyalog.Children.Add(bolum);
        }

        // The ScrollViewer lets tall caller sections scroll instead of being cut off.
        var diyalog = new ContentDialog
        {
            Title = "Toplu İskonto",
            Content = new ScrollViewer { Content = iskontoDiyalog, VerticalScrollBarVisibility = ScrollBarVisibility.Auto },
            PrimaryButtonText = "Uygula",
            CloseButtonText = "Vazgeç",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot
        };
        // The returned instance replaces the dialog, so the dialog shown below is the one
        // ButonDili produced.
        diyalog = DiyalogStili.ButonDili(diyalog, DiyalogRol.Onay, DiyalogRol.Notr, DiyalogRol.Vazgec);

        // Both Vazgeç and a dismissal without a button return something other than Primary, and
        // both cancel.
        if (await diyalog.ShowAsync() != ContentDialogResult.Primary)
        {
            return null;
        }

        // A box holding only whitespace also counts as blank.
        var iskonto1 = string.IsNullOrWhiteSpace(iskonto1Kutusu.Text)
            ? (decimal?)null
            : MineDor.Desktop.ViewModels.TeklifOlusturViewModel.TeklifParse(iskonto1Kutusu.Text);

        var iskonto2 = MineDor.Desktop.ViewModels.TeklifOlusturViewModel.TeklifParse(iskonto2Kutusu.Text);
        var iskonto3 = MineDor.Desktop.ViewModels.TeklifOlusturViewModel.TeklifParse(iskonto3Kutusu.Text);
        return new Oranlar(iskonto1, iskonto2, iskonto3);
    }
}
