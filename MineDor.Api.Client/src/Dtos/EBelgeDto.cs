using System;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// e-Belgenin özeti.
/// </summary>
public sealed record EBelgeDto(
    [property: JsonPropertyName("uuid")] string Uuid,
    [property: JsonPropertyName("belgeNo")] string? BelgeNo = null,
    [property: JsonPropertyName("seri")] string? Seri = null,
    [property: JsonPropertyName("sira")] int Sira = 0,
    [property: JsonPropertyName("tarih")] DateTime? Tarih = null,
    [property: JsonPropertyName("cariKod")] string? CariKod = null,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan = null,
    [property: JsonPropertyName("tutar")] decimal Tutar = 0m,
    [property: JsonPropertyName("yon")] string Yon = "SATIS",
    [property: JsonPropertyName("belgeTuru")] string BelgeTuru = "EFATURA");
