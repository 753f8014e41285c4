using System.Collections.Generic;
using System.Text.Json.Serialization;
namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Banka satış komisyon oranı.
/// </summary>
public sealed record KomisyonOraniDto(
    [property: JsonPropertyName("bankaKod")] string BankaKod,
    [property: JsonPropertyName("bankaAd")] string BankaAd,
    [property: JsonPropertyName("oranlar")] List<double?> Oranlar,
    [property: JsonPropertyName("sira")] int Sira);

/// <summary>
/// Kar/zarar raporu.
/// </summary>
public sealed record KarZararRaporDto(
    [property: JsonPropertyName("baslangic")] string Baslangic,
    [property: JsonPropertyName("bitis")] string Bitis,
    [property: JsonPropertyName("toplamNetSatis")] double ToplamNetSatis,
    [property: JsonPropertyName("toplamNetMaliyet")] double ToplamNetMaliyet,
    [property: JsonPropertyName("toplamNetKar")] double ToplamNetKar,
    [property: JsonPropertyName("toplamNetKarYuzde")] double ToplamNetKarYuzde,
    [property: JsonPropertyName("toplamHareketSayisi")] int ToplamHareketSayisi,
    [property: JsonPropertyName("maliyetsizSatisTutar")] double MaliyetsizSatisTutar,
    [property: JsonPropertyName("maliyetsizSatisHareketSayisi")] int MaliyetsizSatisHareketSayisi,
    [property: JsonPropertyName("maliyetsizSatisVarsayilanKarYuzde")] double MaliyetsizSatisVarsayilanKarYuzde,
    [property: JsonPropertyName("beyazKagitHaricFaturaSayisi")] int BeyazKagitHaricFaturaSayisi,
    [property: JsonPropertyName("beyazKagitHaricGunSayisi")] int BeyazKagitHaricGunSayisi,
    [property: JsonPropertyName("satirlar")] List<KarZararSatirDto> Satirlar);
