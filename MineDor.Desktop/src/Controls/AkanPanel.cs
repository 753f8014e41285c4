/*
 * Lays visible children out left to right and starts a new row when the next one would pass the
 * width, as flex-wrap does. MeasureOverride first refreshes the Visibility hooks, then adds up row
 * widths and heights to report the size it needs. ArrangeOverride walks the children again with
 * the same wrap rule, using the DesiredSize values that measure left behind, and hands each
 * finished row to SatiriYerlestir, which sets x positions and the vertical offset inside the row.
 * A change to either spacing, to the row alignment or to a child's Visibility starts a new layout
 * pass.
 */
using Windows.Foundation;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Çocukları soldan sağa yerleştiren, genişliğe sığmayan öğeyi ALTINDAKİ SATIRA taşıyan panel
/// (flexbox <c>flex-wrap: wrap</c> ile aynı davranış).
///
/// Görünürlüğü değişen çocuklar için kancalar her ölçümde tazelenir; gizlenen/gösterilen
/// öğe düzeni kendiliğinden yeniden ölçtürür.
/// </summary>
public sealed class AkanPanel : Panel
{
    /// <summary>
    /// Both spacing properties default to 6. Like RowVerticalAlignment, they send every change to
    /// OnLayoutChanged, so the next layout pass uses the new value.
    /// </summary>
    public static readonly DependencyProperty ColumnSpacingProperty =
        DependencyProperty.Register(nameof(ColumnSpacing), typeof(double), typeof(AkanPanel),
            new PropertyMetadata(6d, OnLayoutChanged));

    public static readonly DependencyProperty RowSpacingProperty =
        DependencyProperty.Register(nameof(RowSpacing), typeof(double), typeof(AkanPanel),
            new PropertyMetadata(6d, OnLayoutChanged));

    /// <summary>
    /// Satırdaki (farklı yükseklikteki) öğelerin DİKEY hizalanması — flexbox align-items:
    /// Center gibi. Varsayılan Top.
    /// </summary>
    public static readonly DependencyProperty RowVerticalAlignmentProperty =
        DependencyProperty.Register(nameof(RowVerticalAlignment), typeof(VerticalAlignment), typeof(AkanPanel),
            new PropertyMetadata(VerticalAlignment.Top, OnLayoutChanged));

    /// <summary>
    /// Maps each hooked child to the token that RegisterPropertyChangedCallback returned. The token
    /// is needed to unregister that exact callback once the child is no longer in Children.
    /// </summary>
    private readonly Dictionary<UIElement, long> _gorunurlukKancasi = new();

    /// <summary>Sütunlar arası BOŞLUK (flexbox column-gap).</summary>
    public double ColumnSpacing
    {
        get => (double)GetValue(ColumnSpacingProperty);
        set => SetValue(ColumnSpacingProperty, value);
    }

    /// <summary>Satırlar arası BOŞLUK (row-gap).</summary>
    public double RowSpacing
    {
        get => (double)GetValue(RowSpacingProperty);
        set => SetValue(RowSpacingProperty, value);
    }

    public VerticalAlignment RowVerticalAlignment
    {
        get => (VerticalAlignment)GetValue(RowVerticalAlignmentProperty);
        set => SetValue(RowVerticalAlignmentProperty, value);
    }

    /// <summary>
    /// The cast holds because all three properties are registered with AkanPanel as owner. Only
    /// measure is invalidated, and the framework runs arrange after a new measure.
    /// </summary>
    private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((AkanPanel)d).InvalidateMeasure();

    /// <summary>
    /// Yeni çocuklara Visibility kancası takar, artık panelde olmayanlarınkini söker.
    /// </summary>
    private void KancalariTazele()
    {
        // A set of the current children gives fast membership tests for the sweep of stale hooks
        // below.
        var yasayan = new HashSet<UIElement>(Children);
        foreach (var cocuk in yasayan)
        {
            if (!_gorunurlukKancasi.ContainsKey(cocuk))
                _gorunurlukKancasi[cocuk] = cocuk.RegisterPropertyChangedCallback(UIElement.VisibilityProperty, CocukGorunurluguDegisti);
        }
        // Every live child is a key by now, so equal counts mean no key is left for a removed
        // child and the sweep can be skipped.
        if (_gorunurlukKancasi.Count == yasayan.Count) return;
        // ToList takes a snapshot first, because removing entries while enumerating the dictionary
        // would throw.
        foreach (var kanca in _gorunurlukKancasi.Where(k => !yasayan.Contains(k.Key)).ToList())
        {
            kanca.Key.UnregisterPropertyChangedCallback(UIElement.VisibilityProperty, kanca.Value);
            _gorunurlukKancasi.Remove(kanca.Key);
        }
    }

