/*
 * Carries one nullable text value, serialized under the JSON name metin.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record TahsilatBaglantiSartiIstekDto(
    [property: JsonPropertyName("metin")] string? Metin);
