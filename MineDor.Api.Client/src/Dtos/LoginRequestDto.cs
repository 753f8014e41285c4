using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Giriş isteği DTO’su.</summary>
public sealed record LoginRequestDto(
    [property: JsonPropertyName("KullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("Sifre")] string Sifre,
    [property: JsonPropertyName("AppId")] string? AppId = null);
