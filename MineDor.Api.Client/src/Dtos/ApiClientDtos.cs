/*
 * Immutable records that System.Text.Json maps to JSON properties named by their JsonPropertyName
 * attributes. Every positional parameter has a default, so a property absent from the JSON leaves
 * that default in place. NabizApiCokmeDto nests a list of NabizApiCokmeKaydiDto.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Timestamps stay strings rather than DateTime, so deserializing parses no dates. Counts default
/// to zero, and SonKayitlar is null rather than an empty list when absent.
/// </summary>
public sealed record NabizApiCokmeDto(
    [property: JsonPropertyName("izlemeBaslangicUtc")] string? IzlemeBaslangicUtc = null,
    [property: JsonPropertyName("surecBaslangicUtc")] string? SurecBaslangicUtc = null,
    [property: JsonPropertyName("sonCokmeUtc")] string? SonCokmeUtc = null,
    [property: JsonPropertyName("sonCokmeSebep")] string? SonCokmeSebep = null,
    [property: JsonPropertyName("son7Gun")] int Son7Gun = 0,
    [property: JsonPropertyName("son30Gun")] int Son30Gun = 0,
    [property: JsonPropertyName("sonMakineKapanmasiUtc")] string? SonMakineKapanmasiUtc = null,
    [property: JsonPropertyName("makineKapanmasi30Gun")] int MakineKapanmasi30Gun = 0,
    [property: JsonPropertyName("sonKayitlar")] List<NabizApiCokmeKaydiDto>? SonKayitlar = null,
    [property: JsonPropertyName("uyari")] string? Uyari = null);

/// <summary>
/// Tur defaults to "surec", while ZamanUtc and Sebep default to empty strings. CalismaSuresiDk is a
/// nullable int, so an absent value stays distinct from zero.
/// </summary>
public sealed record NabizApiCokmeKaydiDto(
    [property: JsonPropertyName("zamanUtc")] string ZamanUtc = "",
    [property: JsonPropertyName("zamanTahmini")] bool ZamanTahmini = false,
    [property: JsonPropertyName("tur")] string Tur = "surec",
    [property: JsonPropertyName("sebep")] string Sebep = "",
    [property: JsonPropertyName("cikisKodu")] string? CikisKodu = null,
    [property: JsonPropertyName("modul")] string? Modul = null,
    [property: JsonPropertyName("surum")] string? Surum = null,
    [property: JsonPropertyName("calismaSuresiDk")] int? CalismaSuresiDk = null,
    [property: JsonPropertyName("ayrinti")] string? Ayrinti = null);

/// <summary>
/// Kullanicilar is null rather than an empty list when the JSON omits it.
/// </summary>
public sealed record NabizCihazGrubuDto(
    [property: JsonPropertyName("grup")] string Grup = "",
    [property: JsonPropertyName("kullanicilar")] List<NabizKullaniciCihazlariDto>? Kullanicilar = null);
