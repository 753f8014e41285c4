using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Bir hesabın aktif cariden atanmış olmayan bağlantıları için Razor tarafındaki select dropdown'ı.
/// Server'daki <c>PortalCariSatiri</c> projeksiyonunun mirör'ü —
/// JSON camelCase düz `{cariKod, cariUnvan}`.
/// </summary>
public sealed record PortalHesapCariDto(
    [property: JsonPropertyName("cariKod")] string CariKod = "",
    [property: JsonPropertyName("cariUnvan")] string CariUnvan = "");

/// <summary>Server'da partial-UPDATE endpoint'inin body'si — hesap kimliği, kullanıcı adı ve aktif flag'ını gönderir.</summary>
public sealed record PortalHesapAktiflikDto(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi = "",
    [property: JsonPropertyName("aktif")] bool Aktif = true);
