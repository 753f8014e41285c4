using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// POS ozet dashboard karti icin ozet: toplam, basarili ve Mikro'ya
/// aktarilmayi bekleyen islemlerin sayi ve tutarlari.
/// </summary>
public sealed record PosOzetDto(
    [property: JsonPropertyName("baslangic")]            string Baslangic,
    [property: JsonPropertyName("bitis")]                string Bitis,
    [property: JsonPropertyName("toplamSayi")]           int    ToplamSayi,
    [property: JsonPropertyName("toplamTutar")]          double ToplamTutar,
    [property: JsonPropertyName("basariliSayi")]         int    BasariliSayi,
    [property: JsonPropertyName("basariliTutar")]        double BasariliTutar,
    [property: JsonPropertyName("mikroBekleyenSayi")]    int    MikroBekleyenSayi,
    [property: JsonPropertyName("mikroBekleyenTutar")]   double MikroBekleyenTutar);
