/*
 * Defines immutable records that System.Text.Json serializes for order-line actions, with each
 * property pinned to a camelCase JSON name by JsonPropertyName. A bulk request wraps a list of
 * line references, and its response returns an affected-line count. A separate request and reply
 * pair carries a quantity for one line.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Sipariş satırı referansı: (Seri, Sira, SatirNo, Uid).
/// </summary>
public sealed record SiparisSatirReferansDto(
    [property: JsonPropertyName("seri")]    string   Seri,
    [property: JsonPropertyName("sira")]    int      Sira,
    [property: JsonPropertyName("satirNo")] int?     SatirNo,
    [property: JsonPropertyName("uid")]     Guid?    Uid     = null);

/// <summary>
/// Seçilen sipariş satırları için toplu aksiyon isteği.
/// </summary>
public sealed record SiparisAksiyonRequestDto(
    [property: JsonPropertyName("satirlar")] List<SiparisSatirReferansDto> Satirlar);

/// <summary>Aksiyondan etkilenen satır sayısı.</summary>
public sealed record SiparisAksiyonResponseDto(
    [property: JsonPropertyName("etkilenenSatir")] int EtkilenenSatir);

/// <summary>
/// Unlike the line reference, SatirNo here is a non-nullable int, so a line number is always sent;
/// Uid stays optional and defaults to null.
/// </summary>
public sealed record KismiKapatIstekDto(
    [property: JsonPropertyName("seri")]     string Seri,
    [property: JsonPropertyName("sira")]     int Sira,
    [property: JsonPropertyName("satirNo")]  int SatirNo,
    [property: JsonPropertyName("miktar")]   decimal Miktar,
    [property: JsonPropertyName("uid")]      Guid?   Uid = null);

/// <summary>
/// Durum is a free-form string rather than an enum; YeniSatirNo is nullable, so it deserializes as
/// null when the JSON value is null or missing.
/// </summary>
public sealed record KismiKapatYanitDto(
    [property: JsonPropertyName("durum")]            string  Durum,
    [property: JsonPropertyName("kapatilanMiktar")]  decimal KapatilanMiktar,
    [property: JsonPropertyName("kalanMiktar")]      decimal KalanMiktar,
    [property: JsonPropertyName("yeniSatirNo")]      int?    YeniSatirNo);
