/*
 * Builds and caches the brushes for the selected theme. Uygula records the theme and drops the
 * cache. The next Kendi call rebuilds it, either through a named property or directly: Palet picks
 * a light or dark base palette and applies per-theme overrides, then FircalariKur turns each color
 * into a brush. Each named property passes its own name as the key, so a property name must match
 * a palette key exactly.
 */
using MineDor.Desktop.Services;
using Windows.UI;

namespace MineDor.Desktop;

/// <summary>
/// Seçili uygulama temasının kendi fırçaları: metin, kart, kenar ve rozet/diyalog renkleri.
/// Kod içinde kurulan öğeler renklerini buradan alır; ana pencere tema değişince
/// <see cref="Uygula"/> çağırır. Sistem teması Windows'un açık/koyu ayarını izler.
/// </summary>
public static class TemaFircalari
{
    /// <summary>
    /// Brush cache keyed by palette name; null means the next read rebuilds it. Brushes handed out
    /// before a rebuild are separate objects and keep their old colors, so elements must read the
    /// brushes again after a theme change.
    /// </summary>
    private static Dictionary<string, Brush>? _fircalar;

    /// <summary>Seçili temanın WinUI karşılığı; diyaloglar bununla açılır.</summary>
    public static ElementTheme SeciliElemanTemasi { get; private set; } = ElementTheme.Default;

    /// <summary>
    /// Starts as Sistem, so reads made before any Uygula call follow the application's light or
    /// dark theme.
    /// </summary>
    private static UygulamaTemasi _tema = UygulamaTemasi.Sistem;

    /// <summary>
    /// The null-forgiving operator only hides a null: if this name is missing from the palette,
    /// callers receive null.
    /// </summary>
    public static Brush YaziBirincil => Kendi(nameof(YaziBirincil))!;
    public static Brush YaziIkincil => Kendi(nameof(YaziIkincil))!;
    public static Brush YaziPasif => Kendi(nameof(YaziPasif))!;
    public static Brush KartZemin => Kendi(nameof(KartZemin))!;
    public static Brush KartZeminIkincil => Kendi(nameof(KartZeminIkincil))!;
    public static Brush KartKenar => Kendi(nameof(KartKenar))!;
    public static Brush DenetimKenar => Kendi(nameof(DenetimKenar))!;
    public static Brush GirdiKenar => Kendi(nameof(GirdiKenar))!;
    public static Brush IncelikliZemin => Kendi(nameof(IncelikliZemin))!;

    /// <summary>Temayı seçer; sonraki fırça okumaları yeni temanın renklerini verir.</summary>
    public static void Uygula(UygulamaTemasi tema)
    {
        _tema = tema;
        SeciliElemanTemasi = tema.ElemanTemasi();
        // The cache is cleared rather than rebuilt here, so brush creation waits for the first
        // read, which uses the _tema set above.
        _fircalar = null;
    }

    /// <summary>
    /// Temanın anahtarla adlandırılmış fırçası (ör. "RozetMaviYazi", "DiyalogOnayArka");
    /// tanımsız anahtar için null.
    /// </summary>
    public static Brush? Kendi(string anahtar)
    {
        // Builds every brush at once only when the cache is null. For example, after Uygula(Koyu),
        // the first read of KartZemin builds the whole dark palette and later reads reuse it.
        var fircalar = _fircalar ??= FircalariKur(Palet(_tema));
        // An unknown or misspelled key gives null instead of throwing.
        return fircalar.TryGetValue(anahtar, out var firca) ? firca : null;
    }

    private static Dictionary<string, Brush> FircalariKur(Dictionary<string, Color> palet)
    {
        // The comparer is ordinal, so keys are case-sensitive and "kartzemin" does not find
        // "KartZemin".
        var sonuc = new Dictionary<string, Brush>(palet.Count, StringComparer.Ordinal);
        foreach (var (anahtar, renk) in palet) sonuc[anahtar] = new SolidColorBrush(renk);
        return sonuc;
    }

    /// <summary>
    /// AcikTemel and KoyuTemel return a new dictionary on every call, so the overrides below never
    /// change a shared palette.
    /// </summary>
    private static Dictionary<string, Color> Palet(UygulamaTemasi tema)
    {
        // The system theme resolves to light or dark from the application's theme, which follows
        // the Windows setting because the app does not force one.
        var koyu = tema switch
        {
            UygulamaTemasi.Koyu or UygulamaTemasi.NordikAurora => true,
            UygulamaTemasi.Acik or UygulamaTemasi.Gri => false,
            _ => Application.Current?.RequestedTheme == ApplicationTheme.Dark,
        };

        // Gri builds on the light base and NordikAurora on the dark base. Overrides replace only
        // the keys they list, and every other key comes from the base.
        var p = koyu ? KoyuTemel() : AcikTemel();
        if (tema == UygulamaTemasi.Gri)
        {
            // Gri changes only card and background surfaces; text, border, badge and dialog colors
            // stay as in the light base.
            p["KartZemin"] = Renk(0xF4, 0xF4, 0xF5);
            p["KartZeminIkincil"] = Renk(0xE4, 0xE4, 0xE7);
            p["KartKenar"] = Renk(0xD4, 0xD4, 0xD8);
            p["IncelikliZemin"] = Renk(0xE4, 0xE4, 0xE7);
        }
        else if (tema == UygulamaTemasi.NordikAurora)
        {
            // NordikAurora replaces all nine text, card and border keys but keeps the dark base's
            // badge and dialog colors.
            p["YaziBirincil"] = Renk(0xEC, 0xEF, 0xF4);
            p["YaziIkincil"] = Renk(0xD8, 0xDE, 0xE9);
            p["YaziPasif"] = Renk(0x7B, 0x88, 0xA1);
            p["KartZemin"] = Renk(0x3B, 0x42, 0x52);
            p["KartZeminIkincil"] = Renk(0x2E, 0x34, 0x40);
            p["KartKenar"] = Renk(0x4C, 0x56, 0x6A);
            p["DenetimKenar"] = Renk(0x4C, 0x56, 0x6A);
            p["GirdiKenar"] = Renk(0x4C, 0x56, 0x6A);
            p["IncelikliZemin"] = Renk(0x43, 0x4C, 0x5E);
        }
        return p;
    }

