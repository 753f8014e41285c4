using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Cari raporundaki plasiyer alanı (WebAPI JSON&apos;da yalnızca plasiyer.ad).
/// </summary>
public sealed record CariRaporPlasiyerDto(
    [property: JsonPropertyName("ad")] string? Ad);
