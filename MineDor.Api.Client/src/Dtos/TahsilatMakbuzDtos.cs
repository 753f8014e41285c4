/*
 * Declares three immutable records that System.Text.Json maps to and from JSON, using the field
 * name given in each JsonPropertyName attribute. The request record carries Tip, CariKod and Tutar
 * plus optional single-payment fields and an optional "kalemler" list of item records. Each item
 * record repeats the tip, tutar and instrument fields for one entry. The response record gives
 * every field a default.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Only Tip, CariKod and Tutar must be passed; every other parameter defaults to null. The same
/// instrument fields appear here and on each item in Kalemler.
/// </summary>
public sealed record TahsilatMakbuzOlusturIstekDto(
    [property: JsonPropertyName("tip")] int Tip,
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan = null,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("plasiyerKod")] string? PlasiyerKod = null,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("vade")] string? Vade = null,
    [property: JsonPropertyName("cekSenetNo")] string? CekSenetNo = null,
    [property: JsonPropertyName("banka")] string? Banka = null,
    [property: JsonPropertyName("sube")] string? Sube = null,
    [property: JsonPropertyName("borclu")] string? Borclu = null,
    [property: JsonPropertyName("kesideyeri")] string? Kesideyeri = null,
    [property: JsonPropertyName("vergiDairesi")] string? VergiDairesi = null,
    [property: JsonPropertyName("sehir")] string? Sehir = null,
    [property: JsonPropertyName("kalemler")] List<TahsilatMakbuzKalemIstekDto>? Kalemler = null
);

/// <summary>
/// One entry of the "kalemler" array; it needs Tip and Tutar, and its other fields may stay null.
/// </summary>
public sealed record TahsilatMakbuzKalemIstekDto(
    [property: JsonPropertyName("tip")] int Tip,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("vade")] string? Vade = null,
    [property: JsonPropertyName("cekSenetNo")] string? CekSenetNo = null,
    [property: JsonPropertyName("banka")] string? Banka = null,
    [property: JsonPropertyName("sube")] string? Sube = null,
    [property: JsonPropertyName("borclu")] string? Borclu = null,
    [property: JsonPropertyName("kesideyeri")] string? Kesideyeri = null,
    [property: JsonPropertyName("vergiDairesi")] string? VergiDairesi = null,
    [property: JsonPropertyName("sehir")] string? Sehir = null
);

/// <summary>
/// When a reply omits a field, its default is used, so text fields read as "" rather than null and
/// numbers as 0.
/// </summary>
public sealed record TahsilatMakbuzOlusturYanitDto(
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("seri")] string Seri = "",
    [property: JsonPropertyName("sira")] int Sira = 0,
    [property: JsonPropertyName("cariKod")] string CariKod = "",
    [property: JsonPropertyName("tip")] int Tip = 0,
    [property: JsonPropertyName("tutar")] double Tutar = 0,
    [property: JsonPropertyName("mesaj")] string Mesaj = ""
);
