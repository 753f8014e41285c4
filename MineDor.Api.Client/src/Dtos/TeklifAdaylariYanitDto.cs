/*
 * Wraps a list of TeklifAdayiDto with the stock code, stock name, SatirMiktari and Kesildi;
 * Adaylar and the strings default to empty, so absent JSON fields never leave them null.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record TeklifAdaylariYanitDto
{
    [JsonPropertyName("adaylar")] public List<TeklifAdayiDto> Adaylar { get; init; } = new();
    [JsonPropertyName("stokKod")] public string StokKod { get; init; } = string.Empty;
    [JsonPropertyName("stokIsim")] public string StokIsim { get; init; } = string.Empty;
    [JsonPropertyName("satirMiktari")] public decimal SatirMiktari { get; init; }
    [JsonPropertyName("kesildi")] public bool Kesildi { get; init; }
}
