using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Portal hesabının şifresini kullanıcının yazdığı şifreye sıfırlama isteği. <c>ErpOlustur</c> true ise
/// aynı geçici şifreyle ERP (CARIMOB) girişi de oluşturulur.
/// </summary>
public sealed record PortalHesapSifreSifirlaIstekDto(
    [property: JsonPropertyName("sifre")] string Sifre,
    [property: JsonPropertyName("erpOlustur")] bool ErpOlustur = false);

/// <summary>Sorumluluk merkezi koduyla eşleşen ERP GR girişi; eşleşme yoksa <c>GrAdi</c> boş.</summary>
public sealed record PortalHesapErpEslesenDto(
    [property: JsonPropertyName("grAdi")] string? GrAdi = null);
