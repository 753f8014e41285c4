/*
 * Sets the JSON shape of a request built from a "cariKod" code and a list of row entries, plus
 * four optional text and number-list fields.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// CariKod and Satirlar have no defaults, so every construction must supply them; with default
/// System.Text.Json options, optional fields left null still serialize as JSON null.
/// </summary>
public sealed record TeklifOlusturIstekDto(
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("satirlar")] List<TeklifOlusturSatirDto> Satirlar,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("gorunenSatirNolar")] List<int>? GorunenSatirNolar = null,
    [property: JsonPropertyName("evrakNotu")] string? EvrakNotu = null);
