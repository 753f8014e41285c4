/*
 * Immutable data record that System.Text.Json reads from and writes to JSON, mapping camelCase
 * JSON member names onto positional properties. Every component is nullable, so a member missing
 * from the JSON comes through as null instead of failing. Dates stay plain strings and amounts are
 * doubles, so no date parsing or decimal rounding happens here.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// The property: target puts each JsonPropertyName on the generated property, which is where the
/// serializer looks for it. The last five components default to null, so code that builds the
/// record can leave them out. Being a record, two instances compare equal when all components
/// match.
/// </summary>
public sealed record TeklifDto(
    [property: JsonPropertyName("seri")] string? Seri,
    [property: JsonPropertyName("sira")] int? Sira,
    [property: JsonPropertyName("tarih")] string? Tarih,
    [property: JsonPropertyName("belgeNo")] string? BelgeNo,
    [property: JsonPropertyName("aciklama")] string? Aciklama,
    [property: JsonPropertyName("cariKodu")] string? CariKodu,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan,
    [property: JsonPropertyName("plasiyer")] string? Plasiyer,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu,
    [property: JsonPropertyName("srmrkIsim")] string? SrmrkIsim,
    [property: JsonPropertyName("vade")] string? Vade,
    [property: JsonPropertyName("cins")] int? Cins,
    [property: JsonPropertyName("toplamTutar")] double? ToplamTutar,
    [property: JsonPropertyName("iskontoTutar")] double? IskontoTutar,
    [property: JsonPropertyName("kdvTutar")] double? KdvTutar,
    [property: JsonPropertyName("genelToplam")] double? GenelToplam,
    [property: JsonPropertyName("satirSayisi")] int? SatirSayisi,
    [property: JsonPropertyName("kapaliSatirSayisi")] int? KapaliSatirSayisi,
    [property: JsonPropertyName("onaylananSatirSayisi")] int? OnaylananSatirSayisi,
    [property: JsonPropertyName("tamamlandi")] bool? Tamamlandi,
    [property: JsonPropertyName("manuelKapatma")] bool? ManuelKapatma,
    [property: JsonPropertyName("sonAksiyon")] string? SonAksiyon = null,
    [property: JsonPropertyName("sonAksiyonKullanici")] string? SonAksiyonKullanici = null,
    [property: JsonPropertyName("sonAksiyonTarih")] string? SonAksiyonTarih = null,
    [property: JsonPropertyName("olusturma")] string? Olusturma = null,
    [property: JsonPropertyName("evrakNotu")] string? EvrakNotu = null
);
