using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Plasiyer araç irsaliyesi (irsaliyesi olan cariler). Backend: <c>GET /AracIrsaliye</c>.</summary>
public sealed record AracIrsaliyeDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("tarih")] string Tarih,
    [property: JsonPropertyName("belgeNo")] string BelgeNo,
    [property: JsonPropertyName("cariKodu")] string CariKodu,
    [property: JsonPropertyName("cariUnvan")] string CariUnvan,
    [property: JsonPropertyName("srmrkKodu")] string SrmrkKodu,
    [property: JsonPropertyName("srmrkIsim")] string SrmrkIsim,
    [property: JsonPropertyName("plasiyer")] string Plasiyer,
    [property: JsonPropertyName("genelToplam")] double GenelToplam,
    [property: JsonPropertyName("toplamMiktar")] double ToplamMiktar,
    [property: JsonPropertyName("satirSayisi")] int SatirSayisi,
    // Cari bazlı net tutar / maliyet / kar — /AracIrsaliye endpoint'i doldurur, diğer tüketiciler default 0/null kullanır.
    [property: JsonPropertyName("netTutar")] double NetTutar = 0,
    [property: JsonPropertyName("maliyet")] double? Maliyet = null,
    [property: JsonPropertyName("kar")] double? Kar = null,
    [property: JsonPropertyName("karYuzde")] double? KarYuzde = null);
