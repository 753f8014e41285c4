/*
 * Record mapped to JSON under the attribute keys; Tarih, Sayilan and Notu must be supplied, while
 * DefterSira defaults to null.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record SirketKasaSayimIstekDto(
    [property: JsonPropertyName("tarih")] string Tarih,
    [property: JsonPropertyName("sayilan")] decimal Sayilan,
    [property: JsonPropertyName("notu")] string Notu,
    [property: JsonPropertyName("defterSira")] long? DefterSira = null);
