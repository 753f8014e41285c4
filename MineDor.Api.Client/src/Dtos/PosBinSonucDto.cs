using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// BIN sorgu cevabi - bin kart olarak taninip taninmadigi.
/// </summary>
public sealed record PosBinSonucDto(
    [property: JsonPropertyName("bin")]               string  Bin,
    [property: JsonPropertyName("taninan")]           bool    Taninan,
    [property: JsonPropertyName("bankaKod")]          string? BankaKod = null,
    [property: JsonPropertyName("bankaAd")]           string? BankaAd = null,
    [property: JsonPropertyName("kartTipi")]          string? KartTipi = null,
    [property: JsonPropertyName("taksitYapilabilir")] bool    TaksitYapilabilir = false,
    [property: JsonPropertyName("logoUrl")]           string? LogoUrl = null);
