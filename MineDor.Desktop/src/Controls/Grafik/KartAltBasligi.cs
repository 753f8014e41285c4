/*
 * A card sub-heading control that places a strong body text and, when one is given, a
 * caption-styled suffix in a secondary tone side by side in a horizontal stack. Both dependency
 * properties send every change to the same refresh method, which rewrites both text blocks from
 * the current values. The constructor also calls it once, so the defaults are shown before any
 * property is set.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;

namespace MineDor.Desktop.Controls.Grafik;

/// <summary>
/// Karttaki tablo altı başlık: BodyStrongTextBlockStyle ile metin ve
/// isteğe bağlı ikincil tonda bir ek.
/// </summary>
public sealed class KartAltBasligi : UserControl
{
    public static readonly DependencyProperty MetinProperty =
        DependencyProperty.Register(nameof(Metin), typeof(string), typeof(KartAltBasligi),
            new PropertyMetadata(string.Empty, (d, _) => ((KartAltBasligi)d).Yansit()));

    public static readonly DependencyProperty EkProperty =
        DependencyProperty.Register(nameof(Ek), typeof(string), typeof(KartAltBasligi),
            new PropertyMetadata(null, (d, _) => ((KartAltBasligi)d).Yansit()));

    private readonly TextBlock _metin = new() { TextWrapping = TextWrapping.Wrap };
    private readonly TextBlock _ek = new()
    {
        VerticalAlignment = VerticalAlignment.Bottom,
        Margin = new Thickness(4, 0, 0, 0)
    };

    public KartAltBasligi() {
        IsTabStop = false;
        _metin.Style = GrafikParcalari.Stil("BodyStrongTextBlockStyle");
        _metin.Foreground = TemaFircalari.YaziBirincil;
        _ek.Style = GrafikParcalari.Stil("CaptionTextBlockStyle");
        _ek.Foreground = TemaFircalari.YaziIkincil;
        // Marks only the main text as a level-4 heading for UI Automation, so screen readers can
        // move to it as a heading; the suffix gets no heading level.
        AutomationProperties.SetHeadingLevel(_metin, AutomationHeadingLevel.Level4);

        var kok = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(0, 12, 0, 2)
        };
        kok.Children.Add(_metin);
        kok.Children.Add(_ek);

        Content = kok;
        Yansit();
    }

    public string? Metin
    {
        get => (string?)GetValue(MetinProperty);
        set => SetValue(MetinProperty, value);
    }

    public string? Ek
    {
        get => (string?)GetValue(EkProperty);
        set => SetValue(EkProperty, value);
    }

    private void Yansit() {
        _metin.Text = Metin ?? string.Empty;
        // A null, empty or whitespace suffix is collapsed instead of showing a lone separator;
        // otherwise a middle dot is prefixed, so Ek = "net" displays as "· net".
        _ek.Text = string.IsNullOrWhiteSpace(Ek) ? string.Empty : "· " + Ek;
        _ek.Visibility = string.IsNullOrWhiteSpace(Ek) ? Visibility.Collapsed : Visibility.Visible;
    }
}
