/*
 * A small pill badge whose text and tinted background share one brush: the explicit Renk, or else
 * a brush chosen from Anlam. The constructor and every property change run the same refresh. As a
 * result, the text, foreground and background reflect the current values of all three properties
 * together.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Renkli gösterge: zemini aynı rengin yüzde 14'üne tonlanmış hap.
/// </summary>
public sealed class Rozet : UserControl
{
    public static readonly DependencyProperty MetinProperty =
        DependencyProperty.Register(nameof(Metin), typeof(string), typeof(Rozet),
            new PropertyMetadata(string.Empty, (d, _) => ((Rozet)d).Yansit()));

    public static readonly DependencyProperty RenkProperty =
        DependencyProperty.Register(nameof(Renk), typeof(Brush), typeof(Rozet),
            new PropertyMetadata(null, (d, _) => ((Rozet)d).Yansit()));

    public static readonly DependencyProperty AnlamProperty =
        DependencyProperty.Register(nameof(Anlam), typeof(RozetAnlami), typeof(Rozet),
            new PropertyMetadata(RozetAnlami.Notr, (d, _) => ((Rozet)d).Yansit()));

    private readonly TextBlock _metin = new() { FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.NoWrap };
    /// <summary>
    /// A rounded Border that holds the text; only its background carries the tint.
    /// </summary>
    private readonly Border _kap = new() { CornerRadius = new CornerRadius(4), Padding = new Thickness(6, 2, 6, 2) };

    public Rozet() {
        IsTabStop = false;
        _metin.Style = GrafikParcalari.Stil("CaptionTextBlockStyle");
        _kap.Child = _metin;
        Content = _kap;
        // Left alignment keeps the badge sized to its text instead of stretching across a wider
        // parent.
        HorizontalAlignment = HorizontalAlignment.Left;
        Yansit();
    }

    public string? Metin
    {
        get => (string?)GetValue(MetinProperty);
        set => SetValue(MetinProperty, value);
    }

    public Brush? Renk
    {
        get => (Brush?)GetValue(RenkProperty);
        set => SetValue(RenkProperty, value);
    }

    /// <summary>Renk verilmediğinde kullanılan anlam rengi: bilgi mavi, uyarı amber.</summary>
    public RozetAnlami Anlam
    {
        get => (RozetAnlami)GetValue(AnlamProperty);
        set => SetValue(AnlamProperty, value);
    }

    private void Yansit() {
        // Without a colour the badge takes its meaning's colour, and with no meaning the secondary
        // text tone, for both text and tint.
        Brush renk = Renk ?? Anlam switch
        {
            RozetAnlami.Bilgi => GrafikRenkleri.Seri(3),
            RozetAnlami.Uyari => GrafikRenkleri.Seri(2),
            _ => TemaFircalari.YaziIkincil,
        };
        _metin.Text = Metin ?? string.Empty;
        _metin.Foreground = renk;
        // Alfali with 0.14 derives the background from the same brush as the text, so the pill's
        // wash and its text always share one colour source.
        _kap.Background = GrafikParcalari.Alfali(renk, 0.14);
    }
}