    /// <summary>
    /// Every key read through a named property must exist both here and in KoyuTemel.
    /// </summary>
    private static Dictionary<string, Color> AcikTemel() => new(StringComparer.Ordinal)
    {
        ["YaziBirincil"] = Renk(0x1F, 0x29, 0x37),
        ["YaziIkincil"] = Renk(0x6B, 0x72, 0x80),
        ["YaziPasif"] = Renk(0x9C, 0xA3, 0xAF),
        ["KartZemin"] = Renk(0xFF, 0xFF, 0xFF),
        ["KartZeminIkincil"] = Renk(0xF9, 0xFA, 0xFB),
        ["KartKenar"] = Renk(0xE5, 0xE7, 0xEB),
        ["DenetimKenar"] = Renk(0xD1, 0xD5, 0xDB),
        ["GirdiKenar"] = Renk(0xD1, 0xD5, 0xDB),
        ["IncelikliZemin"] = Renk(0xF3, 0xF4, 0xF6),

        ["RozetMaviYazi"] = Renk(0x1D, 0x4E, 0xD8),
        ["RozetMaviArka"] = Renk(0xDB, 0xEA, 0xFE),
        ["RozetAmberYazi"] = Renk(0xB4, 0x53, 0x09),
        ["RozetAmberArka"] = Renk(0xFE, 0xF3, 0xC7),
        ["RozetYesilYazi"] = Renk(0x15, 0x80, 0x3D),
        ["RozetYesilArka"] = Renk(0xDC, 0xFC, 0xE7),
        ["RozetKirmiziYazi"] = Renk(0xB9, 0x1C, 0x1C),
        ["RozetKirmiziArka"] = Renk(0xFE, 0xE2, 0xE2),
        ["RozetGriYazi"] = Renk(0x4B, 0x55, 0x63),
        ["RozetGriArka"] = Renk(0xF3, 0xF4, 0xF6),

        ["DiyalogOnayYazi"] = Renk(0xFF, 0xFF, 0xFF),
        ["DiyalogOnayArka"] = Renk(0x1F, 0x9D, 0x3A),
        ["DiyalogYikiciYazi"] = Renk(0xFF, 0xFF, 0xFF),
        ["DiyalogYikiciArka"] = Renk(0xEF, 0x44, 0x44),
        ["DiyalogVazgecYazi"] = Renk(0xB9, 0x1C, 0x1C),
    };

    /// <summary>
    /// The badge backgrounds pass alpha 0x40, which is 64 out of 255 or about 25% opacity, so they
    /// tint the surface beneath them.
    /// </summary>
    private static Dictionary<string, Color> KoyuTemel() => new(StringComparer.Ordinal)
    {
        ["YaziBirincil"] = Renk(0xF3, 0xF4, 0xF6),
        ["YaziIkincil"] = Renk(0x9C, 0xA3, 0xAF),
        ["YaziPasif"] = Renk(0x6B, 0x72, 0x80),
        ["KartZemin"] = Renk(0x1F, 0x29, 0x37),
        ["KartZeminIkincil"] = Renk(0x11, 0x18, 0x27),
        ["KartKenar"] = Renk(0x37, 0x41, 0x51),
        ["DenetimKenar"] = Renk(0x4B, 0x55, 0x63),
        ["GirdiKenar"] = Renk(0x4B, 0x55, 0x63),
        ["IncelikliZemin"] = Renk(0x27, 0x30, 0x3D),

        ["RozetMaviYazi"] = Renk(0x93, 0xC5, 0xFD),
        ["RozetMaviArka"] = Renk(0x25, 0x63, 0xEB, 0x40),
        ["RozetAmberYazi"] = Renk(0xFC, 0xD3, 0x4D),
        ["RozetAmberArka"] = Renk(0xF5, 0x9E, 0x0B, 0x40),
        ["RozetYesilYazi"] = Renk(0x86, 0xEF, 0xAC),
        ["RozetYesilArka"] = Renk(0x1F, 0x9D, 0x3A, 0x40),
        ["RozetKirmiziYazi"] = Renk(0xFC, 0xA5, 0xA5),
        ["RozetKirmiziArka"] = Renk(0xEF, 0x44, 0x44, 0x40),
        ["RozetGriYazi"] = Renk(0xD1, 0xD5, 0xDB),
        ["RozetGriArka"] = Renk(0x6B, 0x72, 0x80, 0x40),

        ["DiyalogOnayYazi"] = Renk(0xFF, 0xFF, 0xFF),
        ["DiyalogOnayArka"] = Renk(0x1F, 0x9D, 0x3A),
        ["DiyalogYikiciYazi"] = Renk(0xFF, 0xFF, 0xFF),
        ["DiyalogYikiciArka"] = Renk(0xDC, 0x26, 0x26),
        ["DiyalogVazgecYazi"] = Renk(0xFC, 0xA5, 0xA5),
    };

    /// <summary>
    /// Takes red, green and blue first and reorders them for FromArgb. Alpha defaults to 255, which
    /// is fully opaque.
    /// </summary>
    private static Color Renk(byte r, byte g, byte b, byte a = 255) => Color.FromArgb(a, r, g, b);
}
