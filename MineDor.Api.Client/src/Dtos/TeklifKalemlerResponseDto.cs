/*
 * Maps a JSON reply with an optional "baslik" header object and an optional "satirlar" list of row
 * objects.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record TeklifKalemlerResponseDto(
    [property: JsonPropertyName("baslik")] TeklifDto? Baslik,
    [property: JsonPropertyName("satirlar")] List<TeklifSatirDto>? Satirlar);
