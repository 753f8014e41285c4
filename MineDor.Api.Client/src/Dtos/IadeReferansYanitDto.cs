/*
 * Reply to a return reference request: nullable invoice number and date, plus an optional message.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record IadeReferansYanitDto
{
    [JsonPropertyName("iadeFaturaNo")] public string? IadeFaturaNo { get; init; }
    [JsonPropertyName("iadeFaturaTarihi")] public string? IadeFaturaTarihi { get; init; }
    [JsonPropertyName("mesaj")] public string? Mesaj { get; init; }
}
