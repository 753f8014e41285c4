/*
 * Places visible children into equal-width columns, always putting each child in the column that
 * is currently shortest. MeasureOverride works out the column count from the available width,
 * DesiredColumnWidth and ColumnSpacing, capped by MaxColumns, and stores the count and width in
 * fields. ArrangeOverride repeats the same shortest-column walk using those stored values and each
 * child's DesiredSize, so it depends on a preceding measure. Changing any of the four properties
 * invalidates measure.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Kolon-yükseklik masonry paneli: çocukları her zaman en kısa kolona koyar.
/// Böylece kısa kart yüksekte durur, boş alan bırakmaz.
/// </summary>
public sealed class MasonryPanel : Panel
{
    public double DesiredColumnWidth
    {
        get => (double)GetValue(DesiredColumnWidthProperty);
        set => SetValue(DesiredColumnWidthProperty, value);
    }
    public double ColumnSpacing
    {
        get => (double)GetValue(ColumnSpacingProperty);
        set => SetValue(ColumnSpacingProperty, value);
    }
    public double RowSpacing
    {
        get => (double)GetValue(RowSpacingProperty);
        set => SetValue(RowSpacingProperty, value);
    }
    public int MaxColumns
    {
        get => (int)GetValue(MaxColumnsProperty);
        set => SetValue(MaxColumnsProperty, value);
    }

    /// <summary>
    /// The four properties default to 360 px width, 12 px spacings and 3 columns.
    /// </summary>
    public static readonly DependencyProperty DesiredColumnWidthProperty =
        DependencyProperty.Register(nameof(DesiredColumnWidth), typeof(double), typeof(MasonryPanel),
            new PropertyMetadata(360.0, OnLayoutChanged));

    public static readonly DependencyProperty ColumnSpacingProperty =
        DependencyProperty.Register(nameof(ColumnSpacing), typeof(double), typeof(MasonryPanel),
            new PropertyMetadata(12.0, OnLayoutChanged));

    public static readonly DependencyProperty RowSpacingProperty =
        DependencyProperty.Register(nameof(RowSpacing), typeof(double), typeof(MasonryPanel),
            new PropertyMetadata(12.0, OnLayoutChanged));

    public static readonly DependencyProperty MaxColumnsProperty =
        DependencyProperty.Register(nameof(MaxColumns), typeof(int), typeof(MasonryPanel),
            new PropertyMetadata(3, OnLayoutChanged));

    // Measure ve Arrange paneli aynı kolon sayısı/genişliği üzerinde hizalamak zorunda:
    // ölçümden gelen düzen Arrange'de tekrar kurulur (alan daraldıysa da tutarlı kalsın).
    private int _columns = 1;
    /// <summary>
    /// Set only by MeasureOverride; it is 0 until the first measure.
    /// </summary>
    private double _columnWidth;

    private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((MasonryPanel)d).InvalidateMeasure();

    protected override Size MeasureOverride(Size availableSize)
    {
        var genislik = availableSize.Width;
        // Unbounded or invalid width, e.g. inside a horizontally scrolling container, falls back
        // to one desired column width.
        if (double.IsInfinity(genislik) || double.IsNaN(genislik) || genislik <= 0)
            genislik = DesiredColumnWidth;

        var kolonAdim = DesiredColumnWidth + ColumnSpacing;
        // Adding one spacing to the width accounts for n columns needing only n−1 gaps; e.g. width
        // 1000, desired 360, spacing 12 gives 1012/372 = 2.72, so 2 columns.
        var kolons = kolonAdim > 0 ? (int)((genislik + ColumnSpacing) / kolonAdim) : 1;
        // The inner Max treats a MaxColumns of zero or less as 1.
        kolons = Math.Clamp(kolons, 1, Math.Max(1, MaxColumns));
        _columns = kolons;

        // Continuing the example, (1000 − 12) / 2 = 494, so columns stretch past the desired width
        // to fill the space.
        var kolonGenisligi = (genislik - ColumnSpacing * (kolons - 1)) / kolons;
        if (kolonGenisligi <= 0 || double.IsInfinity(kolonGenisligi) || double.IsNaN(kolonGenisligi))
            kolonGenisligi = DesiredColumnWidth;
        _columnWidth = kolonGenisligi;

        var yukseklikler = new double[kolons];
        foreach (var cocuk in Children)
        {
            if (cocuk.Visibility == Visibility.Collapsed) continue;
            // Infinite height lets each child report its natural height at the final column width.
            cocuk.Measure(new Size(kolonGenisligi, double.PositiveInfinity));
            // Ties go to the lowest index, so equal columns fill left to right.
            var hedef = ShortestColumn(yukseklikler);
            // RowSpacing goes only between cards in a column, never above the first one.
            yukseklikler[hedef] += (yukseklikler[hedef] > 0 ? RowSpacing : 0)
                                   + cocuk.DesiredSize.Height;
        }

        var toplamGenislik = kolonGenisligi * kolons + ColumnSpacing * (kolons - 1);
        double enUzun = 0;
        foreach (var h in yukseklikler) if (h > enUzun) enUzun = h;
        return new Size(toplamGenislik, enUzun);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        // Uses the column count from the last measure, so positions match the measured heights;
        // finalSize's width is not consulted.
        var yukseklikler = new double[_columns];

        foreach (var cocuk in Children)
        {
            if (cocuk.Visibility == Visibility.Collapsed)
            {
                // Collapsed children get an empty rect, matching measure, which skipped them.
                cocuk.Arrange(new Rect(0, 0, 0, 0));
                continue;
            }
            var idx = ShortestColumn(yukseklikler);
            var x = idx * (_columnWidth + ColumnSpacing);
            // Applies the same spacing rule as measure; positions are recomputed rather than
            // stored.
            var y = yukseklikler[idx] > 0 ? yukseklikler[idx] + RowSpacing : 0;
            var h = cocuk.DesiredSize.Height;
            cocuk.Arrange(new Rect(x, y, _columnWidth, h));
            yukseklikler[idx] = y + h;
        }
        return finalSize;
    }

    /// <summary>
    /// Linear scan where only a strictly smaller height replaces the current pick, so the first
    /// minimum wins; the array always has at least one column.
    /// </summary>
    private static int ShortestColumn(double[] heights)
    {
        var idx = 0;
        for (var i = 1; i < heights.Length; i++)
            if (heights[i] < heights[idx]) idx = i;
        return idx;
    }
}
