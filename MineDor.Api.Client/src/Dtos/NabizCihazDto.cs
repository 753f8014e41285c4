/*
 * Immutable record mapping a token entry's camelCase JSON fields onto positional properties
 * through System.Text.Json attributes.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// SonGuncellemeUtc stays a raw string rather than a DateTime, and AppSurum defaults to null when
/// omitted.
/// </summary>
public sealed record NabizCihazDto(
    [property: JsonPropertyName("tokenId")]          int TokenId,
    [property: JsonPropertyName("platform")]         string Platform,
    [property: JsonPropertyName("cihazAdi")]         string? CihazAdi,
    [property: JsonPropertyName("osSurum")]          string? OsSurum,
    [property: JsonPropertyName("sonGuncellemeUtc")] string SonGuncellemeUtc,
    [property: JsonPropertyName("appSurum")]         string? AppSurum = null);
