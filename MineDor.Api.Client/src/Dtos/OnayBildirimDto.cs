/*
 * Records that carry the JSON shape of approval notifications: one entry per log record, a list
 * wrapper with a count and a last-seen time, and a request body that marks notifications as read.
 * Time fields stay strings, so no date parsing happens at this layer.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Only Vade can be left out when building the record in C#, and it then stays null. Tutar is a
/// double, and OlusturmaT and Vade stay unparsed strings.
/// </summary>
public sealed record OnayBildirimDto(
    [property: JsonPropertyName("logId")] long                   LogId,
    [property: JsonPropertyName("olusturmaT")] string?               OlusturmaT,
    [property: JsonPropertyName("kullaniciId")] int                  KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")] string?             KullaniciAdi,
    [property: JsonPropertyName("sipSeri")] string                   SipSeri,
    [property: JsonPropertyName("sipSira")] int                      SipSira,
    [property: JsonPropertyName("belgeNo")] string?                  BelgeNo,
    [property: JsonPropertyName("cariKodu")] string?                 CariKodu,
    [property: JsonPropertyName("cariUnvan")] string?                CariUnvan,
    [property: JsonPropertyName("srmrkKodu")] string?                SrmrkKodu,
    [property: JsonPropertyName("srmrkIsim")] string?                SrmrkIsim,
    [property: JsonPropertyName("plasiyer")] string?                 Plasiyer,
    [property: JsonPropertyName("tutar")] double                     Tutar,
    [property: JsonPropertyName("kalemSayisi")] int                  KalemSayisi,
    [property: JsonPropertyName("vade")] string?                     Vade = null);

/// <summary>API modelindeki OnayBildirimListesiDto ile bire bir.</summary>
public sealed record OnayBildirimListesiDto(
    [property: JsonPropertyName("kayitlar")] List<OnayBildirimDto>   Kayitlar,
    [property: JsonPropertyName("okunmamisSayi")] int                OkunmamisSayi,
    [property: JsonPropertyName("sonGorulenZaman")] string          SonGorulenZaman);

/// <summary>
/// Tipi has a default, so new BildirimOkunduRequestDto() serializes as {"tipi":"siparis_onay"}.
/// </summary>
public sealed record BildirimOkunduRequestDto(
    [property: JsonPropertyName("tipi")] string Tipi = "siparis_onay");
