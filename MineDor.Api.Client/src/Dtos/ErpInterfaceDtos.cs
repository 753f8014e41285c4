/*
 * Immutable records that System.Text.Json binds to and from camelCase JSON keys through their
 * JsonPropertyName attributes. StokMetadataResponseDto nests a list of StokMetadataDto items under
 * a version string.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// KdvOrani is an int, so a fractional JSON number for kdvOrani makes deserialization throw.
/// </summary>
public sealed record StokAcYanitDto(
    [property: JsonPropertyName("stokKod")] string StokKod,
    [property: JsonPropertyName("stokAdi")] string StokAdi,
    [property: JsonPropertyName("birim")] string Birim,
    [property: JsonPropertyName("kdvOrani")] int KdvOrani,
    [property: JsonPropertyName("muhGrupKodu")] string MuhGrupKodu,
    [property: JsonPropertyName("muhGrupAdi")] string MuhGrupAdi,
    [property: JsonPropertyName("uyarilar")] List<string> Uyarilar);

public sealed record StokMetadataResponseDto(
    [property: JsonPropertyName("version")] string Version,
    [property: JsonPropertyName("items")] List<StokMetadataDto> Items);

public sealed record StokMetadataDto(
    [property: JsonPropertyName("kod")] string Kod,
    [property: JsonPropertyName("isim")] string Isim,
    [property: JsonPropertyName("birim")] string Birim);

/// <summary>
/// Miktar is nullable, so a JSON null or a missing miktar key gives null instead of 0.
/// </summary>
public sealed record StokMiktarDto(
    [property: JsonPropertyName("kod")] string Kod,
    [property: JsonPropertyName("miktar")] double? Miktar);
