/*
 * Holds a cari's contact fields as they arrive in JSON, and builds two address texts from the
 * trimmed address, district and province that differ only in their separator.
 */
using System.Linq;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// WebAPI CariIletisim alanları: Kod, Unvan, Adres, Ilce, Il, Telefon.
/// </summary>
public sealed record CariIletisimDto
{
    [JsonPropertyName("kod")]
    public string? Kod { get; init; }

    [JsonPropertyName("unvan")]
    public string? Unvan { get; init; }

    [JsonPropertyName("adres")]
    public string? Adres { get; init; }

    [JsonPropertyName("ilce")]
    public string? Ilce { get; init; }

    [JsonPropertyName("il")]
    public string? Il { get; init; }

    [JsonPropertyName("telefon")]
    public string? Telefon { get; init; }

    /// <summary>Adres, İlçe ve İl alanlarından • ile tek satır.</summary>
    public string? AdresSatiri => AdresBirlestir(Adres, Ilce, Il, "  •  ");

    /// <summary>Adres, İlçe ve İl alanlarından satır sonlarıyla çok satırlı metin.</summary>
    public string? AdresMetni => AdresBirlestir(Adres, Ilce, Il, "\n");

    /// <summary>
    /// Blank parts are dropped and the others trimmed. District and province join with " / ", then
    /// the address and that pair join with the separator. Example: adres " Cad. 5 ", ilce "", il
    /// "Ankara" with "\n" gives "Cad. 5\nAnkara".
    /// </summary>
    private static string? AdresBirlestir(string? adres, string? ilce, string? il, string ayrac)
    {
        var a = string.IsNullOrWhiteSpace(adres) ? null : adres.Trim();
        var b = string.IsNullOrWhiteSpace(ilce) ? null : ilce.Trim();
        var c = string.IsNullOrWhiteSpace(il) ? null : il.Trim();

        var ilceIl = string.Join(" / ", new[] { b, c }.Where(s => !string.IsNullOrEmpty(s)));
        var satirlar = new[] { a, string.IsNullOrEmpty(ilceIl) ? null : ilceIl }
            .Where(s => !string.IsNullOrEmpty(s));

        var sonuc = string.Join(ayrac, satirlar);
        // When all three inputs are blank the result is null, not an empty string.
        return string.IsNullOrEmpty(sonuc) ? null : sonuc;
    }
}
