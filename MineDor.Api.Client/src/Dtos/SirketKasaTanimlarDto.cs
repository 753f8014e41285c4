/*
 * Maps one JSON response holding several lists, a decimal and two strings into an immutable record
 * keyed by camelCase names.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Missing lists stay null rather than empty, so callers must check before iterating.
/// </summary>
public sealed record SirketKasaTanimlarDto(
    [property: JsonPropertyName("kategoriler")]
    List<SirketKasaKategoriDto>? Kategoriler = null,

    [property: JsonPropertyName("personelHareketTurleri")]
    List<string>? PersonelHareketTurleri = null,

    [property: JsonPropertyName("personeller")]
    List<SirketKasaPersonelKisaDto>? Personeller = null,

    [property: JsonPropertyName("guncelBakiye")]
    decimal GuncelBakiye = 0m,

    [property: JsonPropertyName("ilkTarih")]
    string? IlkTarih = null,

    [property: JsonPropertyName("sonTarih")]
    string? SonTarih = null);
