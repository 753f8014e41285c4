/*
 * Request body carrying one long value under the key "sonOkunanMesajId".
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record OkunduIsaretleRequestDto(
    [property: JsonPropertyName("sonOkunanMesajId")] long SonOkunanMesajId);
