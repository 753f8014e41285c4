/*
 * Record holding a list of SirketKasaSayimDto rows plus counters and decimal summary values under
 * attribute-named JSON keys.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Absent keys fall back to Sayfa 1, Limit 50, ToplamSayfa 1 and a null Satirlar rather than an
/// empty list.
/// </summary>
public sealed record SirketKasaSayimSayfaDto(
    [property: JsonPropertyName("toplamKayit")] int ToplamKayit = 0,
    [property: JsonPropertyName("sayfa")] int Sayfa = 1,
    [property: JsonPropertyName("limit")] int Limit = 50,
    [property: JsonPropertyName("toplamSayfa")] int ToplamSayfa = 1,
    [property: JsonPropertyName("satirlar")] List<SirketKasaSayimDto>? Satirlar = null,
    [property: JsonPropertyName("ortalamaFark")] decimal OrtalamaFark = 0m,
    [property: JsonPropertyName("medyanFark")] decimal MedyanFark = 0m,
    [property: JsonPropertyName("snapshotSapmaAdedi")] int SnapshotSapmaAdedi = 0);
