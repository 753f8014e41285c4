/*
 * Response record for "url", "mime" and "boyut", typed to match MesajDto's EkUrl, EkMime and
 * EkBoyut.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record MesajUploadResponseDto(
    [property: JsonPropertyName("url")] string Url,
    [property: JsonPropertyName("mime")] string Mime,
    [property: JsonPropertyName("boyut")] int Boyut);
