using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// ERP kartı → Cari bağlantı şartı ekleyen kullanıcılar.
/// </summary>
public sealed record CariBaglantiSartiEkleyenDto(
    [property: JsonPropertyName("kayitlar")] List<CariBaglantiSartiKayitDto>? Kayitlar = null);
