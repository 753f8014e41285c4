using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Bir kirilim halkasi (firma/sube/malzeme/alan) icin net satis/maliyet/kar
/// satiri. <see cref="AltEtiket"/>, <see cref="Seri"/>, <see cref="Sira"/>,
/// <see cref="Tarih"/> ve <see cref="FaturaGuid"/> null gelebilir.
/// </summary>
public sealed record KarZararKirilimSatirDto(
    [property: JsonPropertyName("anahtar")]       string  Anahtar,
    [property: JsonPropertyName("etiket")]        string  Etiket,
    [property: JsonPropertyName("netSatis")]      double  NetSatis,
    [property: JsonPropertyName("netMaliyet")]    double  NetMaliyet,
    [property: JsonPropertyName("netKar")]        double  NetKar,
    [property: JsonPropertyName("netKarYuzde")]   double  NetKarYuzde,
    [property: JsonPropertyName("hareketSayisi")] int     HareketSayisi,
    [property: JsonPropertyName("altEtiket")]     string? AltEtiket = null,
    [property: JsonPropertyName("seri")]          string? Seri      = null,
    [property: JsonPropertyName("sira")]          int?    Sira      = null,
    [property: JsonPropertyName("tarih")]         string? Tarih     = null,
    [property: JsonPropertyName("faturaGuid")]    string? FaturaGuid = null
);
