/*
 * Declares immutable records that System.Text.Json reads and writes through JsonPropertyName,
 * which maps each property to its camelCase JSON field. KasaDefteriDto and KapatmaDetayDto nest
 * KapatmaOzetDto and lists of KasaHareketDto, so a single payload carries both summaries and line
 * items.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so a payload that omits a field still deserializes and that
/// property keeps its declared default. The amount fields are double.
/// </summary>
public sealed record KapatmaOzetDto(
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("kullaniciId")] int KullaniciId = 0,
    [property: JsonPropertyName("kullaniciAdi")] string? KullaniciAdi = null,
    [property: JsonPropertyName("kapatanId")] int KapatanId = 0,
    [property: JsonPropertyName("kapatanAdi")] string? KapatanAdi = null,
    [property: JsonPropertyName("kapatmaT")] string KapatmaT = "",
    [property: JsonPropertyName("nakitToplam")] double NakitToplam = 0,
    [property: JsonPropertyName("cekAdet")] int CekAdet = 0,
    [property: JsonPropertyName("cekToplam")] double CekToplam = 0,
    [property: JsonPropertyName("senetAdet")] int SenetAdet = 0,
    [property: JsonPropertyName("senetToplam")] double SenetToplam = 0,
    [property: JsonPropertyName("masrafToplam")] double MasrafToplam = 0,
    [property: JsonPropertyName("netNakit")] double NetNakit = 0,
    [property: JsonPropertyName("teslimToplam")] double TeslimToplam = 0,
    [property: JsonPropertyName("devirToplam")] double DevirToplam = 0);

/// <summary>
/// Ozet and both lists default to null rather than empty, so callers must null-check before
/// iterating.
/// </summary>
public sealed record KasaDefteriDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId = 0,
    [property: JsonPropertyName("kullaniciAdi")] string? KullaniciAdi = null,
    [property: JsonPropertyName("ozet")] KasaDurumDto? Ozet = null,
    [property: JsonPropertyName("hareketler")] List<KasaHareketDto>? Hareketler = null,
    [property: JsonPropertyName("kapatmalar")] List<KapatmaOzetDto>? Kapatmalar = null);

/// <summary>
/// Nullable in the same way as KasaDefteriDto.
/// </summary>
public sealed record KapatmaDetayDto(
    [property: JsonPropertyName("ozet")] KapatmaOzetDto? Ozet = null,
    [property: JsonPropertyName("hareketler")] List<KasaHareketDto>? Hareketler = null);

/// <summary>
/// KullaniciId has no default, so every request must supply it. It is sent as "kullaniciId".
/// </summary>
public sealed record KasaSifirlaIstekDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId);
