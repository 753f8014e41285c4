using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Bir rolün tüm yetkileri.</summary>
public sealed record RolYetkileriDto(
    /// <summary>Veritabanındaki rol etiketi.</summary>
    [property: JsonPropertyName("rol")] string Rol = "",
    /// <summary>Rolün dokunabildiği her yetki.</summary>
    [property: JsonPropertyName("anahtarlar")] List<RolYetkiSatiriDto>? Anahtarlar = null);

/// <summary>Sunucu-zorlama ve kapsam bilgisiyle bir yetki.</summary>
public sealed record RolYetkiSatiriDto(
    /// <summary>Yetki anahtarı.</summary>
    [property: JsonPropertyName("anahtar")] string Anahtar = "",
    /// <summary>Türkçe açıklama.</summary>
    [property: JsonPropertyName("aciklama")] string Aciklama = "",
    /// <summary>Şu an kapalı mı?</summary>
    [property: JsonPropertyName("kapali")] bool Kapali = false,
    /// <summary>Sunucu bu yetkiyi gerçekten zorluyor mu?</summary>
    [property: JsonPropertyName("sunucuZorlar")] bool SunucuZorlar = false,
    /// <summary>Yetkinin kapsamı.</summary>
    [property: JsonPropertyName("kapsam")] string Kapsam = "saha");

/// <summary>Bir yetkinin anlık değiştirilmesi isteği.</summary>
public sealed record YetkiDegistirmeIstegiDto(
    /// <summary>Yetki anahtarı.</summary>
    [property: JsonPropertyName("anahtar")] string Anahtar);

/// <summary>Yetki değiştirme yanıtı.</summary>
public sealed record YetkiDegistirmeYanitiDto(
    /// <summary>Veritabanındaki rol etiketi.</summary>
    [property: JsonPropertyName("rol")] string Rol = "",
    /// <summary>Yetki anahtarı.</summary>
    [property: JsonPropertyName("anahtar")] string Anahtar = "",
    /// <summary>Şu an kapalı mı?</summary>
    [property: JsonPropertyName("kapali")] bool Kapali = false,
    /// <summary>Yeniden giriş gerekiyor mu?</summary>
    [property: JsonPropertyName("yenidenGirisGerekir")] bool YenidenGirisGerekir = false);
