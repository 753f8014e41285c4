using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Cari bağlantı şartı ekleyen tek kullanıcı kaydı (EKLEYENLERI).
/// </summary>
public sealed record CariBaglantiSartiKayitDto(
    [property: JsonPropertyName("zaman")] string? Zaman = null,
    [property: JsonPropertyName("kullaniciId")] int? KullaniciId = null,
    [property: JsonPropertyName("kullaniciAdi")] string? KullaniciAdi = null,
    [property: JsonPropertyName("adSoyad")] string? AdSoyad = null,
    [property: JsonPropertyName("rol")] string? Rol = null,
    [property: JsonPropertyName("islem")] string? Islem = null);
