/*
 * Reply carrying the teklif series, sequence, remaining quantity and a message; the strings have
 * no default, so they stay null when absent from the JSON.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record TeklifBaglaYanitDto
{
    [JsonPropertyName("teklifSeri")] public string TeklifSeri { get; init; }
    [JsonPropertyName("teklifSira")] public int TeklifSira { get; init; }
    [JsonPropertyName("kalan")] public decimal Kalan { get; init; }
    [JsonPropertyName("mesaj")] public string Mesaj { get; init; }
}
