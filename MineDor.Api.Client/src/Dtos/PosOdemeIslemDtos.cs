namespace MineDor.Api.Client.Dtos;
using System.Collections.Generic;
using System.Text.Json.Serialization;

/// <summary>İade isteği.</summary>
public sealed record PosOdemeIadeIstekDto(
    [property: JsonPropertyName("orderId")] string OrderId,
    [property: JsonPropertyName("tutar")] double Tutar);

/// <summary>İptal isteği.</summary>
public sealed record PosOdemeIptalIstekDto(
    [property: JsonPropertyName("orderId")] string OrderId);

/// <summary>Durum sorgulama yanıtı.</summary>
public sealed record PosOdemeDurumSorguDto(
    [property: JsonPropertyName("orderId")] string OrderId,
    [property: JsonPropertyName("durum")] string Durum,
    [property: JsonPropertyName("mesaj")] string Mesaj,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("zaman")] string Zaman,
    [property: JsonPropertyName("taksit")] int Taksit = 1,
    [property: JsonPropertyName("kartSon4")] string? KartSon4 = null,
    [property: JsonPropertyName("kartTipi")] string? KartTipi = null,
    [property: JsonPropertyName("bankaAuthCode")] string? BankaAuthCode = null,
    [property: JsonPropertyName("bankaTransId")] string? BankaTransId = null,
    [property: JsonPropertyName("bankaProcReturnCode")] string? BankaProcReturnCode = null);

/// <summary>Listeleme yanıtı.</summary>
public sealed record PosOdemeListeleResponseDto(
    [property: JsonPropertyName("toplamSayi")] int ToplamSayi,
    [property: JsonPropertyName("sayfa")] int Sayfa,
    [property: JsonPropertyName("sayfaBoyut")] int SayfaBoyut,
    [property: JsonPropertyName("kayitlar")] List<PosOdemeOzetDto>? Kayitlar = null);
