/*
 * Groups GecilenKartDto entries under Gun. ToplamAdet and ToplamTutar are carried as their own
 * JSON values rather than computed from Kartlar here.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Kartlar defaults to null, so a missing list differs from an empty one.
/// </summary>
public sealed record GecilenKartlarYanitDto(
    [property: JsonPropertyName("gun")] string Gun,
    [property: JsonPropertyName("toplamAdet")] int ToplamAdet,
    [property: JsonPropertyName("toplamTutar")] double ToplamTutar,
    [property: JsonPropertyName("kartlar")] List<GecilenKartDto>? Kartlar = null);
