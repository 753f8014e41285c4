/*
 * Builds WinUI elements in code for a bulk-list option and a pricing revision row, and holds
 * static brushes, a measurement cache and an unbounded measure size. The option becomes a Border
 * around a stack of three text blocks, and the revision row becomes a four-column grid.
 */
using System.Collections.Concurrent;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Desktop.ViewModels;

namespace MineDor.Desktop.Views;
public sealed partial class BeyazKagitYuzey : UserControl
{
    private static readonly Dictionary<(double, ushort, string), double> OlcumOnbellegi = [];
    /// <summary>
    /// Infinite width and height let a Measure call report an element's natural size.
    /// </summary>
    private static readonly Size OlcumAlani = new(double.PositiveInfinity, double.PositiveInfinity);
    private static readonly SolidColorBrush SatirVurgu = new(Windows.UI.Color.FromArgb(255, 245, 245, 245));
    private static readonly SolidColorBrush SatirZeminYok = new(Microsoft.UI.Colors.Transparent);
    private static readonly string[] HucreZinciri = ["bf", "isk1", "isk2", "isk3"];

    private static Border TopluListeSecenegiOlustur(TopluListeSecenekGoruntu secenek)
    {
        // Null texts fall back to empty strings.
        var baslik = new TextBlock { Text = secenek.Baslik ?? string.Empty };
        var eksik = new TextBlock
        {
            Text = secenek.EksikMetni ?? string.Empty,
            Visibility = XamlHelpers.BoolToVisibility(secenek.EksikVar)
        };
        var alt = new TextBlock
        {
            Text = secenek.Alt ?? string.Empty,
            Visibility = XamlHelpers.BoolToVisibility(secenek.AltVar)
        };

        // Border and background brushes both come from Mevcut.
        return new Border
        {
            BorderBrush = XamlHelpers.TopluListeKenar(secenek.Mevcut),
            Background = XamlHelpers.TopluListeZemin(secenek.Mevcut),
            Child = new StackPanel { Children = { baslik, eksik, alt } }
        };
    }

    private static Grid FiyatlamaRevizyonSatiriOlustur(FiyatlamaRevizyonSatiri satir)
    {
        var grid = new Grid();
        // Each index i is both the array slot and the column number, so adding a fifth text adds a
        // fifth column.
        string[] metinler = [satir.NoText, satir.ToplamTutarText, satir.Aksiyon, satir.AltBilgi];
        for (int i = 0; i < metinler.Length; i++)
        {
            // A default ColumnDefinition is star-sized, so the four columns split the width
            // equally.
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            var hucre = new TextBlock { Text = metinler[i] ?? string.Empty };
            Grid.SetColumn(hucre, i);
            grid.Children.Add(hucre);
        }
        return grid;
    }
}
