using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Bekleyen fiyatlama kutusundaki rakam için hafif yanıt — tam liste gelmeden bekleyen fiyatlama
/// fiş sayısı.
/// </summary>
public sealed record BekleyenFiyatlamaSayiDto
{
    /// <summary>
    /// Only the count is sent, so the badge can update without loading the full list.
    /// </summary>
    [JsonPropertyName("sayi")]
    public int Sayi { get; init; }
}
