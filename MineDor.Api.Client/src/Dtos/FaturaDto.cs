/*
 * Maps the camelCase JSON of an invoice summary onto an immutable record through System.Text.Json;
 * every member is nullable, so a missing field arrives as null rather than as zero or an error.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Tarih stays an unparsed string, and the amounts are doubles, so totals carry binary
/// floating-point rounding.
/// </summary>
public sealed record FaturaDto(
    [property: JsonPropertyName("faturaGuid")] string? FaturaGuid,
    [property: JsonPropertyName("ettn")] string? Ettn,
    [property: JsonPropertyName("seri")] string? Seri,
    [property: JsonPropertyName("sira")] int? Sira,
    [property: JsonPropertyName("tarih")] string? Tarih,
    [property: JsonPropertyName("evrakTip")] int? EvrakTip,
    [property: JsonPropertyName("evrakTipAdi")] string? EvrakTipAdi,
    [property: JsonPropertyName("belgeNo")] string? BelgeNo,
    [property: JsonPropertyName("aciklama")] string? Aciklama,
    [property: JsonPropertyName("toplamTutar")] double? ToplamTutar,
    [property: JsonPropertyName("iskontoTutar")] double? IskontoTutar,
    [property: JsonPropertyName("kdvTutar")] double? KdvTutar,
    [property: JsonPropertyName("genelToplam")] double? GenelToplam,
    [property: JsonPropertyName("satirSayisi")] int? SatirSayisi);
