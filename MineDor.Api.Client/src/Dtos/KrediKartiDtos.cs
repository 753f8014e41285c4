/*
 * Declares two immutable records that System.Text.Json maps to and from JSON payloads, with each
 * constructor parameter bound to an explicit camelCase key. Both records share the same nine
 * required fields and two optional trailing fields. They differ only in that the first carries
 * kartNoSon4, while the second carries kartNo and cvv instead.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// The serializer matches JSON keys to constructor arguments through the JsonPropertyName on each
/// property. When kartSemasi or aciklama is absent from the JSON, its default of null is used.
/// </summary>
public sealed record KrediKartiOzetDto(
    [property: JsonPropertyName("id")]              int    Id,
    [property: JsonPropertyName("kartFirma")]       string KartFirma,
    [property: JsonPropertyName("kartBanka")]       string KartBanka,
    [property: JsonPropertyName("kartSahibi")]      string KartSahibi,
    [property: JsonPropertyName("kartRengiHex")]    string KartRengiHex,
    [property: JsonPropertyName("kartOzelligi")]    string KartOzelligi,
    [property: JsonPropertyName("kartNoSon4")]      string KartNoSon4,
    [property: JsonPropertyName("sonKullanmaAy")]   int    SonKullanmaAy,
    [property: JsonPropertyName("sonKullanmaYil")]  int    SonKullanmaYil,
    [property: JsonPropertyName("kartSemasi")]      string? KartSemasi = null,
    [property: JsonPropertyName("aciklama")]        string? Aciklama   = null);

/// <summary>
/// Follows the same layout as KrediKartiOzetDto, except that kartNo replaces kartNoSon4 and a
/// required cvv comes before the two optional fields. Positional construction must keep this
/// argument order.
/// </summary>
public sealed record KrediKartiDetayDto(
    [property: JsonPropertyName("id")]              int    Id,
    [property: JsonPropertyName("kartFirma")]       string KartFirma,
    [property: JsonPropertyName("kartBanka")]       string KartBanka,
    [property: JsonPropertyName("kartSahibi")]      string KartSahibi,
    [property: JsonPropertyName("kartRengiHex")]    string KartRengiHex,
    [property: JsonPropertyName("kartOzelligi")]    string KartOzelligi,
    [property: JsonPropertyName("kartNo")]          string KartNo,
    [property: JsonPropertyName("sonKullanmaAy")]   int    SonKullanmaAy,
    [property: JsonPropertyName("sonKullanmaYil")]  int    SonKullanmaYil,
    [property: JsonPropertyName("cvv")]             string Cvv,
    [property: JsonPropertyName("kartSemasi")]      string? KartSemasi = null,
    [property: JsonPropertyName("aciklama")]        string? Aciklama   = null);
