using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Toplu / tek kisiye push gonderimi istegi.
/// </summary>
public sealed record TopluBildirimIstegiDto(
    [property: JsonPropertyName("baslik")] string Baslik,
    [property: JsonPropertyName("mesaj")] string Mesaj,
    [property: JsonPropertyName("hedefUygulama")] string HedefUygulama,
    [property: JsonPropertyName("tip")] string? Tip = null,
    [property: JsonPropertyName("kanalId")] string? KanalId = null,
    [property: JsonPropertyName("hedefKullaniciIdleri")] List<int>? HedefKullaniciIdleri = null,
    [property: JsonPropertyName("hedefKullaniciAdi")] string? HedefKullaniciAdi = null);
