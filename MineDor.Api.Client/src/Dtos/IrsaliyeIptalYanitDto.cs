using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// İrsaliye iptal işleminin ardından backend'den dönen cevap.
/// </summary>
public sealed record IrsaliyeIptalYanitDto(
    [property: JsonPropertyName("iptal")]
    bool Iptal = false,

    [property: JsonPropertyName("sira")]
    int Sira = 0);
