/*
 * Holds one balance row read from JSON under camelCase names; the amounts may be null, and
 * Hareketsiz defaults to false.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record SorumlulukMerkeziDto(
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu,
    [property: JsonPropertyName("borc")] double? Borc,
    [property: JsonPropertyName("alacak")] double? Alacak,
    [property: JsonPropertyName("bakiye")] double? Bakiye,
    [property: JsonPropertyName("hareketsiz")] bool Hareketsiz = false
);
