/*
 * Defines the JSON-bound response records for a KDV İndirimi preview and result, and converts them
 * into the Core domain models. Each record property is bound to a camelCase JSON name through
 * JsonPropertyName. The mapping fills in defaults for fields that deserialization can leave null
 * when the JSON omits them.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

/// <summary>KDV İndirimi önizleme cevap modeli.</summary>
public sealed record KdvIndirimiOnizlemeDto(
    [property: JsonPropertyName("faturaSeri")] string FaturaSeri,
    [property: JsonPropertyName("faturaSira")] int FaturaSira,
    [property: JsonPropertyName("faturaTarihi")] DateTime? FaturaTarihi,
    [property: JsonPropertyName("faturaKdv")] decimal FaturaKdv,
    [property: JsonPropertyName("dekontTutar")] decimal DekontTutar,
    [property: JsonPropertyName("dekontTarihi")] DateTime? DekontTarihi,
    [property: JsonPropertyName("dekontSeri")] string DekontSeri,
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("cariUnvan")] string CariUnvan,
    [property: JsonPropertyName("sorumlulukMerkezi")] string? SorumlulukMerkezi,
    [property: JsonPropertyName("uygulanabilir")] bool Uygulanabilir,
    [property: JsonPropertyName("engelNedeni")] string? EngelNedeni,
    [property: JsonPropertyName("uyarilar")] List<string> Uyarilar,
    [property: JsonPropertyName("mevcutDekont")] string? MevcutDekont);

/// <summary>KDV İndirimi sonuç cevabı (oluşan dekont).</summary>
public sealed record KdvIndirimiSonucDto(
    [property: JsonPropertyName("faturaSeri")] string FaturaSeri,
    [property: JsonPropertyName("faturaSira")] int FaturaSira,
    [property: JsonPropertyName("faturaKdv")] decimal FaturaKdv,
    [property: JsonPropertyName("dekontSeri")] string DekontSeri,
    [property: JsonPropertyName("dekontSira")] int DekontSira,
    [property: JsonPropertyName("dekontTarihi")] DateTime DekontTarihi,
    [property: JsonPropertyName("tutar")] decimal Tutar,
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("sorumlulukMerkezi")] string? SorumlulukMerkezi);

public static class KdvIndirimiDtoMapping
{
    /// <summary>
    /// Arguments are passed by position, and many are strings, so a reordered domain constructor
    /// would swap values without a compile error. A null DekontSeri becomes "X", and a null
    /// Uyarilar becomes an empty list so callers can enumerate it without a null check; other
    /// nullable fields pass through unchanged.
    /// </summary>
    public static KdvIndirimiOnizleme ToDomain(this KdvIndirimiOnizlemeDto d) =>
        new(d.FaturaSeri, d.FaturaSira, d.FaturaTarihi, d.FaturaKdv, d.DekontTutar, d.DekontTarihi,
            d.DekontSeri ?? "X", d.CariKod, d.CariUnvan, d.SorumlulukMerkezi, d.Uygulanabilir,
            d.EngelNedeni, d.Uyarilar ?? new List<string>(), d.MevcutDekont);

    /// <summary>
    /// Applies the same "X" fallback for DekontSeri as the preview mapping.
    /// </summary>
    public static KdvIndirimiSonuc ToDomain(this KdvIndirimiSonucDto d) =>
        new(d.FaturaSeri, d.FaturaSira, d.FaturaKdv, d.DekontSeri ?? "X", d.DekontSira, d.DekontTarihi,
            d.Tutar, d.CariKod, d.SorumlulukMerkezi);
}
