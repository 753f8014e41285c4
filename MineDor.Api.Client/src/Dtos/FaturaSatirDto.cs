/*
 * Defines an immutable invoice-line data record that System.Text.Json maps to and from a JSON
 * object, one property per JSON key.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// The property: target puts each JsonPropertyName on the generated property instead of on the
/// constructor parameter, so the JSON keys stay camelCase whatever the C# names are. Every member
/// is nullable, so a key missing from the JSON becomes null rather than zero or empty. Amounts and
/// rates are double, so sums can carry floating-point rounding. ResimDamga and TeklifNo default to
/// null, which lets C# callers leave them out. Being a record, two instances with equal values
/// compare equal.
/// </summary>
public sealed record FaturaSatirDto(
    [property: JsonPropertyName("satirGuid")]         string? SatirGuid,
    [property: JsonPropertyName("evrakTip")]          int?    EvrakTip,
    [property: JsonPropertyName("stokKodu")]          string? StokKodu,
    [property: JsonPropertyName("isim")]              string? Isim,
    [property: JsonPropertyName("miktar")]            double? Miktar,
    [property: JsonPropertyName("birim")]             string? Birim,
    [property: JsonPropertyName("birimFiyat")]        double? BirimFiyat,
    [property: JsonPropertyName("brutTutar")]         double? BrutTutar,
    [property: JsonPropertyName("iskontoToplamTutar")] double? IskontoToplamTutar,
    [property: JsonPropertyName("netTutar")]          double? NetTutar,
    [property: JsonPropertyName("genelTutar")]        double? GenelTutar,
    [property: JsonPropertyName("iskonto1Oran")]      double? Iskonto1Oran,
    [property: JsonPropertyName("iskonto2Oran")]      double? Iskonto2Oran,
    [property: JsonPropertyName("iskonto3Oran")]      double? Iskonto3Oran,
    [property: JsonPropertyName("iskonto4Oran")]      double? Iskonto4Oran,
    [property: JsonPropertyName("iskonto1Tutar")]     double? Iskonto1Tutar,
    [property: JsonPropertyName("iskonto2Tutar")]     double? Iskonto2Tutar,
    [property: JsonPropertyName("iskonto3Tutar")]     double? Iskonto3Tutar,
    [property: JsonPropertyName("iskonto4Tutar")]     double? Iskonto4Tutar,
    [property: JsonPropertyName("iskonto5Tutar")]     double? Iskonto5Tutar,
    [property: JsonPropertyName("iskonto6Tutar")]     double? Iskonto6Tutar,
    [property: JsonPropertyName("fiyatListeNo")]      int?    FiyatListeNo,
    [property: JsonPropertyName("fiyatListeAdi")]     string? FiyatListeAdi,
    [property: JsonPropertyName("kdvOrani")]          double? KdvOrani,
    [property: JsonPropertyName("kdvTutar")]          double? KdvTutar,
    [property: JsonPropertyName("aciklama")]          string? Aciklama,
    [property: JsonPropertyName("resimDamga")]        string? ResimDamga = null,
    [property: JsonPropertyName("teklifNo")]          string? TeklifNo = null);
