/*
 * Holds a list of MesajDto items plus the DahaVarMi flag read from "dahaVarMi".
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record MesajListResponseDto(
    [property: JsonPropertyName("mesajlar")] System.Collections.Generic.List<MesajDto> Mesajlar,
    [property: JsonPropertyName("dahaVarMi")] bool DahaVarMi);
