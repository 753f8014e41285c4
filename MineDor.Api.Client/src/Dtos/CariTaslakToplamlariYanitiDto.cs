/*
 * Deserializes the draft-order totals response: a list of CariTaslakToplamDto entries, which may
 * be null, plus AtlananSayisi, which defaults to 0.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Cari bazlı taslak sipariş toplamları yanıtı.
/// </summary>
public sealed record CariTaslakToplamlariYanitiDto(
    [property: JsonPropertyName("toplamlar")] List<CariTaslakToplamDto>? Toplamlar = null,
    [property: JsonPropertyName("atlananSayisi")] int AtlananSayisi = 0
);

/// <summary>
/// A single Toplamlar entry pairs a CariKod with its decimal Tutar; Adet falls back to 0 when it is
/// not supplied.
/// </summary>
public sealed record CariTaslakToplamDto(
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("tutar")] decimal Tutar,
    [property: JsonPropertyName("adet")] int Adet = 0
);
