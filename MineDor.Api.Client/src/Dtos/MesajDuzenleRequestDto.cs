/*
 * Single-field request body whose content serializes under the JSON key "icerik".
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record MesajDuzenleRequestDto(
    [property: JsonPropertyName("icerik")] string Icerik);
