/*
 * Holds one row of JSON data as an immutable record, with System.Text.Json matching each camelCase
 * key to a property through its JsonPropertyName attribute.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every property is nullable, so a key that is missing or null in the JSON leaves that property
/// null instead of failing deserialization. Tarih and SonAksiyonTarih stay strings and are not
/// parsed into dates here, while quantities, prices and rates are doubles. Uid is read as a Guid,
/// so its JSON value must be a valid Guid string. The last seven parameters default to null, so C#
/// callers may pass only the first twenty-four.
/// </summary>
public sealed record BekleyenSiparisDto(
    [property: JsonPropertyName("seri")] string? Seri,
    [property: JsonPropertyName("sira")] int? Sira,
    [property: JsonPropertyName("satirNo")] int? SatirNo,
    [property: JsonPropertyName("tarih")] string? Tarih,
    [property: JsonPropertyName("belgeNo")] string? BelgeNo,
    [property: JsonPropertyName("cariKodu")] string? CariKodu,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan,
    [property: JsonPropertyName("plasiyer")] string? Plasiyer,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu,
    [property: JsonPropertyName("srmrkIsim")] string? SrmrkIsim,
    [property: JsonPropertyName("stokKodu")] string? StokKodu,
    [property: JsonPropertyName("stokIsim")] string? StokIsim,
    [property: JsonPropertyName("birimAdi")] string? BirimAdi,
    [property: JsonPropertyName("miktar")] double? Miktar,
    [property: JsonPropertyName("teslimMiktar")] double? TeslimMiktar,
    [property: JsonPropertyName("acikMiktar")] double? AcikMiktar,
    [property: JsonPropertyName("birimFiyat")] double? BirimFiyat,
    [property: JsonPropertyName("iskonto1Oran")] double? Iskonto1Oran,
    [property: JsonPropertyName("iskonto2Oran")] double? Iskonto2Oran,
    [property: JsonPropertyName("iskonto3Oran")] double? Iskonto3Oran,
    [property: JsonPropertyName("iskonto4Oran")] double? Iskonto4Oran,
    [property: JsonPropertyName("kdvOrani")] double? KdvOrani,
    [property: JsonPropertyName("acikTutar")] double? AcikTutar,
    [property: JsonPropertyName("aciklama")] string? Aciklama,
    [property: JsonPropertyName("sonAksiyon")] string? SonAksiyon = null,
    [property: JsonPropertyName("sonAksiyonKullanici")] string? SonAksiyonKullanici = null,
    [property: JsonPropertyName("sonAksiyonTarih")] string? SonAksiyonTarih = null,
    [property: JsonPropertyName("sonAksiyonKapatilanMiktar")] double? SonAksiyonKapatilanMiktar = null,
    [property: JsonPropertyName("il")] string? Il = null,
    [property: JsonPropertyName("ilce")] string? Ilce = null,
    [property: JsonPropertyName("uid")] Guid? Uid = null
);
