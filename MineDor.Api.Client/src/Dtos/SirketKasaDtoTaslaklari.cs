namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Personel-şirket kasa hareket kaydı isteği.
/// </summary>
public sealed record SirketKasaPersonelHareketIstekDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("personelId")] int PersonelId,
    [property: System.Text.Json.Serialization.JsonPropertyName("tarih")] string Tarih,
    [property: System.Text.Json.Serialization.JsonPropertyName("tur")] string Tur,
    [property: System.Text.Json.Serialization.JsonPropertyName("aciklama")] string Aciklama,
    [property: System.Text.Json.Serialization.JsonPropertyName("borc")] decimal Borc,
    [property: System.Text.Json.Serialization.JsonPropertyName("alacak")] decimal Alacak);

/// <summary>
/// Şirket kasa log kaydı. Eski/yeni tarih değerleri raw string olarak taşınır.
/// </summary>
public sealed record SirketKasaLogDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("id")] long Id = 0L,
    [property: System.Text.Json.Serialization.JsonPropertyName("tablo")] string Tablo = "",
    [property: System.Text.Json.Serialization.JsonPropertyName("kayitId")] long KayitId = 0L,
    [property: System.Text.Json.Serialization.JsonPropertyName("islem")] string Islem = "",
    [property: System.Text.Json.Serialization.JsonPropertyName("eskiTarih")] string? EskiTarih = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("yeniTarih")] string? YeniTarih = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("eskiMetin1")] string? EskiMetin1 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("yeniMetin1")] string? YeniMetin1 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("eskiMetin2")] string? EskiMetin2 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("yeniMetin2")] string? YeniMetin2 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("eskiTutar1")] decimal? EskiTutar1 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("yeniTutar1")] decimal? YeniTutar1 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("eskiTutar2")] decimal? EskiTutar2 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("yeniTutar2")] decimal? YeniTutar2 = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("eskiIlgiliId")] int? EskiIlgiliId = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("yeniIlgiliId")] int? YeniIlgiliId = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("kullaniciAdi")] string? KullaniciAdi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("islemT")] System.DateTime IslemT = default);
