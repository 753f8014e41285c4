/*
 * Immutable record that System.Text.Json fills from the camelCase keys named on each property,
 * combining Baslik, CariNot, Kagit, Satirlar and two flags.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Fiyatlama detayı: başlık, cari notu, kağıt verisi ve satırlar.
/// </summary>
public sealed record FiyatlamaDetayDto
{
    /// <summary>
    /// The null! initializer only silences nullability warnings, so Baslik stays null when the JSON
    /// omits "baslik"; the same holds for Kagit.
    /// </summary>
    [JsonPropertyName("baslik")]
    public FiyatlamaListeDto Baslik { get; init; } = null!;

    [JsonPropertyName("cariNot")]
    public string? CariNot { get; init; }

    [JsonPropertyName("kagit")]
    public FiyatlamaKagitDto Kagit { get; init; } = null!;

    /// <summary>
    /// Defaults to an empty list, so an absent "satirlar" key gives zero rows instead of null.
    /// </summary>
    [JsonPropertyName("satirlar")]
    public IReadOnlyList<FiyatlamaSatirDto> Satirlar { get; init; } = new List<FiyatlamaSatirDto>();

    [JsonPropertyName("satirIziVar")]
    public bool SatirIziVar { get; init; }

    [JsonPropertyName("satirDamgasiOkundu")]
    public bool SatirDamgasiOkundu { get; init; }
}
