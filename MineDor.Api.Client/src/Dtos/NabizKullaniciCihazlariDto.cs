/*
 * Immutable JSON record grouping an id and two name strings with NabizCihazDto entries and
 * optional NabizPlatformKullanimDto entries.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Platformlar defaults to null, so readers must treat null as absent rather than as an empty list.
/// </summary>
public sealed record NabizKullaniciCihazlariDto(
    [property: JsonPropertyName("kullaniciId")]  int KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")]      string AdSoyad,
    [property: JsonPropertyName("cihazlar")]     List<NabizCihazDto> Cihazlar,
    [property: JsonPropertyName("platformlar")]  List<NabizPlatformKullanimDto>? Platformlar = null);
