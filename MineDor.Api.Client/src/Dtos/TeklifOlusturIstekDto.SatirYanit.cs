/*
 * Defines two JSON records for creating a teklif: one line of the request, and the reply. Every
 * property's JSON key is fixed by JsonPropertyName, so renaming a C# member leaves the wire format
 * unchanged. Each reply field has a default (empty string or zero).
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Aciklama and SatirNo default to null. IskontoOranlari has no default, so callers must pass a
/// list, which may be empty.
/// </summary>
public sealed record TeklifOlusturSatirDto(
    [property: JsonPropertyName("stokKod")] string StokKod,
    [property: JsonPropertyName("miktar")] double Miktar,
    [property: JsonPropertyName("birimFiyat")] double BirimFiyat,
    [property: JsonPropertyName("iskontoOranlari")] List<double> IskontoOranlari,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("satirNo")] int? SatirNo = null);

/// <summary>
/// Teklif oluşturma işlemi sonucu dönen yanıt.
/// </summary>
public sealed record TeklifOlusturYanitDto(
    [property: JsonPropertyName("seri")] string Seri = "",
    [property: JsonPropertyName("sira")] int Sira = 0,
    [property: JsonPropertyName("satirSayisi")] int SatirSayisi = 0,
    [property: JsonPropertyName("genelToplam")] double GenelToplam = 0);
