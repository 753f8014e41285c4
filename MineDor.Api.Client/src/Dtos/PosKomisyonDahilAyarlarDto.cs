/*
 * Records here map to camelCase JSON keys through JsonPropertyName, and their defaults fill in any
 * key missing from a payload. The settings record nests two lists of per-scope records, and the
 * upsert record sends one scope's list of ints.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record PosKomisyonDahilScopeAyarDto(
    [property: JsonPropertyName("deger")] string Deger = "",
    [property: JsonPropertyName("ad")] string Ad = "",
    [property: JsonPropertyName("taksitler")] List<int>? Taksitler = null,
    [property: JsonPropertyName("configured")] bool Configured = false);

/// <summary>
/// MaxTaksit falls back to 1 and every list falls back to null, so readers must null-check each
/// list.
/// </summary>
public sealed record PosKomisyonDahilAyarlarDto(
    [property: JsonPropertyName("maxTaksit")] int MaxTaksit = 1,
    [property: JsonPropertyName("taksitOranlari")] List<double>? TaksitOranlari = null,
    [property: JsonPropertyName("global")] List<int>? Global = null,
    [property: JsonPropertyName("kullanicilar")] List<PosKomisyonDahilScopeAyarDto>? Kullanicilar = null,
    [property: JsonPropertyName("cariler")] List<PosKomisyonDahilScopeAyarDto>? Cariler = null);

/// <summary>
/// ScopeTip has no default and must always be passed, while Configured defaults to true here rather
/// than false.
/// </summary>
public sealed record PosKomisyonDahilUpsertDto(
    [property: JsonPropertyName("scopeTip")] string ScopeTip,
    [property: JsonPropertyName("scopeDeger")] string? ScopeDeger = null,
    [property: JsonPropertyName("taksitler")] List<int>? Taksitler = null,
    [property: JsonPropertyName("configured")] bool Configured = true);
