namespace MineDor.Desktop.Services;

/// <summary>Uygulama teması: seçim ayarlarda saklanır, değişince olay yayımlanır.</summary>
public interface IThemeService
{
    UygulamaTemasi CurrentTheme { get; }

    event EventHandler<UygulamaTemasi>? ThemeChanged;

    void SetTheme(UygulamaTemasi theme);
}
