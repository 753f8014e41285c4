/*
 * Draws chart shapes onto a WinUI Canvas and builds the small UI pieces around a chart: headings,
 * captions, legends, notes, a chromeless button, a toggle row and two layout panels for axis and
 * period labels. Cizici turns percentage coordinates (0–100 of its width and height) into pixels
 * and appends shapes to the canvas it wraps. GrafikParcalari is the shared helper set that Cizici
 * and AcKapaSatiri call for dash patterns, styles, brushes and positions. DonemEtiketPaneli
 * computes its label ranges during measure and reuses them in arrange, so its arrange depends on a
 * prior measure.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.UI;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Holds the target canvas and its pixel size; each drawing method only appends a new child, so
/// repeated calls stack shapes and nothing here clears the canvas.
/// </summary>
public sealed class Cizici
{
    private readonly Canvas _tuval;

    internal Cizici(Canvas tuval, double genislik, double yukseklik)
    {
        _tuval = tuval;
        Genislik = genislik;
        Yukseklik = yukseklik;
    }

    public double Genislik { get; }
    public double Yukseklik { get; }

    /// <summary>
    /// Percent to pixel: with Genislik 400, a Konum X of 50 maps to 200.
    /// </summary>
    public Point Konum(Core.Grafik.Konum k) => GrafikParcalari.Konumu(k, Genislik, Yukseklik);

    public void Sutun(Brush renk, double xBirim, double genislikBirim, Core.Grafik.Kutu kutu, double opaklik = 1)
    {
        // A zero or negative bar height or width draws nothing.
        if (kutu.Yukseklik <= 0 || genislikBirim <= 0) return;
        var solX = xBirim / 100 * Genislik;
        var eni = genislikBirim / 100 * Genislik;
        var ustY = kutu.Y / 100 * Yukseklik;
        var yuksekligi = kutu.Yukseklik / 100 * Yukseklik;
        // Corner radius is capped at 2 px and at half the smaller side, so narrow bars are not
        // over-rounded; a bar 3 px wide and 40 px high gets r = 1.5.
        var r = Math.Min(2, Math.Min(eni, yuksekligi) / 2);
        var dikgen = new Rectangle { Width = eni, Height = yuksekligi, Fill = renk, Opacity = opaklik, RadiusX = r, RadiusY = r };
        Canvas.SetLeft(dikgen, solX);
        Canvas.SetTop(dikgen, ustY);
        _tuval.Children.Add(dikgen);
    }

    public void Cizgi(Brush renk, Point a, Point b, double kalinlik, bool kesik = false)
    {
        // A null dash array gives a solid stroke; kesik switches to the shared thickness-scaled
        // pattern.
        var cizgi = new Line { X1 = a.X, Y1 = a.Y, X2 = b.X, Y2 = b.Y,
            Stroke = renk, StrokeThickness = kalinlik,
            StrokeStartLineCap = PenLineCap.Round, StrokeEndLineCap = PenLineCap.Round,
            StrokeDashArray = kesik ? GrafikParcalari.KesikDizi(kalinlik) : null };
        _tuval.Children.Add(cizgi);
    }

    public void CokluCizgi(Brush renk, IReadOnlyList<Point> koseler, double kalinlik, bool kesik = false)
    {
        // A polyline needs at least two points, so shorter lists draw nothing.
        if (koseler.Count < 2) return;
        var cizgi = new Polyline { Stroke = renk, StrokeThickness = kalinlik,
            StrokeLineJoin = PenLineJoin.Round,
            StrokeStartLineCap = PenLineCap.Round, StrokeEndLineCap = PenLineCap.Round,
            StrokeDashArray = kesik ? GrafikParcalari.KesikDizi(kalinlik) : null };
        foreach (var k in koseler) cizgi.Points.Add(k);
        _tuval.Children.Add(cizgi);
    }

    public void Alan(Brush renk, IReadOnlyList<Point> koseler, double opaklik)
    {
        // A filled area needs at least three corners to enclose anything.
        if (koseler.Count < 3) return;
        var p = new Polygon { Fill = renk, Opacity = opaklik };
        foreach (var k in koseler) p.Points.Add(k);
        _tuval.Children.Add(p);
    }

    public void Daire(Brush renk, Point merkez, double yaricap)
    {
        // The ellipse is 2r square and offset by r on both axes, so merkez ends up as its centre.
        var d = new Ellipse { Width = yaricap * 2, Height = yaricap * 2, Fill = renk };
        Canvas.SetLeft(d, merkez.X - yaricap);
        Canvas.SetTop(d, merkez.Y - yaricap);
        _tuval.Children.Add(d);
    }
}

/// <summary>
/// Legend entry; Bicim picks the swatch drawn by Orneklik and defaults to a filled box.
/// </summary>
public sealed record GostergeGirdisi(string Ad, Brush Renk, OrneklikBicimi Bicim = OrneklikBicimi.Kutu);

internal static class GrafikParcalari
{
    /// <summary>
    /// XAML dash lengths are multiples of stroke thickness, so dividing by it keeps dashes near 4
    /// px on and 3 px off; thickness 2 gives {2, 1.5}. The 0.5 floor stops very thin strokes from
    /// producing huge multiples.
    /// </summary>
    public static DoubleCollection KesikDizi(double kalinlik) =>
        new() { 4 / Math.Max(kalinlik, 0.5), 3 / Math.Max(kalinlik, 0.5) };

    /// <summary>
    /// Looks the style up in application resources with no fallback, unlike MarkaFircasi.
    /// </summary>
    public static Style Stil(string anahtar) => (Style)Application.Current.Resources[anahtar];

    /// <summary>
    /// Uses the app's brand brush resource when present and a Brush; otherwise, or with no
    /// Application, a fixed opaque green brush is created anew on each access.
    /// </summary>
    public static Brush MarkaFircasi =>
        Application.Current?.Resources.TryGetValue("LorrelinGreen", out var firca) == true && firca is Brush b
            ? b : new SolidColorBrush(Color.FromArgb(255, 0x1F, 0x9D, 0x3A));

    public static TextBlock Baslik(string baslik, string? ozet = null)
    {
        var c = new TextBlock
        {
            Text = baslik,
            Style = Stil("BodyStrongTextBlockStyle"),
            Foreground = TemaFircalari.YaziBirincil,
            TextWrapping = TextWrapping.Wrap,
        };
        // Marks the title as a level-3 heading for assistive tools; a non-blank ozet replaces the
        // spoken name while the visible text stays baslik.
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetHeadingLevel(
            c, Microsoft.UI.Xaml.Automation.Peers.AutomationHeadingLevel.Level3);
        if (!string.IsNullOrWhiteSpace(ozet))
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(c, ozet);
        return c;
    }

    /// <summary>
    /// Returns null for a null or blank description so callers can skip adding anything.
    /// </summary>
    public static UzunMetin? Aciklama(string? aciklama) =>
        string.IsNullOrWhiteSpace(aciklama) ? null :
            new UzunMetin { Metin = aciklama, Satir = 1, Foreground = TemaFircalari.YaziIkincil };

    public static TextBlock Soluk(string metin, Thickness? kenar = null) => new()
    {
        Text = metin,
        Style = Stil("CaptionTextBlockStyle"),
        Foreground = TemaFircalari.YaziIkincil,
        TextWrapping = TextWrapping.Wrap,
        Margin = kenar ?? new Thickness(0),
    };

    /// <summary>
    /// Empty-state block: a heading with a caption 6 px below it, appended to the given panel.
    /// </summary>
    public static void Bos(Panel kok, string baslik, string metin)
    {
        kok.Children.Add(Baslik(baslik));
        kok.Children.Add(Soluk(metin, new Thickness(0, 6, 0, 0)));
    }

    public static AkanPanel? Gosterge(IReadOnlyList<GostergeGirdisi> girdiler)
    {
        // An empty list yields null rather than an empty panel, so callers must check before
        // adding.
        if (girdiler.Count == 0) return null;
        var panel = new AkanPanel { ColumnSpacing = 14, RowSpacing = 4, Margin = new Thickness(0, 6, 0, 0) };
        foreach (var g in girdiler)
        {
            var oge = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            oge.Children.Add(Orneklik(g));
            oge.Children.Add(new TextBlock
            {
                Text = g.Ad,
                Style = Stil("CaptionTextBlockStyle"),
                Foreground = TemaFircalari.YaziIkincil,
                VerticalAlignment = VerticalAlignment.Center,
            });
            panel.Children.Add(oge);
        }
        return panel;
    }

    /// <summary>
    /// Builds a 12×12 swatch: a rounded filled box, a 40% fill with a 1 px dashed outline for
    /// SolukKutu, and for every other Bicim a 2 px line across the middle, dashed only for
    /// KesikCizgi.
    /// </summary>
    private static FrameworkElement Orneklik(GostergeGirdisi g)
    {
        var kok = new Grid { Width = 12, Height = 12, VerticalAlignment = VerticalAlignment.Center };
        switch (g.Bicim)
        {
            case OrneklikBicimi.Kutu:
                kok.Children.Add(new Rectangle { Fill = g.Renk, RadiusX = 2, RadiusY = 2 });
                break;
            case OrneklikBicimi.SolukKutu:
                kok.Children.Add(new Rectangle { Fill = g.Renk, Opacity = 0.4, RadiusX = 2, RadiusY = 2 });
                kok.Children.Add(new Rectangle { Stroke = g.Renk, StrokeThickness = 1,
                    StrokeDashArray = KesikDizi(1), RadiusX = 2, RadiusY = 2 });
                break;
            default:
                kok.Children.Add(new Line
                {
                    X1 = 0, Y1 = 6, X2 = 12, Y2 = 6,
                    Stroke = g.Renk, StrokeThickness = 2,
                    StrokeStartLineCap = PenLineCap.Round, StrokeEndLineCap = PenLineCap.Round,
                    StrokeDashArray = g.Bicim == OrneklikBicimi.KesikCizgi ? KesikDizi(2) : null,
                });
                break;
        }
        return kok;
    }

    public static StackPanel? Notlar(IReadOnlyList<string> notlar)
    {
        // As with Gosterge, no notes gives null.
        if (notlar.Count == 0) return null;
        var p = new StackPanel { Margin = new Thickness(0, 6, 0, 0), Spacing = 2 };
        foreach (var n in notlar) p.Children.Add(new UzunMetin
        {
            Metin = n,
            Satir = 1,
            Foreground = TemaFircalari.YaziIkincil,
        });
        return p;
    }

    /// <summary>
    /// Cache for the parsed template; filled on first use of CiplakSablon and then shared by every
    /// bare button.
    /// </summary>
    private static ControlTemplate? _ciplakSablon;

    /// <summary>
    /// The template is only a transparent ContentPresenter with template-bound padding and
    /// alignment, so buttons using it show no chrome or hover and press visuals.
    /// </summary>
    private static ControlTemplate CiplakSablon => _ciplakSablon ??= (ControlTemplate)Microsoft.UI.Xaml.Markup.XamlReader.Load("""
        <ControlTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                         TargetType="Button">
            <ContentPresenter Background="Transparent"
                              Padding="{TemplateBinding Padding}"
                              Content="{TemplateBinding Content}"
                              HorizontalContentAlignment="{TemplateBinding HorizontalContentAlignment}"
                              VerticalContentAlignment="{TemplateBinding VerticalContentAlignment}" />
        </ControlTemplate>
        """);

    /// <summary>
    /// Left-aligned button with 6 px vertical padding whose content stretches across it; the
    /// accessible name comes from erisimAdi because the content may be purely visual.
    /// </summary>
    public static Button CiplakDugme(UIElement icerik, string erisimAdi, Action tikla)
    {
        var d = new Button { Template = CiplakSablon, Content = icerik,
            Padding = new Thickness(0, 6, 0, 6),
            HorizontalAlignment = HorizontalAlignment.Left,
            HorizontalContentAlignment = HorizontalAlignment.Stretch };
        // Turns system focus visuals on so keyboard focus still shows despite the bare template.
        d.UseSystemFocusVisuals = true;
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(d, erisimAdi);
        CursorService.SetShape(d, Microsoft.UI.Input.InputSystemCursorShape.Hand);
        d.Click += (_, _) => tikla();
        return d;
    }

    /// <summary>
    /// The two glyph code points are the same pair AcKapaSatiri.Yansit swaps between, so both
    /// places must change together.
    /// </summary>
    public static FontIcon Ok(bool acik, Brush renk) =>
        new() { Glyph = acik ? "\uE70E" : "\uE70D", FontSize = 12, Foreground = renk, VerticalAlignment = VerticalAlignment.Center };

    public static AcKapaSatiri AcKapaDugmesi(string etiket, bool acik, string acikAdi, string kapaliAdi,
        Action<bool> degisti) => new(etiket, acik, acikAdi, kapaliAdi, degisti);

    /// <summary>
    /// Primary text colour at alpha 16 of 255, about 6%, for a faint backdrop; a non-solid brush
    /// falls back to gray.
    /// </summary>
    public static Brush SolukZemin()
    {
        var r = (TemaFircalari.YaziBirincil as SolidColorBrush)?.Color ?? Colors.Gray;
        return new SolidColorBrush(Color.FromArgb(16, r.R, r.G, r.B));
    }

    /// <summary>
    /// Scales the existing alpha rather than replacing it: A 255 with alfa 0.4 gives 102. The clamp
    /// keeps out-of-range alfa inside a byte, and non-solid brushes become gray.
    /// </summary>
    public static Brush Alfali(Brush firca, double alfa)
    {
        var r = (firca as SolidColorBrush)?.Color ?? Colors.Gray;
        return new SolidColorBrush(Color.FromArgb((byte)Math.Clamp(Math.Round(r.A * alfa), 0, 255),
            r.R, r.G, r.B));
    }

    /// <summary>
    /// Same percent-to-pixel mapping Cizici.Konum uses; Y is measured from the top.
    /// </summary>
    public static Point Konumu(Core.Grafik.Konum k, double genislik, double yukseklik) =>
        new(k.X / 100.0 * genislik, k.Y / 100.0 * yukseklik);

    /// <summary>
    /// The Raw accessibility view leaves the element out of the control and content views that
    /// assistive tools read; the same element is returned for chaining.
    /// </summary>
    public static T Gizli<T>(T eleman) where T : UIElement
    {
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetAccessibilityView(
            eleman, Microsoft.UI.Xaml.Automation.Peers.AccessibilityView.Raw);
        return eleman;
    }
}

/// <summary>
/// A label with an expand arrow in brand colour that flips its Acik state on each click and reports
/// the new value.
/// </summary>
internal sealed class AcKapaSatiri
{
    private readonly FontIcon _ok;
    private readonly string _acikAdi;
    private readonly string _kapaliAdi;

    public AcKapaSatiri(string etiket, bool acik, string acikAdi, string kapaliAdi, Action<bool> degisti)
    {
        _acikAdi = acikAdi;
        _kapaliAdi = kapaliAdi;
        Acik = acik;
        var renk = GrafikParcalari.MarkaFircasi;
        _ok = GrafikParcalari.Ok(acik, renk);
        var icerik = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        icerik.Children.Add(new TextBlock { Text = etiket,
            Style = GrafikParcalari.Stil("BodyStrongTextBlockStyle"), Foreground = renk,
            VerticalAlignment = VerticalAlignment.Center });
        icerik.Children.Add(_ok);
        // The initial accessible name follows the starting state; later names are set by Yansit.
        Dugme = GrafikParcalari.CiplakDugme(icerik, acik ? acikAdi : kapaliAdi, () =>
        {
            // State flips first and visuals update before the callback, so degisti receives the
            // new value and sees the row already redrawn.
            Acik = !Acik;
            Yansit();
            degisti(Acik);
        });
    }

    public Button Dugme { get; }
    public bool Acik { get; private set; }

    private void Yansit()
    {
        _ok.Glyph = Acik ? "\uE70E" : "\uE70D";
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(Dugme, Acik ? _acikAdi : _kapaliAdi);
    }
}

internal sealed class EksenPaneli : Panel
{
    public double CizimYuksekligi { get; set; }

    /// <summary>
    /// Fractions of CizimYuksekligi measured from the top, matched to Children by index; a child
    /// without an entry is placed at fraction 0.
    /// </summary>
    public IReadOnlyList<double> Oranlar { get; set; } = Array.Empty<double>();

    protected override Size MeasureOverride(Size kullanilabilir)
    {
        double en = 0;
        foreach (UIElement c in Children)
        {
            // Children are measured unconstrained to get natural sizes; the panel asks for the
            // widest child's width and a fixed CizimYuksekligi whatever space is offered.
            c.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            en = Math.Max(en, c.DesiredSize.Width);
        }
        return new Size(en, CizimYuksekligi);
    }

    protected override Size ArrangeOverride(Size son)
    {
        for (var i = 0; i < Children.Count; i++)
        {
            var c = Children[i];
            var oran = i < Oranlar.Count ? Oranlar[i] : 0;
            var boy = c.DesiredSize;
            // Each label is centred on its tick and right-aligned: oran 0.5, height 200 and a 16
            // px label give y = 100 − 8 = 92, so labels at 0 or 1 extend half their height beyond
            // the panel.
            var y = Math.Round(oran * CizimYuksekligi) - boy.Height / 2;
            c.Arrange(new Rect(son.Width - boy.Width, y, boy.Width, boy.Height));
        }
        return son;
    }
}

internal sealed class DonemEtiketPaneli : Panel
{
    /// <summary>
    /// Width threshold; the comparison result is passed to EtiketAraliklari as its second argument.
    /// </summary>
    private const double GenisCizim = 400;

    /// <summary>
    /// Filled in MeasureOverride and read in ArrangeOverride.
    /// </summary>
    private IReadOnlyList<Core.Grafik.EtiketAraligi> _araliklar = Array.Empty<Core.Grafik.EtiketAraligi>();

    protected override Size MeasureOverride(Size kullanilabilir)
    {
        var adet = Children.Count;
        // Unbounded width is treated as 0, so every slot is 0 px wide and shown labels are
        // measured at the 1 px minimum.
        var en = double.IsInfinity(kullanilabilir.Width) ? 0 : kullanilabilir.Width;
        _araliklar = Core.Grafik.GrafikOlcek.EtiketAraliklari(adet, en >= GenisCizim);
        var dilimEni = en / Math.Max(1, adet);
        double yukseklik = 0;
        for (var i = 0; i < adet; i++)
        {
            var c = Children[i];
            // Sol and Sag are in slot units, and the label width is clamped between 1 and the
            // panel width: with 6 children in 600 px, Sol 0 and Sag 2 allow 200 px. Missing or
            // null entries are measured at zero and later arranged empty, hiding them.
            if (i < _araliklar.Count && _araliklar[i] is { } a)
            {
                var oge = Math.Clamp((a.Sag - a.Sol) * dilimEni, 1, Math.Max(1, en));
                c.Measure(new Size(oge, double.PositiveInfinity));
                yukseklik = Math.Max(yukseklik, c.DesiredSize.Height);
            }
            else c.Measure(new Size(0, 0));
        }
        return new Size(en, yukseklik);
    }

    protected override Size ArrangeOverride(Size son)
    {
        var adet = Children.Count;
        // Slot width comes from the arranged width, which may differ from the width used during
        // measure.
        var dilimEni = son.Width / Math.Max(1, adet);
        for (var i = 0; i < adet; i++)
        {
            var c = Children[i];
            if (i >= _araliklar.Count || _araliklar[i] is not { } a) { c.Arrange(new Rect(0, 0, 0, 0)); continue; }
            var sol = a.Sol * dilimEni;
            var sag = a.Sag * dilimEni;
            var genis = c.DesiredSize.Width;
            // Centres the label on its slot, then clamps it inside its allowed range; Math.Max
            // keeps the left bound when the label is wider than the range. With slot 100, i 0,
            // width 80, Sol 0 and Sag 1, x = 50 − 40 = 10, within [0, 20].
            var x = Math.Clamp(dilimEni * (i + 0.5) - genis / 2, sol, Math.Max(sol, sag - genis));
            c.Arrange(new Rect(Math.Round(x), 0, genis, c.DesiredSize.Height));
        }
        return son;
    }
}
