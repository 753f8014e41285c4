using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// <c>POST /api/pulse/cihaz-token</c> — mobilin push token'ını sunucuya
/// bildirir. <c>Platform</c>/<c>CihazAdi</c>/<c>OsSurum</c> istemci
/// tarafından doldurulur.
/// </summary>
/// <param name="KullaniciId">Token'ın kaydedileceği kullanıcı.</param>
/// <param name="Token">FCM/APNs push token.</param>
/// <param name="Platform">"android" | "ios" | "windows" | "web" (opsiyonel).</param>
/// <param name="CihazAdi">Cihaz etiketi, örn. "Pixel 7 (Android 14)" (opsiyonel).</param>
/// <param name="OsSurum">"Android 14" vb. (opsiyonel).</param>
public sealed record CihazTokenKayitRequestDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId,
    [property: JsonPropertyName("token")] string Token,
    [property: JsonPropertyName("platform")] string? Platform = null,
    [property: JsonPropertyName("cihazAdi")] string? CihazAdi = null,
    [property: JsonPropertyName("osSurum")] string? OsSurum = null);

/// <summary>
/// <c>POST /api/pulse/cihaz-token</c> cevabı.
/// </summary>
/// <param name="Basarili">Token kaydı başarılı.</param>
public sealed record CihazTokenKayitResponseDto(
    [property: JsonPropertyName("basarili")] bool Basarili);
