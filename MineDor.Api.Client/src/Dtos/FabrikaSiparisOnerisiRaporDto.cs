/*
 * Immutable records that System.Text.Json binds to a factory order suggestion report: a target
 * month plus a list of group rows, with each property mapped to its camelCase JSON key by
 * JsonPropertyName.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Fabrika sipariş önerisi raporu — grup satırları.
/// </summary>
public sealed record FabrikaSiparisOnerisiRaporDto(
    [property: JsonPropertyName("hedefAy")] int HedefAy,
    [property: JsonPropertyName("satirlar")] List<FabrikaSiparisOnerisiSatirDto> Satirlar);

/// <summary>
/// One group row with quantity figures as double. Nothing here checks that Son12Ay has twelve
/// entries or that NetEldeki or OnerilenSiparis are derived from the other fields.
/// </summary>
public sealed record FabrikaSiparisOnerisiSatirDto(
    [property: JsonPropertyName("grupAnahtari")] string GrupAnahtari,
    [property: JsonPropertyName("grupAd")] string GrupAd,
    [property: JsonPropertyName("birim")] string Birim,
    [property: JsonPropertyName("birimTutarsiz")] bool BirimTutarsiz,
    [property: JsonPropertyName("aylikOrt")] double AylikOrt,
    [property: JsonPropertyName("eldeki")] double Eldeki,
    [property: JsonPropertyName("onayliAcik")] double OnayliAcik,
    [property: JsonPropertyName("netEldeki")] double NetEldeki,
    [property: JsonPropertyName("onerilenSiparis")] double OnerilenSiparis,
    [property: JsonPropertyName("son12Ay")] List<double> Son12Ay);
