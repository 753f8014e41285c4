/*
 * Immutable record that System.Text.Json fills from a JSON object, binding each constructor
 * parameter to the camelCase key named in its attribute.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so a missing JSON key leaves zero, empty text, null or false;
/// Tarih is kept as unparsed text.
/// </summary>
public sealed record SirketKasaSayimDto(
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("tarih")] string Tarih = "",
    [property: JsonPropertyName("defterSira")] long DefterSira = 0,
    [property: JsonPropertyName("defterBakiye")] decimal DefterBakiye = 0m,
    [property: JsonPropertyName("sayilan")] decimal Sayilan = 0m,
    [property: JsonPropertyName("fark")] decimal Fark = 0m,
    [property: JsonPropertyName("notu")] string? Notu = null,
    [property: JsonPropertyName("kaynak")] string Kaynak = "",
    [property: JsonPropertyName("olusturanAdi")] string? OlusturanAdi = null,
    [property: JsonPropertyName("defterBakiyeSnapshot")] decimal? DefterBakiyeSnapshot = null,
    [property: JsonPropertyName("snapshotSapmasi")] bool SnapshotSapmasi = false,
    [property: JsonPropertyName("noktaSira")] int NoktaSira = 0,
    [property: JsonPropertyName("noktaAdet")] int NoktaAdet = 0);
