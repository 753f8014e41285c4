using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Giriş yanıtındaki kullanıcı bilgileri.
/// </summary>
public sealed record LoginResponseDto(
    [property: JsonPropertyName("basarili")] bool? Basarili,
    [property: JsonPropertyName("id")] int? Id,
    [property: JsonPropertyName("kullaniciAdi")] string? KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string? AdSoyad,
    [property: JsonPropertyName("temsilciKodu")] string? TemsilciKodu,
    [property: JsonPropertyName("rol")] string? Rol,
    [property: JsonPropertyName("engellenenIslemler")] IReadOnlyList<string>? EngellenenIslemler,
    [property: JsonPropertyName("token")] string? Token = null,
    [property: JsonPropertyName("tokenSonKullanma")] string? TokenSonKullanma = null,
    [property: JsonPropertyName("beyazKagitSadeceKendi")] bool? BeyazKagitSadeceKendi = null);
