/*
 * Maps each sortable column value to its Turkish display label, and falls back to the enum
 * member's own name for any value not listed.
 */
using MineDor.Core.Models;
namespace MineDor.Desktop.ViewModels;
/// <summary>Sıralanabilir kolon için görünen ad.</summary>
public static class CariSiraKolonExtensions
{
    public static string Label(this CariSiraKolon v) => v switch
    {
        CariSiraKolon.Kod => "Kod",
        CariSiraKolon.Isim => "İsim",
        CariSiraKolon.Baglanti => "Bağlantı",
        CariSiraKolon.Tutar => "Tutar",
        _ => v.ToString(),
    };
}
