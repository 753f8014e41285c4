using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Vade Ortalama cari dökümü (B.11). API `VadeOrtalamaCariDto` ile birebir.
/// </summary>
public sealed record VadeOrtalamaCariDto(
    [property: JsonPropertyName("kod")] string Kod,
    [property: JsonPropertyName("unvan")] string Unvan,
    [property: JsonPropertyName("grupKodu")] string GrupKodu,
    [property: JsonPropertyName("netBakiye")] long NetBakiye,
    // Sunucuda DateOnly.MaxValue (2999-12-31) olabildiğinden string olarak alınır
    // (System.Text.Json DateOnly okumada "yyyy-MM-dd" bekler).
    [property: JsonPropertyName("ortalamaVade")] string OrtalamaVade,
    [property: JsonPropertyName("gunFark")] int GunFark,
    [property: JsonPropertyName("vadesiGecmis")] long VadesiGecmis,
    [property: JsonPropertyName("vadesiGelecek")] long VadesiGelecek);

/// <summary>
/// Vade takvimi satırı (B.11). API `VadeTakvimSatiriDto` ile birebir.
/// Donem "yyyy-MM" aylık veya "yyyy-Www" haftalık (gruplamaHaftalik=true'da).
/// Pozitif Tutar = gelecek vade (alacak), negatif = geçmiş vade (borç).
/// </summary>
public sealed record VadeTakvimSatiriDto(
    [property: JsonPropertyName("donem")] string Donem,
    [property: JsonPropertyName("tutar")] long Tutar);

/// <summary>
/// Cari vade kırılımı satırı (B.11). API `VadeDetaySatiriDto` ile birebir.
/// Tur: "Fatura" | "Tahsilat" | "Tediye" | "Cek".
/// </summary>
public sealed record VadeDetaySatiriDto(
    [property: JsonPropertyName("tarih")] string Tarih,
    [property: JsonPropertyName("tur")] string Tur,
    [property: JsonPropertyName("tutar")] long Tutar,
    [property: JsonPropertyName("vadeTarihi")] string VadeTarihi);
