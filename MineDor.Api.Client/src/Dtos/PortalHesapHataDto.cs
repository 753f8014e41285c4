namespace MineDor.Api.Client.Dtos;

/// <summary>Portal hesap API standart hata g├╢vdesi ({ kod, mesaj, oneri?... }).</summary>
public sealed record PortalHesapHataDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("kod")] string? Kod = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("mesaj")] string? Mesaj = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("oneri")] string? Oneri = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("personelCakismasi")] bool PersonelCakismasi = false,
    [property: System.Text.Json.Serialization.JsonPropertyName("mevcutHesaplar")] List<PortalHesapOzetDto>? MevcutHesaplar = null);
