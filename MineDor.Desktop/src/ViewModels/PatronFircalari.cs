/*
 * Maps the Patron screens' emphasis and series values onto shared brushes. The role brushes pass
 * through to TemaFircalari, and the fixed solid brushes are built once and reused by every caller.
 * Each mapping method sends any value it does not list to a neutral brush, so a new enum member
 * still gets drawn.
 */
using MineDor.Core.Models;
using MineDor.Core.Patron;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace MineDor.Desktop.ViewModels;

public static class PatronFircalari
{
    /// <summary>
    /// Alpha is the last parameter and defaults to 255, so callers pass only RGB for a fully opaque
    /// brush.
    /// </summary>
    private static SolidColorBrush F(byte r, byte g, byte b, byte a = 255)
        => new(Color.FromArgb(a, r, g, b));

    /// <summary>
    /// These are expression-bodied, so they re-read TemaFircalari on every access instead of
    /// capturing a brush once.
    /// </summary>
    public static Brush Birincil => TemaFircalari.YaziBirincil;
    public static Brush Ikincil => TemaFircalari.YaziIkincil;
    public static Brush Marka => Yesil;
    public static Brush Notr => TemaFircalari.YaziPasif;
    public static Brush Yuzey => TemaFircalari.KartZemin;

    /// <summary>
    /// Getter-only properties with initializers run once when the type initializes, so every
    /// binding shares the same brush instance.
    /// </summary>
    public static SolidColorBrush Yesil { get; } = F(31, 157, 58);
    public static SolidColorBrush Kirmizi { get; } = F(239, 68, 68);
    public static SolidColorBrush Amber { get; } = F(245, 158, 11);
    /// <summary>
    /// Each background brush reuses the RGB of its text brush with alpha 38 (about 15% of 255), so
    /// it shows as a light tint behind that text.
    /// </summary>
    public static SolidColorBrush HataZemin { get; } = F(239, 68, 68, 38);
    public static SolidColorBrush YesilZemin { get; } = F(31, 157, 58, 38);
    public static SolidColorBrush AmberZemin { get; } = F(245, 158, 11, 38);
    public static SolidColorBrush NotrZemin { get; } = F(100, 116, 139, 38);

    /// <summary>
    /// Neutral or unknown emphasis falls back to the primary text brush.
    /// </summary>
    public static Brush Vurgu(PatronVurgu vurgu) => vurgu switch
    {
        PatronVurgu.Olumlu => Yesil,
        PatronVurgu.Olumsuz => Kirmizi,
        PatronVurgu.Uyari => Amber,
        _ => Birincil,
    };

    /// <summary>(Yazı, zemin) çifti; küçük rozetlerde düz metin yerine kullanılır.</summary>
    public static (Brush Yazi, Brush Zemin) Rozet(PatronVurgu vurgu) => vurgu switch
    {
        PatronVurgu.Olumlu => (Yesil, YesilZemin),
        PatronVurgu.Olumsuz => (Kirmizi, HataZemin),
        PatronVurgu.Uyari => (Amber, AmberZemin),
        _ => (Ikincil, NotrZemin),
    };

    /// <summary>
    /// Series colours have their own enum, and the Marka case resolves through the Marka role
    /// brush.
    /// </summary>
    public static Brush Seri(SeriRengi renk) => renk switch
    {
        SeriRengi.Olumlu => Yesil,
        SeriRengi.Olumsuz => Kirmizi,
        SeriRengi.Marka => Marka,
        _ => Notr,
    };
}
