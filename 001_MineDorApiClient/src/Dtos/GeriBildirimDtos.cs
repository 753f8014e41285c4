using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Geri bildirim özet yanıtı.
/// </summary>
public sealed record GeriBildirimOzetDto(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("kategori")] string Kategori,
    [property: JsonPropertyName("baslik")] string Baslik,
    [property: JsonPropertyName("durum")] string Durum,
    [property: JsonPropertyName("sonMesajOnizleme")] string? SonMesajOnizleme,
    [property: JsonPropertyName("sonMesajTarihi")] string? SonMesajTarihi,
    [property: JsonPropertyName("olusturmaTarihi")] string OlusturmaTarihi,
    [property: JsonPropertyName("okunmamisSayisi")] int OkunmamisSayisi,
    [property: JsonPropertyName("gonderenAd")] string? GonderenAd,
    [property: JsonPropertyName("gonderenRol")] string? GonderenRol
);

/// <summary>
/// Geri bildirimdeki tek mesaj.
/// </summary>
public sealed record GeriBildirimMesajDto(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("gelistiriciMi")] bool GelistiriciMi,
    [property: JsonPropertyName("icerik")] string Icerik,
    [property: JsonPropertyName("olusturmaTarihi")] string OlusturmaTarihi,
    [property: JsonPropertyName("gonderenAd")] string GonderenAd
);
