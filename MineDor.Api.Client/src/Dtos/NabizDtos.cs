using System;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Nabız iade fiyatlama özeti. Bugünkü ve aylık belge sayısını, fiyatlanan ve fiyatlanmayan satır sayısını,
/// bekleyen ve kilitli satırları ve son işlem zamanını (UTC, metin olarak) taşır.
/// </summary>
public sealed record NabizIadeFiyatlamaDto(
    [property: JsonPropertyName("bugunBelge")] int BugunBelge = 0,
    [property: JsonPropertyName("bugunFiyatlananSatir")] int BugunFiyatlananSatir = 0,
    [property: JsonPropertyName("bugunFiyatlanmayanSatir")] int BugunFiyatlanmayanSatir = 0,
    [property: JsonPropertyName("ayBelge")] int AyBelge = 0,
    [property: JsonPropertyName("ayFiyatlananSatir")] int AyFiyatlananSatir = 0,
    [property: JsonPropertyName("ayFiyatlanmayanSatir")] int AyFiyatlanmayanSatir = 0,
    [property: JsonPropertyName("bekleyenSatir")] int BekleyenSatir = 0,
    [property: JsonPropertyName("bekleyenBelge")] int BekleyenBelge = 0,
    [property: JsonPropertyName("kilitliSatir")] int KilitliSatir = 0,
    [property: JsonPropertyName("sonIslemUtc")] string? SonIslemUtc = null);

/// <summary>
/// Nabız iade sipariş süpürmesinin sonucu. Kosuldu=false ise AtlanmaNedeni koşulmama nedenini verir;
/// Kosuldu=true ise belge, yazılan ve eşleşmeyen satır, hata sayıları ile toplam fark döner.
/// </summary>
public sealed record IadeSupurmeSonucDto(
    [property: JsonPropertyName("kosuldu")] bool Kosuldu = false,
    [property: JsonPropertyName("atlanmaNedeni")] string? AtlanmaNedeni = null,
    [property: JsonPropertyName("belge")] int Belge = 0,
    [property: JsonPropertyName("yazilanSatir")] int YazilanSatir = 0,
    [property: JsonPropertyName("eslesmeyenSatir")] int EslesmeyenSatir = 0,
    [property: JsonPropertyName("hata")] int Hata = 0,
    [property: JsonPropertyName("toplamFark")] decimal ToplamFark = 0m);

/// <summary>
/// Nabız e-irsaliye özeti. Seri için bekleyen ve eşik saati aşan kayıt sayısını, sıra ve boşluk bilgilerini,
/// son gönderim zamanını ve otomatik gönderim durumunu taşır.
/// </summary>
public sealed record NabizEIrsaliyeDto(
    [property: JsonPropertyName("seri")] string? Seri,
    [property: JsonPropertyName("bekleyen")] int Bekleyen,
    [property: JsonPropertyName("yasiAsan")] int YasiAsan,
    [property: JsonPropertyName("esikSaat")] int EsikSaat,
    [property: JsonPropertyName("siradakiSira")] int? SiradakiSira = null,
    [property: JsonPropertyName("enEskiSaat")] int? EnEskiSaat = null,
    [property: JsonPropertyName("siraUyumsuz")] int SiraUyumsuz = 0,
    [property: JsonPropertyName("sonGonderimYerel")] DateTime? SonGonderimYerel = null,
    [property: JsonPropertyName("bosluk")] int Bosluk = 0,
    [property: JsonPropertyName("boslukEsigi")] int? BoslukEsigi = null,
    [property: JsonPropertyName("barajSira")] int? BarajSira = null,
    [property: JsonPropertyName("otomatik")] bool Otomatik = false);