    private void CocukGorunurluguDegisti(DependencyObject d, DependencyProperty p)
    {
        // Showing or collapsing a child changes both the space it takes and where its neighbours
        // go, so both passes are invalidated.
        InvalidateMeasure();
        InvalidateArrange();
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        // Refreshing at the start of every measure keeps the hooks in step with Children without
        // handling collection changes separately.
        KancalariTazele();
        var genislik = availableSize.Width;
        // With no usable width (infinite, NaN or not positive), the limit becomes double.MaxValue,
        // so nothing wraps and every visible child sits on one row.
        if (double.IsInfinity(genislik) || double.IsNaN(genislik) || genislik <= 0d)
            genislik = double.MaxValue;

        double satirGenislik = 0d, satirYukseklik = 0d, enGenis = 0d, toplamYukseklik = 0d;
        foreach (var cocuk in Children)
        {
            if (cocuk.Visibility == Visibility.Collapsed) continue;
            // Each child gets the full row width but unbounded height, so it reports its natural
            // height.
            cocuk.Measure(new Size(genislik, double.PositiveInfinity));
            var boyut = cocuk.DesiredSize;
            // The column gap is added only before a child that is not first in its row. Example:
            // width 100, gap 6, three children 40 wide. The first takes 40, the second makes
            // 40+46=86, and the third would make 86+46=132 > 100, so it opens a second row.
            var ek = satirGenislik > 0d ? ColumnSpacing + boyut.Width : boyut.Width;
            // The satirGenislik > 0 test means a child wider than the whole width does not wrap
            // off an empty row. It takes a row of its own, and enGenis can then exceed the
            // available width.
            if (satirGenislik > 0d && satirGenislik + ek > genislik)
            {
                enGenis = Math.Max(enGenis, satirGenislik);
                // The row gap goes before every row but the first. The closed row's height is
                // added, and the current child opens the next row.
                toplamYukseklik += (toplamYukseklik > 0d ? RowSpacing : 0d) + satirYukseklik;
                satirGenislik = boyut.Width;
                satirYukseklik = boyut.Height;
            }
            else
            {
                satirGenislik += ek;
                satirYukseklik = Math.Max(satirYukseklik, boyut.Height);
            }
        }
        // The loop never closes the last row, so it is added here. With no visible children both
        // totals stay 0 and the panel asks for 0×0.
        enGenis = Math.Max(enGenis, satirGenislik);
        toplamYukseklik += (toplamYukseklik > 0d ? RowSpacing : 0d) + satirYukseklik;
        return new Size(enGenis, toplamYukseklik);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        var satir = new List<UIElement>();
        double satirGenislik = 0d, y = 0d, satirYukseklik = 0d;
        foreach (var cocuk in Children)
        {
            if (cocuk.Visibility == Visibility.Collapsed)
            {
                // Collapsed children still get an Arrange call, with a zero rect, and take no
                // place in any row.
                cocuk.Arrange(new Rect(0, 0, 0, 0));
                continue;
            }
            // Wrapping is checked against finalSize.Width, so the rows match what measure computed
            // when the final width equals the limit used there.
            var boyut = cocuk.DesiredSize;
            var ek = satirGenislik > 0d ? ColumnSpacing + boyut.Width : boyut.Width;
            if (satirGenislik > 0d && satirGenislik + ek > finalSize.Width)
            {
                SatiriYerlestir(satir, y, satirYukseklik);
                satir.Clear();
                // The next row starts below the tallest child of the closed row plus the row gap.
                // ek is reset so the child opening the row gets no column gap.
                y += satirYukseklik + RowSpacing;
                satirGenislik = 0d;
                satirYukseklik = 0d;
                ek = boyut.Width;
            }
            satir.Add(cocuk);
            satirGenislik += ek;
            satirYukseklik = Math.Max(satirYukseklik, boyut.Height);
        }
        // Places the last row, which the loop leaves open. With no visible children the list is
        // empty and nothing is placed.
        SatiriYerlestir(satir, y, satirYukseklik);
        return finalSize;
    }

    private void SatiriYerlestir(List<UIElement> satir, double y, double satirYukseklik)
    {
        double x = 0d;
        foreach (var cocuk in satir)
        {
            var boyut = cocuk.DesiredSize;
            // The same gap rule as in measure applies: each child after the first is shifted right
            // by ColumnSpacing (ek minus its width) and keeps its desired size.
            var ek = x > 0d ? ColumnSpacing + boyut.Width : boyut.Width;
            // Example for Center: a row 30 high and a child 20 high give an offset of 5; Bottom
            // gives 10. Top, Stretch and any other value leave it at 0.
            var kayma = RowVerticalAlignment switch
            {
                VerticalAlignment.Center => Math.Max(0d, (satirYukseklik - boyut.Height) / 2d),
                VerticalAlignment.Bottom => Math.Max(0d, satirYukseklik - boyut.Height),
                _ => 0d,
            };
            cocuk.Arrange(new Rect(x + (ek - boyut.Width), y + kayma, boyut.Width, boyut.Height));
            x += ek;
        }
    }
}
