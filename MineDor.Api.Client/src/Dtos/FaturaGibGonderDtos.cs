using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Faturayı GİB'e gönderme / kuyruğa alma / numara kaymasını onaylama isteği.</summary>
public sealed record FaturaGibGonderIstekDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira);

/// <summary>
/// Doğrudan gönderim sonucu. Belirsiz: gönderim yapılıp yapılmadığı bilinmiyor (yeniden gönderilmemeli).
/// </summary>
public sealed record FaturaGibGonderSonucDto(
    [property: JsonPropertyName("gonderildi")] bool Gonderildi,
    [property: JsonPropertyName("belirsiz")] bool Belirsiz,
    [property: JsonPropertyName("mesaj")] string Mesaj);

/// <summary>GİB gönderim kuyruğundaki bir fatura.</summary>
public sealed record FaturaKuyrukSatirDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("durum")] string? Durum,
    [property: JsonPropertyName("siraNo")] int? SiraNo,
    [property: JsonPropertyName("not")] string? Not,
    [property: JsonPropertyName("numaraOnayGerekli")] bool NumaraOnayGerekli = false);

/// <summary>GİB gönderim kuyruğunun özeti: tüm ekranlar tek çağrıyla güncellenir.</summary>
public sealed record FaturaKuyrukOzetDto(
    [property: JsonPropertyName("satirlar")] List<FaturaKuyrukSatirDto> Satirlar);
