using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// <c>/karzarar-kirilim</c> 3-seviye KIRILIM yaniti.
/// </summary>
/// <param name="Seviye">gun | ay | yil</param>
/// <param name="Satirlar">Satir listesi; yoksa <c>null</c>.</param>
/// <param name="Plasiyer">Uygulanan plasiyer kodu; yoksa <c>null</c>.</param>
/// <param name="Cari">Uygulanan cari kodu; yoksa <c>null</c>.</param>
public sealed record KarZararKirilimDto(
    [property: JsonPropertyName("seviye")] string Seviye,
    [property: JsonPropertyName("baslangic")] string Baslangic,
    [property: JsonPropertyName("bitis")] string Bitis,
    [property: JsonPropertyName("toplamNetSatis")] double ToplamNetSatis,
    [property: JsonPropertyName("toplamNetMaliyet")] double ToplamNetMaliyet,
    [property: JsonPropertyName("toplamNetKar")] double ToplamNetKar,
    [property: JsonPropertyName("toplamNetKarYuzde")] double ToplamNetKarYuzde,
    [property: JsonPropertyName("toplamHareketSayisi")] int ToplamHareketSayisi,
    [property: JsonPropertyName("satirlar")] List<KarZararKirilimSatirDto>? Satirlar = null,
    [property: JsonPropertyName("plasiyer")] string? Plasiyer = null,
    [property: JsonPropertyName("cari")] string? Cari = null);
