/*
 * Describes one card record as exchanged in JSON. Each property is bound to a fixed camelCase key
 * through JsonPropertyName, so renaming a C# property leaves the JSON key unchanged, while
 * changing an attribute string breaks matching with the other side.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// The first nine parameters have no default and must always be passed; the seven trailing ones
/// become null, Taksit 1 or false when omitted.
/// </summary>
public sealed record GecilenKartDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("tarih")] string Tarih,
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("cariUnvan")] string CariUnvan,
    [property: JsonPropertyName("plasiyer")] string Plasiyer,
    [property: JsonPropertyName("bankaKod")] string BankaKod,
    [property: JsonPropertyName("bankaAd")] string BankaAd,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("zaman")] string? Zaman = null,
    [property: JsonPropertyName("taksit")] int Taksit = 1,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("appMakbuzu")] bool AppMakbuzu = false,
    [property: JsonPropertyName("orderId")] string? OrderId = null,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("srmrkIsim")] string? SrmrkIsim = null);
