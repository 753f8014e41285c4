/*
 * Holds one POS bank definition exchanged as JSON, mapping each camelCase JSON name onto a
 * positional record property.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Only LogoUrl and TekCekimVarsayilan are optional constructor arguments, defaulting to null and
/// false.
/// </summary>
public sealed record PosBankaDto(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("bankaKodu")] string BankaKodu,
    [property: JsonPropertyName("bankaAdi")] string BankaAdi,
    [property: JsonPropertyName("altyapi")] string Altyapi,
    [property: JsonPropertyName("aktif")] bool Aktif,
    [property: JsonPropertyName("testModu")] bool TestModu,
    [property: JsonPropertyName("maxTaksit")] int MaxTaksit,
    [property: JsonPropertyName("logoUrl")] string? LogoUrl = null,
    [property: JsonPropertyName("tekCekimVarsayilan")] bool TekCekimVarsayilan = false);
