/*
 * Describes one row as it travels in JSON, with every property nullable so that absent fields in a
 * reply still deserialize.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// The first eighteen parameters are positional and must be passed in constructor calls, while Uid,
/// TeslimMiktar and Onayli default to null and can be omitted. When System.Text.Json deserializes,
/// it binds JSON fields to these constructor parameters through the property names. The JSON names
/// come from the JsonPropertyName attributes, and any field missing from the JSON leaves its value
/// null.
/// </summary>
public sealed record TeklifSatirDto(
    [property: JsonPropertyName("satirNo")] int? SatirNo,
    [property: JsonPropertyName("stokKodu")] string? StokKodu,
    [property: JsonPropertyName("stokIsim")] string? StokIsim,
    [property: JsonPropertyName("miktar")] double? Miktar,
    [property: JsonPropertyName("birimAdi")] string? BirimAdi,
    [property: JsonPropertyName("birimFiyat")] double? BirimFiyat,
    [property: JsonPropertyName("tutar")] double? Tutar,
    [property: JsonPropertyName("iskontoTutar")] double? IskontoTutar,
    [property: JsonPropertyName("iskonto1Oran")] double? Iskonto1Oran,
    [property: JsonPropertyName("iskonto2Oran")] double? Iskonto2Oran,
    [property: JsonPropertyName("iskonto3Oran")] double? Iskonto3Oran,
    [property: JsonPropertyName("iskonto4Oran")] double? Iskonto4Oran,
    [property: JsonPropertyName("kdvTutar")] double? KdvTutar,
    [property: JsonPropertyName("kdvOrani")] double? KdvOrani,
    [property: JsonPropertyName("satirToplam")] double? SatirToplam,
    [property: JsonPropertyName("aciklama")] string? Aciklama,
    [property: JsonPropertyName("kapali")] bool? Kapali,
    [property: JsonPropertyName("manuelKapatildi")] bool? ManuelKapatildi,
    [property: JsonPropertyName("uid")] string? Uid = null,
    [property: JsonPropertyName("teslimMiktar")] double? TeslimMiktar = null,
    [property: JsonPropertyName("onayli")] bool? Onayli = null);
