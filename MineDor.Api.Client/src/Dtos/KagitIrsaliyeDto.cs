using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Fiyatlama kağıdındaki irsaliye: seri, sıra ve <see cref="Tarih"/>.
/// </summary>
public sealed record KagitIrsaliyeDto
{
    /// <summary>
    /// Initialized with null!, so it is null if the JSON has no "seri" key.
    /// </summary>
    [JsonPropertyName("seri")]
    public string Seri { get; init; } = null!;

    [JsonPropertyName("sira")]
    public int Sira { get; init; }

    /// <summary>
    /// Kept as the raw server string; it is not parsed or checked here.
    /// </summary>
    [JsonPropertyName("tarih")]
    public string Tarih { get; init; } = null!;
}
