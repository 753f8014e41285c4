/*
 * Declares three immutable records mapped to JSON via System.Text.Json attributes, whose names fix
 * the wire keys independent of serializer naming policy.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;
/// <summary>
/// OlusturmaT is kept as a raw string, so no date parsing happens during deserialization.
/// </summary>
public sealed record FabrikaEngelDto(
    [property: JsonPropertyName("grupAnahtari")] string GrupAnahtari,
    [property: JsonPropertyName("grupAd")] string GrupAd,
    [property: JsonPropertyName("olusturmaT")] string OlusturmaT);

public sealed record FabrikaEngelleIstekDto(
    [property: JsonPropertyName("grupAnahtari")] string GrupAnahtari,
    [property: JsonPropertyName("grupAd")] string GrupAd);

public sealed record FabrikaEngelKaldirIstekDto(
    [property: JsonPropertyName("grupAnahtari")] string GrupAnahtari);
