/*
 * Two immutable records map JSON payloads to C# objects through System.Text.Json, with
 * JsonPropertyName binding each positional parameter's property to a fixed camelCase key.
 * CekSenetDto needs only Guid as a non-nullable string; the other fields are nullable, so a
 * missing key comes through as null rather than zero, except TeslimBekliyor, which falls back to
 * false. Its first fourteen parameters have no defaults and the rest do, so code can build one
 * from those fourteen values alone. All dates stay unparsed strings.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

// V2.7 — Cek/Senet görsel arşivi için Refit DTO mirror'u.

public sealed record CekSenetDto(
    [property: JsonPropertyName("guid")] string Guid,
    [property: JsonPropertyName("tip")] int? Tip,
    [property: JsonPropertyName("sonpoz")] int? Sonpoz,
    [property: JsonPropertyName("refNo")] string? RefNo,
    [property: JsonPropertyName("belgeNo")] string? BelgeNo,
    [property: JsonPropertyName("borclu")] string? Borclu,
    [property: JsonPropertyName("tutar")] double? Tutar,
    [property: JsonPropertyName("vadeTarihi")] string? VadeTarihi,
    [property: JsonPropertyName("duzenlemeTarihi")] string? DuzenlemeTarihi,
    [property: JsonPropertyName("sonHareketTarihi")] string? SonHareketTarihi,
    [property: JsonPropertyName("sahipCariKodu")] string? SahipCariKodu,
    [property: JsonPropertyName("sahipCariUnvan")] string? SahipCariUnvan,
    [property: JsonPropertyName("neredeKodu")] string? NeredeKodu,
    [property: JsonPropertyName("neredeUnvan")] string? NeredeUnvan,
    [property: JsonPropertyName("kaynakEvrakTip")] int? KaynakEvrakTip = null,
    [property: JsonPropertyName("kaynakSeri")] string? KaynakSeri = null,
    [property: JsonPropertyName("kaynakSira")] int? KaynakSira = null,
    [property: JsonPropertyName("tediyeEvrakTip")] int? TediyeEvrakTip = null,
    [property: JsonPropertyName("tediyeSeri")] string? TediyeSeri = null,
    [property: JsonPropertyName("tediyeSira")] int? TediyeSira = null,
    [property: JsonPropertyName("teslimBekliyor")] bool TeslimBekliyor = false,
    [property: JsonPropertyName("teslimBekleyenAdi")] string? TeslimBekleyenAdi = null,
    [property: JsonPropertyName("gorselSayisi")] int? GorselSayisi = null);

/// <summary>
/// Only Id lacks a default. Boyut is a long, so sizes beyond the int range still fit.
/// </summary>
public sealed record CekGorselDto(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("mime")] string? Mime = null,
    [property: JsonPropertyName("boyut")] long? Boyut = null,
    [property: JsonPropertyName("eklenmeTarihiUtc")] string? EklenmeTarihiUtc = null);
