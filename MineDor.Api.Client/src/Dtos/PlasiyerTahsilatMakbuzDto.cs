/*
 * Defines an immutable record that System.Text.Json maps to camelCase keys through
 * JsonPropertyName. Every member is nullable, so absent keys leave null.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Tutar is a double, so amounts carry binary rounding, and Tarih stays an unparsed string.
/// </summary>
public sealed record PlasiyerTahsilatMakbuzDto(
    [property: JsonPropertyName("cariKodu")] string? CariKodu,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan,
    [property: JsonPropertyName("evrakTip")] int? EvrakTip,
    [property: JsonPropertyName("seri")] string? Seri,
    [property: JsonPropertyName("sira")] int? Sira,
    [property: JsonPropertyName("belgeNo")] string? BelgeNo,
    [property: JsonPropertyName("aciklama")] string? Aciklama,
    [property: JsonPropertyName("tarih")] string? Tarih,
    [property: JsonPropertyName("cinsi")] int? Cinsi,
    [property: JsonPropertyName("tutar")] double? Tutar,
    [property: JsonPropertyName("pdfDesteklenir")] bool? PdfDesteklenir);
