/*
 * Declares immutable records that carry company cash-box data between JSON and C#: per-category
 * totals, the latest count and one page of movements. Each attribute maps a camelCase JSON key to
 * a property, and every parameter has a default, so a missing key yields zero, an empty string or
 * null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// SirketKasa ozet/sayim/hareket DTO'lari. Public API stub'i.
/// </summary>

public sealed record SirketKasaOzetKategoriDto(
    [property: JsonPropertyName("kategoriId")] int? KategoriId = null,
    [property: JsonPropertyName("kategoriAd")] string? KategoriAd = null,
    [property: JsonPropertyName("giren")] decimal Giren = 0m,
    [property: JsonPropertyName("cikan")] decimal Cikan = 0m,
    [property: JsonPropertyName("adet")] int Adet = 0);

/// <summary>
/// Tarih stays the string as received and is not parsed into a date.
/// </summary>
public sealed record SirketKasaSonSayimDto(
    [property: JsonPropertyName("id")] long Id = 0L,
    [property: JsonPropertyName("tarih")] string Tarih = "",
    [property: JsonPropertyName("sayilan")] decimal Sayilan = 0m,
    [property: JsonPropertyName("defterBakiye")] decimal DefterBakiye = 0m,
    [property: JsonPropertyName("fark")] decimal Fark = 0m);

/// <summary>
/// Opening and closing balances are nullable, so their absence stays distinguishable from zero,
/// unlike GuncelBakiye. Satirlar is null when absent, not an empty list.
/// </summary>
public sealed record SirketKasaHareketSayfaDto(
    [property: JsonPropertyName("toplamKayit")] int ToplamKayit = 0,
    [property: JsonPropertyName("sayfa")] int Sayfa = 1,
    [property: JsonPropertyName("limit")] int Limit = 50,
    [property: JsonPropertyName("toplamSayfa")] int ToplamSayfa = 1,
    [property: JsonPropertyName("donemGiren")] decimal DonemGiren = 0m,
    [property: JsonPropertyName("donemCikan")] decimal DonemCikan = 0m,
    [property: JsonPropertyName("acilisBakiye")] decimal? AcilisBakiye = null,
    [property: JsonPropertyName("kapanisBakiye")] decimal? KapanisBakiye = null,
    [property: JsonPropertyName("guncelBakiye")] decimal GuncelBakiye = 0m,
    [property: JsonPropertyName("satirlar")] List<SirketKasaHareketDto>? Satirlar = null);
