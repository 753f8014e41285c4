/*
 * Holds one row of a JSON payload as an immutable record, with each positional parameter bound to
 * a camelCase JSON key through JsonPropertyName so System.Text.Json can build it through its
 * constructor.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so a key missing from the JSON leaves 0, an empty string, false,
/// null or the default DateTime rather than failing. Tarih stays an unparsed string, while
/// OlusturmaT and DuzeltmeT are read as DateTime values.
/// </summary>
public sealed record SirketKasaHareketDto(
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("defterSira")] long DefterSira = 0,
    [property: JsonPropertyName("tarih")] string Tarih = "",
    [property: JsonPropertyName("kategoriId")] int? KategoriId = null,
    [property: JsonPropertyName("kategoriAd")] string? KategoriAd = null,
    [property: JsonPropertyName("kategoriKaynak")] string KategoriKaynak = "",
    [property: JsonPropertyName("kaynakKategori")] string? KaynakKategori = null,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("giren")] decimal Giren = 0m,
    [property: JsonPropertyName("cikan")] decimal Cikan = 0m,
    [property: JsonPropertyName("yuruyenBakiye")] decimal YuruyenBakiye = 0m,
    [property: JsonPropertyName("personelId")] int? PersonelId = null,
    [property: JsonPropertyName("personelAd")] string? PersonelAd = null,
    [property: JsonPropertyName("nakitDisi")] bool NakitDisi = false,
    [property: JsonPropertyName("supheliTarih")] bool SupheliTarih = false,
    [property: JsonPropertyName("gocNotu")] string? GocNotu = null,
    [property: JsonPropertyName("kaynak")] string Kaynak = "",
    [property: JsonPropertyName("excelSatir")] int? ExcelSatir = null,
    [property: JsonPropertyName("olusturanAdi")] string? OlusturanAdi = null,
    [property: JsonPropertyName("olusturmaT")] DateTime OlusturmaT = default,
    [property: JsonPropertyName("duzeltenAdi")] string? DuzeltenAdi = null,
    [property: JsonPropertyName("duzeltmeT")] DateTime? DuzeltmeT = null);
