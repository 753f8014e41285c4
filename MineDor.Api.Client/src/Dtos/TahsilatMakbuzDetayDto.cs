/*
 * Defines an immutable record that System.Text.Json reads and writes. Each property is bound to a
 * fixed JSON name through JsonPropertyName, so a serializer naming policy does not rename it.
 * Timestamp-like fields such as OlusturmaT, TeslimT and BaglantiSartiT are kept as raw strings and
 * the amount Tutar as a double, which leaves parsing and formatting to the code that consumes the
 * record. Nested entries arrive as a nullable list of TahsilatMakbuzKalemDto.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every positional parameter has a default, so the record can be built with no arguments. When
/// System.Text.Json deserializes through this constructor, a property missing from the JSON takes
/// the default shown instead of causing an error. For example, JSON without cariKod yields an empty
/// CariKod, and JSON without kalemler leaves Kalemler null rather than empty. KalemSayisi is the
/// only int defaulting to 1, while the other ints default to 0.
/// </summary>
public sealed record TahsilatMakbuzDetayDto(
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("tip")] int Tip = 0,
    [property: JsonPropertyName("cariKod")] string CariKod = "",
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan = null,
    [property: JsonPropertyName("saticiKodu")] string? SaticiKodu = null,
    [property: JsonPropertyName("tutar")] double Tutar = 0,
    [property: JsonPropertyName("vade")] string? Vade = null,
    [property: JsonPropertyName("seri")] string Seri = "",
    [property: JsonPropertyName("sira")] int? Sira = null,
    [property: JsonPropertyName("durum")] string Durum = "",
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("olusturanAdi")] string? OlusturanAdi = null,
    [property: JsonPropertyName("olusturmaT")] string OlusturmaT = "",
    [property: JsonPropertyName("teslimDurumu")] string TeslimDurumu = "",
    [property: JsonPropertyName("teslimAlanAdi")] string? TeslimAlanAdi = null,
    [property: JsonPropertyName("teslimT")] string? TeslimT = null,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("cekSenetNo")] string? CekSenetNo = null,
    [property: JsonPropertyName("banka")] string? Banka = null,
    [property: JsonPropertyName("sube")] string? Sube = null,
    [property: JsonPropertyName("borclu")] string? Borclu = null,
    [property: JsonPropertyName("kesideyeri")] string? Kesideyeri = null,
    [property: JsonPropertyName("chaTrefno")] string? ChaTrefno = null,
    [property: JsonPropertyName("kalemSayisi")] int KalemSayisi = 1,
    [property: JsonPropertyName("cekAdet")] int CekAdet = 0,
    [property: JsonPropertyName("senetAdet")] int SenetAdet = 0,
    [property: JsonPropertyName("kalemler")] List<TahsilatMakbuzKalemDto>? Kalemler = null,
    [property: JsonPropertyName("kapatildi")] bool Kapatildi = false,
    [property: JsonPropertyName("baglantiSarti")] string? BaglantiSarti = null,
    [property: JsonPropertyName("baglantiSartiYazanAdi")] string? BaglantiSartiYazanAdi = null,
    [property: JsonPropertyName("baglantiSartiT")] string? BaglantiSartiT = null,
    [property: JsonPropertyName("cariNot")] string? CariNot = null);
