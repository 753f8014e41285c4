namespace MineDor.Api.Client.Dtos;

using System.Text.Json.Serialization;

/// <summary>Bir kasa defteri hareketi.</summary>
public sealed record KasaHareketDto(
    [property: JsonPropertyName("tip")] string Tip = "",
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("tarih")] string Tarih = "",
    [property: JsonPropertyName("baslik")] string Baslik = "",
    [property: JsonPropertyName("tutar")] double Tutar = 0,
    [property: JsonPropertyName("yon")] string Yon = "",
    [property: JsonPropertyName("makbuzTip")] int? MakbuzTip = null,
    [property: JsonPropertyName("kategori")] string? Kategori = null,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan = null,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("cariKod")] string? CariKod = null,
    [property: JsonPropertyName("yontem")] string? Yontem = null);

/// <summary>Oluşturulan kaydın/belgenin kimliği.</summary>
public sealed record IdYanitDto([property: JsonPropertyName("id")] long Id = 0);
