using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Toplu aktif-token push gönderiminin özet sonucu (B.10). API `TopluBildirimSonucuDto` ile birebir.
/// </summary>
public sealed record TopluBildirimSonucuDto(
    [property: JsonPropertyName("hedefUygulama")] string HedefUygulama = "",
    [property: JsonPropertyName("toplamCihaz")] int ToplamCihaz = 0,
    [property: JsonPropertyName("basarili")] int Basarili = 0,
    [property: JsonPropertyName("basarisiz")] int Basarisiz = 0,
    [property: JsonPropertyName("temizlenenGecersizToken")] int TemizlenenGecersizToken = 0,
    [property: JsonPropertyName("cihazlar")] List<TopluBildirimCihazSonucuDto>? Cihazlar = null);

/// <summary>
/// Toplu gönderilen tek cihaza ait sonuç (B.10). API `TopluBildirimCihazSonucuDto` ile birebir.
/// </summary>
public sealed record TopluBildirimCihazSonucuDto(
    [property: JsonPropertyName("tokenId")] int TokenId = 0,
    [property: JsonPropertyName("kullaniciId")] int KullaniciId = 0,
    [property: JsonPropertyName("kullaniciAdi")] string? KullaniciAdi = null,
    [property: JsonPropertyName("cihazAdi")] string? CihazAdi = null,
    [property: JsonPropertyName("platform")] string Platform = "",
    [property: JsonPropertyName("appId")] string? AppId = null,
    [property: JsonPropertyName("basarili")] bool Basarili = false,
    [property: JsonPropertyName("hata")] string? Hata = null);
