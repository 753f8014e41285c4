/*
 * Request body that names a teklif by Seri and Sira together with CariKod, Tarih, SthGuid and
 * SipGuid. Every string defaults to empty, so fields left unset serialize as "" rather than null.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record TeklifBaglaIstekDto
{
    [JsonPropertyName("seri")] public string Seri { get; init; } = string.Empty;
    [JsonPropertyName("sira")] public int Sira { get; init; }
    [JsonPropertyName("cariKod")] public string CariKod { get; init; } = string.Empty;
    [JsonPropertyName("tarih")] public string Tarih { get; init; } = string.Empty;
    [JsonPropertyName("sthGuid")] public string SthGuid { get; init; } = string.Empty;
    [JsonPropertyName("sipGuid")] public string SipGuid { get; init; } = string.Empty;
}
