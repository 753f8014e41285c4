namespace MineDor.Api.Client.Dtos;

using System.Text.Json.Serialization;

/// <summary>Yeni teslimat kaydı gönderimi için istek gövdesi.</summary>
public sealed record TeslimEkleIstekDto(
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("yontem")] string Yontem,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("teslimTarihi")] string? TeslimTarihi = null,
    [property: JsonPropertyName("hedefKullaniciId")] int? HedefKullaniciId = null);

/// <summary>Devir kaydı gönderimi için istek gövdesi.</summary>
public sealed record DevirEkleIstekDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("devirTarihi")] string? DevirTarihi = null);
