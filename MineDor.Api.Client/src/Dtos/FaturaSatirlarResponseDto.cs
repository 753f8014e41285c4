/*
 * Response record carrying a list of FaturaSatirDto line items, nullable totals as double, and
 * optional document, party and flag fields.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// The first five parameters have no default, and the rest default to null or false. C# callers can
/// omit the trailing values, and System.Text.Json fills those defaults when their keys are absent.
/// </summary>
public sealed record FaturaSatirlarResponseDto(
    [property: JsonPropertyName("satirSayisi")]
    int? SatirSayisi,

    [property: JsonPropertyName("toplamTutar")]
    double? ToplamTutar,

    [property: JsonPropertyName("toplamKdv")]
    double? ToplamKdv,

    [property: JsonPropertyName("genelToplam")]
    double? GenelToplam,

    [property: JsonPropertyName("satirlar")]
    List<FaturaSatirDto> Satirlar,

    [property: JsonPropertyName("belgeNo")]
    string? BelgeNo = null,

    [property: JsonPropertyName("orijinalVar")]
    bool OrijinalVar = false,

    [property: JsonPropertyName("kendiPdfVar")]
    bool KendiPdfVar = false,

    [property: JsonPropertyName("cariKodu")]
    string? CariKodu = null,

    [property: JsonPropertyName("cariUnvan")]
    string? CariUnvan = null,

    [property: JsonPropertyName("srmrkKodu")]
    string? SrmrkKodu = null,

    [property: JsonPropertyName("srmrkIsim")]
    string? SrmrkIsim = null);
