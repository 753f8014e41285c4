/*
 * Holds the app's theme choice. The choice is read once from the settings store in the
 * constructor. Each real change is written back and announced through ThemeChanged.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.Services;

public sealed class ThemeService : IThemeService
{
    private const string ThemeKey = "AppTheme";

    private readonly ISettingsStore _settings;

    public UygulamaTemasi CurrentTheme { get; private set; }

    public event EventHandler<UygulamaTemasi>? ThemeChanged;

    public ThemeService(ISettingsStore settings)
    {
        _settings = settings;
        // A missing or unknown stored value falls back to Sistem. The English names Light and Dark
        // are also accepted for Acik and Koyu.
        CurrentTheme = Parse(_settings.Get(ThemeKey));
    }

    public void SetTheme(UygulamaTemasi theme)
    {
        // When the theme is unchanged, nothing is written and no event is raised.
        if (CurrentTheme == theme)
        {
            return;
        }

        CurrentTheme = theme;
        // The theme is stored as its enum name, which Parse maps back to the same value for all
        // five members it knows. Sistem gets there through the default branch.
        _settings.Set(ThemeKey, theme.ToString());
        ThemeChanged?.Invoke(this, theme);
    }

    private static UygulamaTemasi Parse(string? value)
        => value switch
        {
            "Acik" or "Light" => UygulamaTemasi.Acik,
            "Koyu" or "Dark" => UygulamaTemasi.Koyu,
            "Gri" => UygulamaTemasi.Gri,
            "NordikAurora" => UygulamaTemasi.NordikAurora,
            _ => UygulamaTemasi.Sistem,
        };
}
