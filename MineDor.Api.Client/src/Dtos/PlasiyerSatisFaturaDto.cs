/*
 * Maps one JSON object to an immutable record through System.Text.Json, binding each property to
 * the fixed camelCase key named in its attribute.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every field is nullable, so an absent key gives null instead of failing, and Tarih stays raw
/// text rather than a parsed date.
/// </summary>
public sealed record PlasiyerSatisFaturaDto(
    [property: JsonPropertyName("faturaGuid")] string? FaturaGuid,
    [property: JsonPropertyName("seri")] string? Seri,
    [property: JsonPropertyName("sira")] int? Sira,
    [property: JsonPropertyName("belgeNo")] string? BelgeNo,
    [property: JsonPropertyName("cariKodu")] string? CariKodu,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan,
    [property: JsonPropertyName("tarih")] string? Tarih,
    [property: JsonPropertyName("evrakTip")] int? EvrakTip,
    [property: JsonPropertyName("netTutar")] double? NetTutar);
