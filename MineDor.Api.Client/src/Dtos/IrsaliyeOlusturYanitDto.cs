using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// İrsaliye oluşturma sonucu dönen DTO.
/// </summary>
public sealed record IrsaliyeOlusturYanitDto(
    [property: JsonPropertyName("id")]
    long Id = 0,

    [property: JsonPropertyName("seri")]
    string? Seri = null,

    [property: JsonPropertyName("sira")]
    int Sira = 0,

    [property: JsonPropertyName("satirSayisi")]
    int SatirSayisi = 0,

    [property: JsonPropertyName("genelToplam")]
    double GenelToplam = 0);
