/*
 * Maps the app theme choice to a WinUI element theme: light for Acik, dark for Koyu and
 * NordikAurora, and the system default for any other value.
 */
using Microsoft.UI.Xaml;

namespace MineDor.Desktop.Services;

/// <summary>Tema seçimi ↔ WinUI <see cref="ElementTheme"/> eşlemesi — tek uğrak.</summary>
public static class UygulamaTemasiUzantilari
{
    public static ElementTheme ElemanTemasi(this UygulamaTemasi tema) => tema switch
    {
        UygulamaTemasi.Acik => ElementTheme.Light,
        UygulamaTemasi.Koyu or UygulamaTemasi.NordikAurora => ElementTheme.Dark,
        _ => ElementTheme.Default,
    };
}
