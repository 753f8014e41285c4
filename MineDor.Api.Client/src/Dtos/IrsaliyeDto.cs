/*
 * Maps one irsaliye header from JSON using System.Text.Json, with each property bound to the
 * camelCase key in its JsonPropertyName attribute. IrsaliyeKalemlerResponseDto embeds it as its
 * Baslik header. Text fields such as tarih and olusturmaT stay raw strings and are not parsed
 * here.
 */
using System.Text.Json.Serialization;
using MineDor.Core;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// The property: target is needed because an attribute on a positional record parameter otherwise
/// applies only to the constructor parameter. Every parameter has a default, so a JSON object
/// holding just {"id":5} gives Id 5, Sira 0, ToplamTutar 0 and null strings.
/// </summary>
public sealed record IrsaliyeDto(
    [property: JsonPropertyName("id")]            long    Id           = 0,
    [property: JsonPropertyName("seri")]          string? Seri         = null,
    [property: JsonPropertyName("sira")]          int     Sira         = 0,
    [property: JsonPropertyName("tarih")]         string? Tarih        = null,
    [property: JsonPropertyName("cariKodu")]      string? CariKodu     = null,
    [property: JsonPropertyName("cariUnvan")]     string? CariUnvan    = null,
    [property: JsonPropertyName("srmrkKodu")]     string? SrmrkKodu    = null,
    [property: JsonPropertyName("srmrkIsim")]     string? SrmrkIsim    = null,
    [property: JsonPropertyName("plasiyer")]      string? Plasiyer     = null,
    [property: JsonPropertyName("depoNo")]        int     DepoNo       = 0,
    [property: JsonPropertyName("aciklama")]      string? Aciklama     = null,
    [property: JsonPropertyName("satirSayisi")]   int     SatirSayisi  = 0,
    [property: JsonPropertyName("toplamTutar")]   double  ToplamTutar  = 0,
    [property: JsonPropertyName("durum")]         string? Durum        = null,
    [property: JsonPropertyName("faturalandi")]   bool    Faturalandi  = false,
    [property: JsonPropertyName("kilitli")]       bool    Kilitli      = false,
    [property: JsonPropertyName("olusturanAdi")]  string? OlusturanAdi = null,
    [property: JsonPropertyName("olusturmaT")]    string? OlusturmaT   = null);
