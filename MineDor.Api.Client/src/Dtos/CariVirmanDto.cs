using System.Text.Json.Serialization;
using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

/// <summary>Cari virman istek gövdesi.</summary>
public sealed record CariVirmanIstekDto(
    [property: JsonPropertyName("musteriKod")] string MusteriKod,
    [property: JsonPropertyName("tedarikciKod")] string TedarikciKod,
    [property: JsonPropertyName("tutar")] decimal? Tutar = null,
    [property: JsonPropertyName("tarih")] string? Tarih = null,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("yon")] string? Yon = null);

/// <summary>Cari virman önizleme yanıt gövdesi.</summary>
public sealed record CariVirmanOnizlemeDto(
    [property: JsonPropertyName("musteriKod")] string MusteriKod,
    [property: JsonPropertyName("musteriUnvan")] string MusteriUnvan,
    [property: JsonPropertyName("tedarikciKod")] string TedarikciKod,
    [property: JsonPropertyName("tedarikciUnvan")] string TedarikciUnvan,
    [property: JsonPropertyName("musteriAlacak")] bool MusteriAlacak,
    [property: JsonPropertyName("musteriBakiyeOnce")] decimal MusteriBakiyeOnce,
    [property: JsonPropertyName("tedarikciBakiyeOnce")] decimal TedarikciBakiyeOnce,
    [property: JsonPropertyName("musteriBakiyeSonra")] decimal MusteriBakiyeSonra,
    [property: JsonPropertyName("tedarikciBakiyeSonra")] decimal TedarikciBakiyeSonra,
    [property: JsonPropertyName("tutar")] decimal Tutar,
    [property: JsonPropertyName("tarih")] DateTime? Tarih,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("seri")] string? Seri = null,
    [property: JsonPropertyName("uygulanabilir")] bool Uygulanabilir = false,
    [property: JsonPropertyName("engelNedeni")] string? EngelNedeni = null,
    [property: JsonPropertyName("uyarilar")] IReadOnlyList<string>? Uyarilar = null,
    [property: JsonPropertyName("mevcutVirman")] string? MevcutVirman = null);

/// <summary>Cari virman sonuç yanıt gövdesi.</summary>
public sealed record CariVirmanSonucDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("tarih")] DateTime Tarih,
    [property: JsonPropertyName("tutar")] decimal Tutar,
    [property: JsonPropertyName("aciklama")] string? Aciklama,
    [property: JsonPropertyName("musteriKod")] string MusteriKod,
    [property: JsonPropertyName("tedarikciKod")] string TedarikciKod,
    [property: JsonPropertyName("musteriAlacak")] bool MusteriAlacak,
    [property: JsonPropertyName("musteriBakiyeSonra")] decimal MusteriBakiyeSonra,
    [property: JsonPropertyName("tedarikciBakiyeSonra")] decimal TedarikciBakiyeSonra);

/// <summary>Cari virman DTO ↔ domain eşlemeleri.</summary>
public static class CariVirmanDtoMapping
{
    /// <summary>Domain isteği DTO'ya çevirir.</summary>
    public static CariVirmanIstekDto ToDto(this CariVirmanIstek i) =>
        new(i.MusteriKod, i.TedarikciKod, i.Tutar,
            i.Tarih?.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
            i.Aciklama, i.Yon);

    /// <summary>Önizleme DTO'sunu domain modele çevirir.</summary>
    public static CariVirmanOnizleme ToDomain(this CariVirmanOnizlemeDto d) => new(
        d.MusteriKod, d.MusteriUnvan, d.TedarikciKod, d.TedarikciUnvan,
        d.MusteriAlacak, d.MusteriBakiyeOnce, d.TedarikciBakiyeOnce,
        d.MusteriBakiyeSonra, d.TedarikciBakiyeSonra, d.Tutar, d.Tarih,
        d.Aciklama ?? string.Empty, d.Seri ?? "X", d.Uygulanabilir,
        d.EngelNedeni, d.Uyarilar ?? new List<string>(), d.MevcutVirman);

    /// <summary>Sonuç DTO'sunu domain modele çevirir.</summary>
    public static CariVirmanSonuc ToDomain(this CariVirmanSonucDto d) => new(
        d.Seri ?? "X", d.Sira, d.Tarih, d.Tutar, d.Aciklama ?? string.Empty,
        d.MusteriKod, d.TedarikciKod, d.MusteriAlacak,
        d.MusteriBakiyeSonra, d.TedarikciBakiyeSonra);
}
