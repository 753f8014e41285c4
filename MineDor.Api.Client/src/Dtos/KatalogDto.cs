using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Katalog paketi.</summary>
public sealed record KatalogDto(
    [property: JsonPropertyName("id")]          string   Id,
    [property: JsonPropertyName("ad")]          string   Ad,
    [property: JsonPropertyName("kategori")]    string   Kategori,
    [property: JsonPropertyName("versiyon")]    string   Versiyon,
    [property: JsonPropertyName("dosyaUrl")]    string   DosyaUrl,
    [property: JsonPropertyName("boyutByte")]   long?    BoyutByte,
    [property: JsonPropertyName("onizlemeUrl")] string?  OnizlemeUrl = null
);
