using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// KDV indirimi istegi: faturayi seri ve sira ile belirtir.
/// </summary>
public sealed record KdvIndirimiIstekDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int    Sira
);
