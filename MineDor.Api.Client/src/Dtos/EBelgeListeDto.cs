using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// e-Belge listesi envelope'unun istemci karşılığı.
/// </summary>
public sealed record EBelgeListeDto(
    [property: JsonPropertyName("belgeler")] List<EBelgeDto> Belgeler,
    [property: JsonPropertyName("baslangic")] DateTime? Baslangic = null,
    [property: JsonPropertyName("bitis")] DateTime? Bitis = null,
    [property: JsonPropertyName("sinirAsildi")] bool SinirAsildi = false);
