/*
 * Immutable record binding Platform, an integer Cagri, a raw-string SonKullanimUtc, a nullable
 * AppSurum and a boolean CihazKaydiVar to camelCase JSON names.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Instances appear in the Platformlar list of NabizKullaniciCihazlariDto.
/// </summary>
public sealed record NabizPlatformKullanimDto(
    [property: JsonPropertyName("platform")]       string Platform,
    [property: JsonPropertyName("cagri")]          int Cagri,
    [property: JsonPropertyName("sonKullanimUtc")] string SonKullanimUtc,
    [property: JsonPropertyName("appSurum")]       string? AppSurum,
    [property: JsonPropertyName("cihazKaydiVar")]  bool CihazKaydiVar);
