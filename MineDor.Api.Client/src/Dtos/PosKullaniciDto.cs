/*
 * Record mapping id, ad, rol and an optional temsilciKodu to JSON, with defaults for missing keys.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record PosKullaniciDto(
    [property: JsonPropertyName("id")] int Id = 0,
    [property: JsonPropertyName("ad")] string Ad = "",
    [property: JsonPropertyName("rol")] string Rol = "",
    [property: JsonPropertyName("temsilciKodu")] string? TemsilciKodu = null);
