/*
 * A request record carries an optional search text and a list of row records, each with code,
 * name, quantity and unit.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record StokListePdfRequestDto
{
    [JsonPropertyName("arama")]
    public string? Arama { get; init; }

    /// <summary>
    /// It defaults to an empty list, so a request built without rows is never null.
    /// </summary>
    [JsonPropertyName("satirlar")]
    public IReadOnlyList<StokListePdfSatirDto> Satirlar { get; init; } = new List<StokListePdfSatirDto>();
}

public sealed record StokListePdfSatirDto
{
    [JsonPropertyName("kod")]
    public string? Kod { get; init; }

    [JsonPropertyName("isim")]
    public string? Isim { get; init; }

    /// <summary>
    /// Quantity is decimal, unlike the double amounts in the price records.
    /// </summary>
    [JsonPropertyName("miktar")]
    public decimal Miktar { get; init; }

    [JsonPropertyName("birim")]
    public string? Birim { get; init; }
}
