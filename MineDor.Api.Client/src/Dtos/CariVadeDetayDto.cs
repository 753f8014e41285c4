using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Cari hesap vade (gecikme/bakiye) detayi: cari basligi + net bakiye + vade satirlari.</summary>
public sealed record CariVadeDetayDto(
    [property: JsonPropertyName("kod")] string Kod,
    [property: JsonPropertyName("unvan")] string Unvan,
    [property: JsonPropertyName("netBakiye")] long NetBakiye,
    [property: JsonPropertyName("ortalamaVade")] string OrtalamaVade,
    [property: JsonPropertyName("satirlar")] List<VadeDetaySatiriDto> Satirlar);
