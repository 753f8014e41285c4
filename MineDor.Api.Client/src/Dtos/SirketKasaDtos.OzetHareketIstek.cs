/*
 * Defines two immutable JSON records: one that reads back a period summary with totals, a category
 * breakdown and a last-count object, and one that carries the fields of a single entry to send.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so System.Text.Json can build this record when any field is
/// missing from the response: numbers come out as zero and the list and nested object as null.
/// </summary>
public sealed record SirketKasaOzetDto(
    [property: JsonPropertyName("baslangic")] string? Baslangic = null,
    [property: JsonPropertyName("bitis")] string? Bitis = null,
    [property: JsonPropertyName("acilisBakiye")] decimal AcilisBakiye = 0m,
    [property: JsonPropertyName("giren")] decimal Giren = 0m,
    [property: JsonPropertyName("cikan")] decimal Cikan = 0m,
    [property: JsonPropertyName("kapanisBakiye")] decimal KapanisBakiye = 0m,
    [property: JsonPropertyName("hareketSayisi")] int HareketSayisi = 0,
    [property: JsonPropertyName("kategoriKirilimi")] List<SirketKasaOzetKategoriDto>? KategoriKirilimi = null,
    [property: JsonPropertyName("sonSayim")] SirketKasaSonSayimDto? SonSayim = null,
    [property: JsonPropertyName("belirsizKategoriAdet")] int BelirsizKategoriAdet = 0,
    [property: JsonPropertyName("supheliTarihAdet")] int SupheliTarihAdet = 0);

/// <summary>
/// Only OncekiHareketId is optional here. Tarih is a plain string, so its date format is not
/// checked by this type.
/// </summary>
public sealed record SirketKasaHareketIstekDto(
    [property: JsonPropertyName("tarih")] string Tarih,
    [property: JsonPropertyName("kategoriId")] int? KategoriId,
    [property: JsonPropertyName("aciklama")] string Aciklama,
    [property: JsonPropertyName("giren")] decimal Giren,
    [property: JsonPropertyName("cikan")] decimal Cikan,
    [property: JsonPropertyName("personelId")] int? PersonelId,
    [property: JsonPropertyName("nakitDisi")] bool NakitDisi,
    [property: JsonPropertyName("oncekiHareketId")] long? OncekiHareketId = null);
