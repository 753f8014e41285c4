/*
 * Record bound by System.Text.Json to one JSON object, pairing nullable header values with a list
 * of FaturaSatirDto records read from satirlar.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Tarih is kept as a string, so deserialization parses no date.
/// </summary>
public sealed record CariFaturaKalemGrubuDto(
    [property: JsonPropertyName("faturaGuid")]
    string? FaturaGuid,

    [property: JsonPropertyName("seri")]
    string? Seri,

    [property: JsonPropertyName("sira")]
    int? Sira,

    [property: JsonPropertyName("evrakTip")]
    int? EvrakTip,

    [property: JsonPropertyName("tarih")]
    string? Tarih,

    [property: JsonPropertyName("satirlar")]
    List<FaturaSatirDto> Satirlar);
