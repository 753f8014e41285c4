/*
 * Response envelope holding two nullable counts beside a belgeler list of CariFaturaKalemGrubuDto
 * groups, each with its own line items.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record CariFaturaKalemleriResponseDto(
    [property: JsonPropertyName("belgeSayisi")]
    int? BelgeSayisi,

    [property: JsonPropertyName("satirSayisi")]
    int? SatirSayisi,

    [property: JsonPropertyName("belgeler")]
    List<CariFaturaKalemGrubuDto> Belgeler);
