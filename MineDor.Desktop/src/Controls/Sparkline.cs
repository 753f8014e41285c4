/*
 * Draws a compact trend line. Numbers are pulled out of Values, and SparklineSerisi.Noktalar turns
 * them into canvas points using the control's actual size and stroke thickness. The result is
 * rendered as a Polyline with a round dot on the last point. Redraw runs when Values or
 * StrokeThickness change, on Loaded and on every SizeChanged, because the point mapping depends on
 * the measured size. A LineBrush change only restyles the existing shapes and leaves the points
 * untouched.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Util;

namespace MineDor.Desktop.Controls;

/// <summary>
/// Eğilimi gösteren küçük çizgi grafiği. 24px yüksekliğinde, eksen/ızgara/etiketsiz; tek renkli
/// çizgi ve son değerde bir nokta çizilir. Veri <see cref="SparklineSerisi"/> üzerinden
/// normalize edilir; bu sınıf yalnız çizim + veri bağlama.
/// </summary>
public sealed class Sparkline : UserControl
{
    private readonly Canvas _canvas;
    private readonly Microsoft.UI.Xaml.Shapes.Polyline _line;
    private readonly Microsoft.UI.Xaml.Shapes.Ellipse _endDot;

    public static readonly DependencyProperty ValuesProperty =
        DependencyProperty.Register(nameof(Values), typeof(object), typeof(Sparkline),
            new PropertyMetadata(null, (d, _) => ((Sparkline)d).Redraw()));

    /// <summary>
    /// The default brush is created once in the metadata and shared by every Sparkline that does
    /// not set LineBrush.
    /// </summary>
    public static readonly DependencyProperty LineBrushProperty =
        DependencyProperty.Register(nameof(LineBrush), typeof(Brush), typeof(Sparkline),
            new PropertyMetadata(
                new SolidColorBrush(Windows.UI.Color.FromArgb(0xFF, 0x1F, 0x9D, 0x3A)),
                (d, _) => ((Sparkline)d).ApplyBrush()));

    /// <summary>
    /// The thickness also reaches Noktalar, so changing it remaps the points as well as the stroke.
    /// </summary>
    public static readonly DependencyProperty StrokeThicknessProperty =
        DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(Sparkline),
            new PropertyMetadata(1.5, (d, _) => ((Sparkline)d).Redraw()));

    public object? Values
    {
        get => GetValue(ValuesProperty);
        set => SetValue(ValuesProperty, value);
    }

    public Brush LineBrush
    {
        get => (Brush)GetValue(LineBrushProperty);
        set => SetValue(LineBrushProperty, value);
    }

    public double StrokeThickness
    {
        get => (double)GetValue(StrokeThicknessProperty);
        set => SetValue(StrokeThicknessProperty, value);
    }

    public Sparkline()
    {
        _canvas = new Canvas();
        _line = new Microsoft.UI.Xaml.Shapes.Polyline
        {
            StrokeLineJoin = PenLineJoin.Round,
            StrokeStartLineCap = PenLineCap.Round,
            StrokeEndLineCap = PenLineCap.Round
        };
        _endDot = new Microsoft.UI.Xaml.Shapes.Ellipse { Visibility = Visibility.Collapsed };

        IsTabStop = false;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        // Height is fixed at 24px while the width stretches to the parent.
        Height = 24;

        _canvas.Children.Add(_line);
        _canvas.Children.Add(_endDot);
        Content = _canvas;

        // A default property value never raises the changed callback, so without this call the
        // line and dot would start with no stroke or fill.
        ApplyBrush();

        // Boyut ancak yüklenince/ölçülünce belli olur; o anlarda yeniden çiz.
        Loaded += (_, _) => Redraw();
        SizeChanged += (_, _) => Redraw();
    }

    private void ApplyBrush()
    {
        _line.Stroke = LineBrush;
        _endDot.Fill = LineBrush;
    }

    private void Redraw()
    {
        var serinin = SparklineSerisi.Noktalar(ToDoubles(Values), ActualWidth, ActualHeight, StrokeThickness);

        // An empty point list clears any previous line and hides the dot instead of leaving stale
        // geometry on screen.
        if (serinin.Count == 0)
        {
            _line.Points.Clear();
            _endDot.Visibility = Visibility.Collapsed;
            return;
        }

        _line.StrokeThickness = StrokeThickness;
        _line.Points.Clear();
        foreach (var nokta in serinin)
            _line.Points.Add(new Windows.Foundation.Point(nokta.X, nokta.Y));

        var son = serinin[^1];
        // Dot radius scales with the stroke. At the default 1.5 the radius is 2.1 and the diameter
        // 4.2, and offsetting Left and Top by the radius centers the ellipse on the last point.
        double karePayIki = StrokeThickness * 1.4;
        _endDot.Width = karePayIki * 2;
        _endDot.Height = karePayIki * 2;
        Canvas.SetLeft(_endDot, son.X - karePayIki);
        Canvas.SetTop(_endDot, son.Y - karePayIki);
        _endDot.Visibility = Visibility.Visible;
    }

    private static List<double> ToDoubles(object? source)
    {
        // A null or non-enumerable source gives an empty list, which leads Redraw into its empty
        // branch.
        if (source is not System.Collections.IEnumerable enumerable)
            return [];

        var degerler = new List<double>();
        foreach (var oge in enumerable)
        {
            // Only these five boxed numeric types are kept. Nulls, strings and other numeric types
            // such as short or byte are skipped without leaving a gap, and decimal values are
            // narrowed to double.
            switch (oge)
            {
                case double d: degerler.Add(d); break;
                case float f: degerler.Add(f); break;
                case int i: degerler.Add(i); break;
                case long l: degerler.Add(l); break;
                case decimal m: degerler.Add((double)m); break;
            }
        }
        return degerler;
    }
}
