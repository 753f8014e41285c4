/*
 * Declares immutable records whose JSON keys are fixed by JsonPropertyName attributes, so
 * System.Text.Json reads and writes camelCase names whatever the C# names are. Two records carry
 * read data with totals or running balances. The third holds only a subset of the fields and has
 * no defaults.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so a JSON object missing a key still deserializes: Bakiye becomes
/// 0m and Aktif becomes true instead of the read failing.
/// </summary>
public sealed record SirketKasaPersonelDto(
    [property: JsonPropertyName("id")] int Id = 0,
    [property: JsonPropertyName("ad")] string Ad = "",
    [property: JsonPropertyName("tip")] string Tip = "",
    [property: JsonPropertyName("aktif")] bool Aktif = true,
    [property: JsonPropertyName("adDurumu")] string AdDurumu = "",
    [property: JsonPropertyName("iseBaslama")] string? IseBaslama = null,
    [property: JsonPropertyName("excelSekme")] string? ExcelSekme = null,
    [property: JsonPropertyName("notlar")] string? Notlar = null,
    [property: JsonPropertyName("kaynak")] string Kaynak = "",
    [property: JsonPropertyName("bakiye")] decimal Bakiye = 0m,
    [property: JsonPropertyName("toplamBorc")] decimal ToplamBorc = 0m,
    [property: JsonPropertyName("toplamAlacak")] decimal ToplamAlacak = 0m,
    [property: JsonPropertyName("hareketSayisi")] int HareketSayisi = 0,
    [property: JsonPropertyName("sonHareketTarihi")] string? SonHareketTarihi = null);

/// <summary>
/// With no defaults, all six values must be supplied when constructing this record. Id, Kaynak and
/// the totals from the read record are not part of it.
/// </summary>
public sealed record SirketKasaPersonelIstekDto(
    [property: JsonPropertyName("ad")] string Ad,
    [property: JsonPropertyName("tip")] string Tip,
    [property: JsonPropertyName("aktif")] bool Aktif,
    [property: JsonPropertyName("iseBaslama")] string? IseBaslama,
    [property: JsonPropertyName("notlar")] string? Notlar,
    [property: JsonPropertyName("adDurumu")] string AdDurumu);

/// <summary>
/// Id and DefterSira are long, unlike the int Id of the personnel record. YuruyenBakiye is taken as
/// received and is not computed from Borc and Alacak here.
/// </summary>
public sealed record SirketKasaEkstreSatirDto(
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("kaynakTablo")] string KaynakTablo = "",
    [property: JsonPropertyName("tarih")] string Tarih = "",
    [property: JsonPropertyName("tur")] string Tur = "",
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("borc")] decimal Borc = 0m,
    [property: JsonPropertyName("alacak")] decimal Alacak = 0m,
    [property: JsonPropertyName("yuruyenBakiye")] decimal YuruyenBakiye = 0m,
    [property: JsonPropertyName("defterSira")] long DefterSira = 0L,
    [property: JsonPropertyName("supheliTarih")] bool SupheliTarih = false,
    [property: JsonPropertyName("kaynak")] string Kaynak = "",
    [property: JsonPropertyName("duzenlenebilir")] bool Duzenlenebilir = false);
