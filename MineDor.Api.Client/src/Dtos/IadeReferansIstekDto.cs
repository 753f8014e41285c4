/*
 * Request body naming a document by series, sequence number, account code and date, with an
 * optional return invoice number and date.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record IadeReferansIstekDto
{
    [JsonPropertyName("seri")] public string Seri { get; init; } = string.Empty;
    [JsonPropertyName("sira")] public int Sira { get; init; }
    [JsonPropertyName("cariKod")] public string CariKod { get; init; } = string.Empty;
    [JsonPropertyName("tarih")] public string Tarih { get; init; } = string.Empty;
    [JsonPropertyName("iadeFaturaNo")] public string? IadeFaturaNo { get; init; }
    [JsonPropertyName("iadeFaturaTarihi")] public string? IadeFaturaTarihi { get; init; }
}
