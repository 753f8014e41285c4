using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Teklif delta sync yaniti.
/// Server timestamp + degisenler + tam yukleme bayragi + aktif anahtar listesi.
/// </summary>
public sealed record TeklifSenkronResponseDto(
    [property: JsonPropertyName("sunucuZamani")] string SunucuZamani,
    [property: JsonPropertyName("tamYukleme")] bool TamYukleme = false,
    [property: JsonPropertyName("degisenler")] List<TeklifDto>? Degisenler = null,
    [property: JsonPropertyName("aktifAnahtarlar")] List<string>? AktifAnahtarlar = null);
