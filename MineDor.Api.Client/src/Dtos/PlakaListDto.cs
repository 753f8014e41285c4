/*
 * Immutable records that System.Text.Json binds to camelCase JSON fields: one plate list row, one
 * vehicle report row per period and one fleet summary per plate. The JsonPropertyName attributes
 * on the constructor parameters fix the wire names, whatever naming policy the serializer uses.
 * Cost, profit and profit-percentage are nullable and default to null, so a response that omits
 * them still deserializes, with those values left null rather than zero.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Plaka listesi satırı, son kullanım bilgisiyle.</summary>
public sealed record PlakaListDto(
    [property: JsonPropertyName("plaka")] string Plaka,
    [property: JsonPropertyName("sonKullanim")] string SonKullanim);

/// <summary>
/// Araç raporunun tek satırı.
/// </summary>
public sealed record AracRaporSatirDto(
    [property: JsonPropertyName("yil")] int Yil,
    [property: JsonPropertyName("ay")] int Ay,
    [property: JsonPropertyName("gun")] string Gun,
    [property: JsonPropertyName("irsaliyeSayisi")] int IrsaliyeSayisi,
    [property: JsonPropertyName("gunSayisi")] int GunSayisi,
    [property: JsonPropertyName("satirSayisi")] int SatirSayisi,
    [property: JsonPropertyName("netTutar")] double NetTutar,
    [property: JsonPropertyName("kdv")] double Kdv,
    [property: JsonPropertyName("genelToplam")] double GenelToplam,
    [property: JsonPropertyName("toplamMiktar")] double ToplamMiktar,
    [property: JsonPropertyName("maliyet")] double? Maliyet = null,
    [property: JsonPropertyName("kar")] double? Kar = null,
    [property: JsonPropertyName("karYuzde")] double? KarYuzde = null);

/// <summary>
/// Summary of one plate across the fleet. Unlike the report row, NetTutar is optional and falls
/// back to 0 when the JSON lacks it, so a zero here can mean either absent or truly zero.
/// </summary>
public sealed record FiloOzetDto(
    [property: JsonPropertyName("plaka")] string Plaka,
    [property: JsonPropertyName("irsaliyeSayisi")] int IrsaliyeSayisi,
    [property: JsonPropertyName("satirSayisi")] int SatirSayisi,
    [property: JsonPropertyName("genelToplam")] double GenelToplam,
    [property: JsonPropertyName("toplamMiktar")] double ToplamMiktar,
    [property: JsonPropertyName("netTutar")] double NetTutar = 0,
    [property: JsonPropertyName("maliyet")] double? Maliyet = null,
    [property: JsonPropertyName("kar")] double? Kar = null,
    [property: JsonPropertyName("karYuzde")] double? KarYuzde = null);
