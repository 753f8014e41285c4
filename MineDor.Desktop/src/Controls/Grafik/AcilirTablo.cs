/*
 * A collapsible table that rebuilds itself whenever Etiket or Tablo changes. Kur puts a toggle
 * button from GrafikParcalari and the grid from GrafikTablosu.Izgara into one panel. The open
 * state is kept in _acik, so a rebuild restores it instead of resetting it.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Grafik;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Başlığındaki düğmeyle açılıp kapanan tablo. Varsayılan kapalıdır; açık/kapalı
/// durumu veri yenilendiğinde korunur. Satırı olmayan veride hiçbir şey gösterilmez.
/// </summary>
public sealed class AcilirTablo : UserControl
{
    public static readonly DependencyProperty EtiketProperty = DependencyProperty.Register(
        nameof(Etiket), typeof(string), typeof(AcilirTablo),
        new PropertyMetadata("Rakamlar", (d, _) => ((AcilirTablo)d).Kur()));

    public static readonly DependencyProperty TabloProperty = DependencyProperty.Register(
        nameof(Tablo), typeof(GrafikTabloVerisi), typeof(AcilirTablo),
        new PropertyMetadata(null, (d, _) => ((AcilirTablo)d).Kur()));

    private readonly StackPanel _kok = new();
    /// <summary>
    /// Starts false, so the grid is collapsed until the button's callback sets it; Kur never resets
    /// it.
    /// </summary>
    private bool _acik;

    public AcilirTablo()
    {
        IsTabStop = false;
        Content = _kok;
    }

    /// <summary>Açılır satırın kısa etiketi; varsayılanı "Rakamlar".</summary>
    public string Etiket
    {
        get => (string)GetValue(EtiketProperty);
        set => SetValue(EtiketProperty, value);
    }

    public GrafikTabloVerisi? Tablo
    {
        get => (GrafikTabloVerisi?)GetValue(TabloProperty);
        set => SetValue(TabloProperty, value);
    }

    private void Kur()
    {
        try
        {
            // Clearing first makes each rebuild replace the old button and grid rather than
            // append; null or row-less data leaves the panel empty.
            _kok.Children.Clear();
            if (Tablo is not { Satirlar.Count: > 0 } tablo)
                return;
            var izgara = GrafikTablosu.Izgara(tablo);
            // Example: if the user opened the table and new data arrives, the new grid starts
            // visible.
            izgara.Visibility = _acik ? Visibility.Visible : Visibility.Collapsed;
            var dugme = GrafikParcalari.AcKapaDugmesi(
                Etiket, _acik, "Tabloyu gizle", "Tabloyu göster",
                acik =>
                {
                    // The state is written back first so the next rebuild keeps it.
                    _acik = acik;
                    izgara.Visibility = acik ? Visibility.Visible : Visibility.Collapsed;
                });
            _kok.Children.Add(dugme.Dugme);
            _kok.Children.Add(izgara);
        }
        catch (Exception)
        {
            // Beklenmedik veri şeklinde boş görünür; rapor düşmez.
        }
    }
}
