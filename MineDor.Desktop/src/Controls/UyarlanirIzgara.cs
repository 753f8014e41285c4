/*
 * A panel that lays out its visible children in rows of equal-width columns, where each row is as
 * tall as its tallest child. MeasureOverride picks the column count and cell width and stores them
 * in fields, and ArrangeOverride reuses those fields, so arranging relies on the preceding measure
 * pass. Children that are not visible are measured and arranged at zero size and take no cell.
 * Every layout property invalidates measure when it changes, so the column count is recomputed on
 * the next pass.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using MineDor.Core.Patron;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Eşit hücre genişlikli bağımlılıksız uyarlanır ızgara (genişlik bazlı sütun yeniden akışı).
/// Sütun sayısı <see cref="SutunSayisi(double,double,double)"/> ile hesaplanır;
/// hücre genişliği sütun alanından türetilir ⇒ pencere genişledikçe sütun artar. Satır yüksekliği
/// satırdaki en yüksek hücreyle hizalanır.
/// </summary>
public sealed class UyarlanirIzgara : Panel
{
    public static readonly DependencyProperty MinSutunGenisligiProperty =
        DependencyProperty.Register(nameof(MinSutunGenisligi), typeof(double), typeof(UyarlanirIzgara),
            new PropertyMetadata(300d, (d, _) => ((UyarlanirIzgara)d).InvalidateMeasure()));

    public static readonly DependencyProperty SutunAraligiProperty =
        DependencyProperty.Register(nameof(SutunAraligi), typeof(double), typeof(UyarlanirIzgara),
            new PropertyMetadata(10d, (d, _) => ((UyarlanirIzgara)d).InvalidateMeasure()));

    public static readonly DependencyProperty SatirAraligiProperty =
        DependencyProperty.Register(nameof(SatirAraligi), typeof(double), typeof(UyarlanirIzgara),
            new PropertyMetadata(10d, (d, _) => ((UyarlanirIzgara)d).InvalidateMeasure()));

    /// <summary>Patron KPI şeridi (HRD-10b): true ⇒ <see cref="PatronOzetKurallari.SutunSayisi"/>;
    /// false ⇒ genel <see cref="SutunSayisi"/>.</summary>
    public static readonly DependencyProperty KpiKuraliProperty =
        DependencyProperty.Register(nameof(KpiKurali), typeof(bool), typeof(UyarlanirIzgara),
            new PropertyMetadata(false, (d, _) => ((UyarlanirIzgara)d).InvalidateMeasure()));

    public double MinSutunGenisligi
    {
        get => (double)GetValue(MinSutunGenisligiProperty);
        set => SetValue(MinSutunGenisligiProperty, value);
    }

    public double SutunAraligi
    {
        get => (double)GetValue(SutunAraligiProperty);
        set => SetValue(SutunAraligiProperty, value);
    }

    public double SatirAraligi
    {
        get => (double)GetValue(SatirAraligiProperty);
        set => SetValue(SatirAraligiProperty, value);
    }

    public bool KpiKurali
    {
        get => (bool)GetValue(KpiKuraliProperty);
        set => SetValue(KpiKuraliProperty, value);
    }

    /// <summary>
    /// _sutun and _sutunGenisligi are written only by MeasureOverride and read by ArrangeOverride.
    /// The starting value of 1 keeps the arrange loop's step above zero.
    /// </summary>
    private int _sutun = 1;
    private double _sutunGenisligi;

    public UyarlanirIzgara()
    {
    }

    /// <summary>Genel sütun sayısı (KPI=false, değişmez):
    /// <c>floor((genislik + aralik) / (min + aralik))</c>, en az 1. Genişlik ölçülemiyorsa (∞/0)
    /// tek sütun. KPI şeridinde <see cref="PatronOzetKurallari.SutunSayisi"/> kullanılır (KpiKurali=true).</summary>
    public static int SutunSayisi(double genislik, double minSutun, double aralik)
    {
        // A non-positive minimum would make the divisor useless, so it falls back to one column
        // like an unmeasurable width.
        if (double.IsInfinity(genislik) || genislik <= 0 || minSutun <= 0)
            return 1;
        // For example, width 1000, minimum 300 and gap 10 give floor(1010 / 310) = 3. Adding one
        // gap to the width lets the last column go without a trailing gap.
        return Math.Max(1, (int)Math.Floor((genislik + aralik) / (minSutun + aralik)));
    }

    protected override Windows.Foundation.Size MeasureOverride(Windows.Foundation.Size availableSize)
    {
        // When the width is unbounded, MinSutunGenisligi stands in as the width. Only the KPI rule
        // and the cell width use this substitute. The general rule receives the raw infinite width
        // and so yields one column.
        var genislik = double.IsInfinity(availableSize.Width) ? MinSutunGenisligi : availableSize.Width;
        var gorunur = Children.Where(c => c.Visibility == Visibility.Visible).ToList();
        _sutun = KpiKurali
            ? PatronOzetKurallari.SutunSayisi(genislik, gorunur.Count)
            : SutunSayisi(availableSize.Width, MinSutunGenisligi, SutunAraligi);
        // With the numbers above, each cell is (1000 - 2 × 10) / 3 ≈ 326.67. Max keeps the width
        // from going negative when the gaps alone exceed the available width.
        _sutunGenisligi = Math.Max(0, (genislik - SutunAraligi * (_sutun - 1)) / _sutun);

        foreach (var child in Children.Where(c => c.Visibility != Visibility.Visible))
            child.Measure(new Windows.Foundation.Size(0, 0));

        double toplamYukseklik = 0;
        for (var i = 0; i < gorunur.Count; i += _sutun)
        {
            double satirYukseklik = 0;
            for (var j = i; j < Math.Min(i + _sutun, gorunur.Count); j++)
            {
                gorunur[j].Measure(new Windows.Foundation.Size(_sutunGenisligi, double.PositiveInfinity));
                satirYukseklik = Math.Max(satirYukseklik, gorunur[j].DesiredSize.Height);
            }
            // Row spacing is added before every row except the first, so the total height has no
            // trailing gap.
            toplamYukseklik += satirYukseklik + (i > 0 ? SatirAraligi : 0);
        }
        return new Windows.Foundation.Size(genislik, toplamYukseklik);
    }

    protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
    {
        var gorunur = Children.Where(c => c.Visibility == Visibility.Visible).ToList();
        foreach (var child in Children.Where(c => c.Visibility != Visibility.Visible))
            child.Arrange(new Windows.Foundation.Rect(0, 0, 0, 0));

        double y = 0;
        for (var i = 0; i < gorunur.Count; i += _sutun)
        {
            // sonSatir is the exclusive end index of this row. The last row may hold fewer than
            // _sutun children.
            var sonSatir = Math.Min(i + _sutun, gorunur.Count);
            double satirYukseklik = 0;
            for (var j = i; j < sonSatir; j++)
                satirYukseklik = Math.Max(satirYukseklik, gorunur[j].DesiredSize.Height);

            for (var j = i; j < sonSatir; j++)
            {
                // With the example cell width, the third child in a row starts at x = 2 × (326.67
                // + 10) ≈ 673.33.
                double x = (j - i) * (_sutunGenisligi + SutunAraligi);
                gorunur[j].Arrange(new Windows.Foundation.Rect(x, y, _sutunGenisligi, satirYukseklik));
            }
            // Spacing is added after every row. This matches measure, because no row follows the
            // last one.
            y += satirYukseklik + SatirAraligi;
        }
        return finalSize;
    }
}
