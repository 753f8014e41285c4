/*
 * Result of a pricing operation: success flag, status text, total amount and an optional message.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record FiyatlamaIslemYanitDto
{
    /// <summary>
    /// Defaults to true, so a response without this field reads as success.
    /// </summary>
    [JsonPropertyName("basarili")] public bool Basarili { get; init; } = true;
    [JsonPropertyName("durum")] public string Durum { get; init; } = string.Empty;
    [JsonPropertyName("toplamTutar")] public decimal ToplamTutar { get; init; }
    [JsonPropertyName("mesaj")] public string? Mesaj { get; init; }
}
