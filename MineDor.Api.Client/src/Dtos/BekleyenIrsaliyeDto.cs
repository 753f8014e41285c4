using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Faturaya dönüştürülmemiş bekleyen irsaliye başlığı (TKNIRS01). Backend: <c>GET /BekleyenIrsaliye</c>.</summary>
public sealed record BekleyenIrsaliyeDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int? Sira,
    [property: JsonPropertyName("tarih")] string Tarih,
    [property: JsonPropertyName("belgeNo")] string BelgeNo,
    [property: JsonPropertyName("aciklama")] string? Aciklama,
    [property: JsonPropertyName("cariKodu")] string CariKodu,
    [property: JsonPropertyName("cariUnvan")] string? CariUnvan,
    [property: JsonPropertyName("plasiyer")] string? Plasiyer,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu,
    [property: JsonPropertyName("srmrkIsim")] string? SrmrkIsim,
    [property: JsonPropertyName("toplamTutar")] double? ToplamTutar,
    [property: JsonPropertyName("iskontoTutar")] double? IskontoTutar,
    [property: JsonPropertyName("kdvTutar")] double? KdvTutar,
    [property: JsonPropertyName("genelToplam")] double? GenelToplam,
    [property: JsonPropertyName("satirSayisi")] int? SatirSayisi,
    [property: JsonPropertyName("uygulamadanMi")] bool? UygulamadanMi = null,
    [property: JsonPropertyName("iadeMi")] bool? IadeMi = null);
