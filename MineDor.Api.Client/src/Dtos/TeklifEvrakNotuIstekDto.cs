/*
 * Request body carrying one note string, sent as JSON under the key "evrakNotu".
 */
using System.Text.Json.Serialization;
namespace MineDor.Api.Client.Dtos;
public sealed record TeklifEvrakNotuIstekDto(
    [property: JsonPropertyName("evrakNotu")] string EvrakNotu);
