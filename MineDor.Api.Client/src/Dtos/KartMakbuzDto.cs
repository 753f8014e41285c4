/*
 * Immutable record that System.Text.Json maps to and from a JSON object, with each property's key
 * set explicitly by JsonPropertyName, carrying header fields, a list of KartMakbuzSatirDto rows
 * and three optional amounts.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Brut, Komisyon and Net are nullable, so a null JSON value reads as null rather than zero, and
/// nothing here checks or derives any of them from the others.
/// </summary>
public sealed record KartMakbuzDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("tarih")] string Tarih,
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("cariUnvan")] string CariUnvan,
    [property: JsonPropertyName("srmrkKodu")] string SrmrkKodu,
    [property: JsonPropertyName("srmrkIsim")] string SrmrkIsim,
    [property: JsonPropertyName("satirlar")] List<KartMakbuzSatirDto> Satirlar,
    [property: JsonPropertyName("brut")] double? Brut,
    [property: JsonPropertyName("komisyon")] double? Komisyon,
    [property: JsonPropertyName("net")] double? Net);
