using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// KDV takip tek-ay DTO — MineDor.Core.Models.KdvTakipAy ile paralel.
/// </summary>
public sealed record KdvTakipAyDto(
    [property: JsonPropertyName("yil")] int Yil,
    [property: JsonPropertyName("ay")] int Ay,
    [property: JsonPropertyName("hesaplanan")] decimal? Hesaplanan,
    [property: JsonPropertyName("indirilecek")] decimal? Indirilecek,
    [property: JsonPropertyName("oncekiDevreden")] decimal? OncekiDevreden,
    [property: JsonPropertyName("sonuc")] decimal? Sonuc,
    [property: JsonPropertyName("odenecek")] decimal? Odenecek,
    [property: JsonPropertyName("devreden")] decimal? Devreden,
    [property: JsonPropertyName("sorumluKdv")] decimal? SorumluKdv,
    [property: JsonPropertyName("tahakkukVar")] bool TahakkukVar,
    [property: JsonPropertyName("tahakkukOdenecek")] decimal? TahakkukOdenecek,
    [property: JsonPropertyName("tahakkukDevreden")] decimal? TahakkukDevreden,
    [property: JsonPropertyName("tahakkukFarki")] decimal? TahakkukFarki,
    [property: JsonPropertyName("durum")] string? Durum,
    [property: JsonPropertyName("sonOdemeTarihi")] DateTime SonOdemeTarihi);

/// <summary>
/// KDV takip ozeti: BeyanDonemi, CariAy ve KalanGun.
/// </summary>
public sealed record KdvTakipOzetDto(
    [property: JsonPropertyName("beyanDonemi")] KdvTakipAyDto? BeyanDonemi,
    [property: JsonPropertyName("cariAy")] KdvTakipAyDto? CariAy,
    [property: JsonPropertyName("kalanGun")] int KalanGun);

/// <summary>
/// Yil bazinda aylar + ozet + odenmemis tahakkuk toplami.
/// </summary>
public sealed record KdvTakipDto(
    [property: JsonPropertyName("yil")] int Yil,
    [property: JsonPropertyName("aylar")] List<KdvTakipAyDto>? Aylar,
    [property: JsonPropertyName("ozet")] KdvTakipOzetDto? Ozet,
    [property: JsonPropertyName("odenmemisTahakkuk")] decimal? OdenmemisTahakkuk);
