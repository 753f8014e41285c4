/*
 * Holds one record as exchanged in JSON. System.Text.Json builds it through the positional
 * constructor, matching each camelCase JSON field to the parameter whose JsonPropertyName names
 * it. The property: target puts that name on the generated property, so serializing writes the
 * same field names back.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// When deserializing, a field missing from the JSON leaves its nullable parameter null, while Iade
/// and GrMu become false because bool cannot be null. KaynakSiparisUid defaults to null, so code
/// can omit it when building an instance. Amounts are double, so decimal values may pick up binary
/// rounding.
/// </summary>
public sealed record StokHareketDto(
    [property: JsonPropertyName("guid")]          string? Guid,
    [property: JsonPropertyName("tarih")]         string? Tarih,
    [property: JsonPropertyName("evrakTip")]      int?    EvrakTip,
    [property: JsonPropertyName("tip")]           int?    Tip,
    [property: JsonPropertyName("seri")]          string? Seri,
    [property: JsonPropertyName("sira")]          int?    Sira,
    [property: JsonPropertyName("belgeNo")]       string? BelgeNo,
    [property: JsonPropertyName("aciklama")]      string? Aciklama,
    [property: JsonPropertyName("cariKodu")]      string? CariKodu,
    [property: JsonPropertyName("cariUnvan")]     string? CariUnvan,
    [property: JsonPropertyName("cariVergiNo")]   string? CariVergiNo,
    [property: JsonPropertyName("iade")]          bool    Iade,
    [property: JsonPropertyName("faturaUid")]     string? FaturaUid,
    [property: JsonPropertyName("grMu")]          bool    GrMu,
    [property: JsonPropertyName("srmAdi")]        string? SrmAdi,
    [property: JsonPropertyName("plasiyerKodu")]  string? PlasiyerKodu,
    [property: JsonPropertyName("miktar")]        double? Miktar,
    [property: JsonPropertyName("birim")]         string? Birim,
    [property: JsonPropertyName("tutar")]         double? Tutar,
    [property: JsonPropertyName("birimFiyat")]    double? BirimFiyat,
    [property: JsonPropertyName("iskonto1Oran")]  double? Iskonto1Oran,
    [property: JsonPropertyName("iskonto2Oran")]  double? Iskonto2Oran,
    [property: JsonPropertyName("iskonto3Oran")]  double? Iskonto3Oran,
    [property: JsonPropertyName("genelTutar")]    double? GenelTutar,
    [property: JsonPropertyName("kaynakSiparisUid")] string? KaynakSiparisUid = null
);
