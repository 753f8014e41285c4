/*
 * Maps one JSON object to an immutable record through System.Text.Json, each property bound by
 * attribute to a fixed camelCase key, so renaming a C# property leaves the wire format unchanged.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Amounts are nullable doubles, so a missing key gives null rather than zero. The record holds the
/// Hedef and Kalan values as received and works out none of them from the Tahsilat fields.
/// </summary>
public sealed record PlasiyerTahsilatDto(
    [property: JsonPropertyName("plasiyerKodu")] string? PlasiyerKodu,
    [property: JsonPropertyName("plasiyerAdi")] string? PlasiyerAdi,
    [property: JsonPropertyName("netSatisTutari")] double? NetSatisTutari,
    [property: JsonPropertyName("nakitTahsilat")] double? NakitTahsilat,
    [property: JsonPropertyName("krediKartiTahsilat")] double? KrediKartiTahsilat,
    [property: JsonPropertyName("mailOrderTahsilat")] double? MailOrderTahsilat,
    [property: JsonPropertyName("cekTahsilat")] double? CekTahsilat,
    [property: JsonPropertyName("senetTahsilat")] double? SenetTahsilat,
    [property: JsonPropertyName("nakitKkHedef")] double? NakitKkHedef,
    [property: JsonPropertyName("cekHedef")] double? CekHedef,
    [property: JsonPropertyName("senetHedef")] double? SenetHedef,
    [property: JsonPropertyName("nakitKkKalan")] double? NakitKkKalan,
    [property: JsonPropertyName("cekKalan")] double? CekKalan,
    [property: JsonPropertyName("senetKalan")] double? SenetKalan,
    [property: JsonPropertyName("grupKodu")] string? GrupKodu);
