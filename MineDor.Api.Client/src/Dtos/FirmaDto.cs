using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// API'de GET /firmalar endpoint'inden donen firma ogesi.
/// </summary>
public sealed record FirmaDto(
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("unvan")] string Unvan,
    [property: JsonPropertyName("plasiyerAdi")] string PlasiyerAdi,
    [property: JsonPropertyName("bakiye")] double? Bakiye);
