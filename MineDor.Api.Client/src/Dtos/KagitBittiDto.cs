using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>"Kâğıt bitti" bildirimi: kullanıcının o günkü onay kâğıtları tükendi.</summary>
public sealed record KagitBittiDto(
    [property: JsonPropertyName("kullaniciId")] int        KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")] string?   KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string?        AdSoyad,
    [property: JsonPropertyName("gun")] string?            Gun,
    [property: JsonPropertyName("gonderimT")] string?      GonderimT,
    [property: JsonPropertyName("onaylananSayi")] int      OnaylananSayi);

/// <summary>Kâğıt bitti bildirimleri zarfı — OnayBildirimListesiDto ile aynı biçim.</summary>
public sealed record KagitBittiListesiDto(
    [property: JsonPropertyName("kayitlar")] List<KagitBittiDto> Kayitlar,
    [property: JsonPropertyName("okunmamisSayi")] int            OkunmamisSayi,
    [property: JsonPropertyName("sonGorulenZaman")] string?      SonGorulenZaman);
