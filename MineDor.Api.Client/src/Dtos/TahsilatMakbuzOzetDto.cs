/*
 * Holds one summary row as an immutable record whose positional properties are bound to fixed
 * camelCase JSON keys through System.Text.Json attributes, so those exact keys are read and
 * written whatever naming policy the serializer options set.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so callers and System.Text.Json constructor binding can omit any
/// key: non-nullable strings then stay empty, nullable ones null, numbers zero except KalemSayisi,
/// which starts at 1, and Kapatildi false. Record equality compares all twenty-one properties by
/// value.
/// </summary>
public sealed record TahsilatMakbuzOzetDto(
    [property: JsonPropertyName("id")]            long Id = 0,
    [property: JsonPropertyName("tip")]           int Tip = 0,
    [property: JsonPropertyName("cariKod")]       string CariKod = "",
    [property: JsonPropertyName("cariUnvan")]     string? CariUnvan = null,
    [property: JsonPropertyName("saticiKodu")]    string? SaticiKodu = null,
    [property: JsonPropertyName("tutar")]         double Tutar = 0.0,
    [property: JsonPropertyName("vade")]          string? Vade = null,
    [property: JsonPropertyName("seri")]          string Seri = "",
    [property: JsonPropertyName("sira")]          int? Sira = null,
    [property: JsonPropertyName("durum")]         string Durum = "",
    [property: JsonPropertyName("aciklama")]      string? Aciklama = null,
    [property: JsonPropertyName("olusturanAdi")]  string? OlusturanAdi = null,
    [property: JsonPropertyName("olusturmaT")]    string OlusturmaT = "",
    [property: JsonPropertyName("teslimDurumu")]  string TeslimDurumu = "",
    [property: JsonPropertyName("teslimAlanAdi")] string? TeslimAlanAdi = null,
    [property: JsonPropertyName("teslimT")]       string? TeslimT = null,
    [property: JsonPropertyName("kalemSayisi")]   int KalemSayisi = 1,
    [property: JsonPropertyName("cekAdet")]       int CekAdet = 0,
    [property: JsonPropertyName("senetAdet")]     int SenetAdet = 0,
    [property: JsonPropertyName("srmrkKodu")]     string? SrmrkKodu = null,
    [property: JsonPropertyName("kapatildi")]     bool Kapatildi = false
);
