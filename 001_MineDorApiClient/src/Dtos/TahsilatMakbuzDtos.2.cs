using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

// ── Liste / Detay DTO'ları ────────────────────────────────────────────────────

/// <summary>Tahsilat makbuzu kalemi — detay endpoint'inden gelir.</summary>
public sealed record TahsilatMakbuzKalemDto(
    [property: JsonPropertyName("id")] long Id = 0,
    [property: JsonPropertyName("tip")] int Tip = 0,
    [property: JsonPropertyName("tutar")] double Tutar = 0,
    [property: JsonPropertyName("vade")] string? Vade = null,
    [property: JsonPropertyName("cekSenetNo")] string? CekSenetNo = null,
    [property: JsonPropertyName("banka")] string? Banka = null,
    [property: JsonPropertyName("sube")] string? Sube = null,
    [property: JsonPropertyName("borclu")] string? Borclu = null,
    [property: JsonPropertyName("kesideyeri")] string? Kesideyeri = null,
    [property: JsonPropertyName("chaTrefno")] string? ChaTrefno = null);

/// <summary>Listele endpoint'inin döndürdüğü zarf.</summary>
public sealed record TahsilatMakbuzListeYanitDto(
    [property: JsonPropertyName("toplamSayi")] int ToplamSayi = 0,
    [property: JsonPropertyName("sayfa")] int Sayfa = 1,
    [property: JsonPropertyName("sayfaBoyut")] int SayfaBoyut = 30,
    [property: JsonPropertyName("kayitlar")] List<TahsilatMakbuzOzetDto>? Kayitlar = null);

// ── İşlem sonuç DTO'ları (Ekle / Sil) ───────────────────────────────────────

/// <summary>Ekle ve Sil endpoint'lerinin ortak dönüş DTO'su.</summary>
/// <param name="Basarili">Kalıcı işlem gerçekleştiyse true.</param>
/// <param name="Durum">Durum etiketi.</param>
/// <param name="Mesaj">Durum ile uyumlu Türkçe mesaj.</param>
public sealed record TahsilatMakbuzIslemSonucDto(
    [property: JsonPropertyName("basarili")] bool Basarili = false,
    [property: JsonPropertyName("durum")] string Durum = "",
    [property: JsonPropertyName("mesaj")] string Mesaj = "");

/// <summary>Kalem düzeltme (YALNIZCA Tip=2 Çek kalemleri için) — PUT /{tahsilatId}/kalemler/{kalemId}.</summary>
public sealed record TahsilatMakbuzKalemDuzeltIstekDto(
    [property: JsonPropertyName("vade")] string Vade,
    [property: JsonPropertyName("tutar")] double Tutar,
    [property: JsonPropertyName("cekSenetNo")] string? CekSenetNo = null,
    [property: JsonPropertyName("banka")] string? Banka = null,
    [property: JsonPropertyName("sube")] string? Sube = null,
    [property: JsonPropertyName("borclu")] string? Borclu = null,
    [property: JsonPropertyName("kesideyeri")] string? Kesideyeri = null);
