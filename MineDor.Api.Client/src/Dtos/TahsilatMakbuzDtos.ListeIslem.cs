/*
 * Records here carry tahsilat makbuzu data between the client and the API, and System.Text.Json
 * binds each property to the lowercase or camelCase key in its JsonPropertyName. They cover a kasa
 * summary row, makbuz line items, the paged list envelope, the shared Ekle/Sil result, and the
 * body for correcting one line item. In the positional records, parameter defaults fill in any key
 * the JSON omits, but Vade and Tutar in the correction request have no defaults and must always be
 * supplied.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

// ── Liste / Detay DTO'ları ────────────────────────────────────────────────────

/// <summary>Tahsilat makbuzu liste / detay satırı.</summary>
public sealed record TahsilatMakbuzKasaOzetDto
{
    /// <summary>
    /// If the JSON has no kasaid key, this stays 0.
    /// </summary>
    [JsonPropertyName("kasaid")] public long KasaId { get; init; }
    /// <summary>
    /// The plural key "kasalar" binds to the singular Kasa, and the initializer leaves "" rather
    /// than null when the key is absent.
    /// </summary>
    [JsonPropertyName("kasalar")] public string Kasa { get; init; } = "";
    /// <summary>
    /// The key "odetarihi" binds to Tarih, and because it is nullable, an absent or null date stays
    /// null instead of becoming DateTime.MinValue.
    /// </summary>
    [JsonPropertyName("odetarihi")] public DateTime? Tarih { get; init; }
    [JsonPropertyName("fisno")] public string? FisNo { get; init; }
    /// <summary>
    /// The key "odemeturu" binds to Tur, which defaults to "" when absent.
    /// </summary>
    [JsonPropertyName("odemeturu")] public string Tur { get; init; } = "";
    [JsonPropertyName("cariid")] public long CariId { get; init; }
    [JsonPropertyName("carikodu")] public string CariKodu { get; init; } = "";
    [JsonPropertyName("ad")] public string Ad { get; init; } = "";
    [JsonPropertyName("tutar")] public double Tutar { get; init; }
    [JsonPropertyName("melumat")] public string? Melumat { get; init; }
    /// <summary>
    /// An int rather than a bool, so any whole number the API sends is kept as it is, and an absent
    /// key gives 0.
    /// </summary>
    [JsonPropertyName("borclanma")] public int Borclanma { get; init; }
}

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
