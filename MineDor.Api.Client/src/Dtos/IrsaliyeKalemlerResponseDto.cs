using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Master başlık + tüm kalem (detay) satırları.
/// </summary>
public sealed record IrsaliyeKalemlerResponseDto(
    [property: JsonPropertyName("baslik")]
    IrsaliyeDto Baslik,

    [property: JsonPropertyName("satirlar")]
    List<IrsaliyeKalemSatirDto> Satirlar);
