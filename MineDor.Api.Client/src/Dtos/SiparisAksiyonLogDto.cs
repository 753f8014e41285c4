using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// SiparisAksiyonLog satırı (built-in + custom aksiyon geçmişinden).
/// OncekiOnayciAdi: PERSONEL tablosundan lookup'lanmış (varsa).
/// </summary>
public sealed record SiparisAksiyonLogDto(
    [property: JsonPropertyName("logId")]         long    LogId,
    [property: JsonPropertyName("olusturmaT")]    string? OlusturmaT,
    [property: JsonPropertyName("kullaniciId")]   int     KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")]  string? KullaniciAdi,
    [property: JsonPropertyName("aksiyon")]       string? Aksiyon,
    [property: JsonPropertyName("sipSeri")]       string? SipSeri,
    [property: JsonPropertyName("sipSira")]       int     SipSira,
    [property: JsonPropertyName("sipSatirNo")]    int     SipSatirNo,
    [property: JsonPropertyName("oncekiOnayci")]  int?    OncekiOnayci,
    [property: JsonPropertyName("oncekiKapatFl")] bool?   OncekiKapatFl,
    [property: JsonPropertyName("stokKodu")]      string? StokKodu,
    [property: JsonPropertyName("stokIsim")]      string? StokIsim,
    [property: JsonPropertyName("cariKodu")]      string? CariKodu,
    [property: JsonPropertyName("cariUnvan")]     string? CariUnvan,
    [property: JsonPropertyName("oncekiOnayciAdi")] string? OncekiOnayciAdi);
