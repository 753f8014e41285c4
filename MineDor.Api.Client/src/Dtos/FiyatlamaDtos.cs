/*
 * Defines the JSON bodies for basket pricing: a request with header fields and a list of lines,
 * and a result line with quantity, unit price, three discount percentages, rates, computed amounts
 * and status flags. Each property's wire name is pinned with JsonPropertyName, so renaming a C#
 * member leaves the JSON unchanged.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Fiyatlama sonucu dönen sepet satırı.</summary>
public sealed record FiyatlamaSatirDto
{
    /// <summary>
    /// Text properties start as empty strings, so a property absent from the JSON reads as ""
    /// rather than null.
    /// </summary>
    [JsonPropertyName("sthGuid")] public string SthGuid { get; init; } = string.Empty;
    [JsonPropertyName("satirNo")] public int SatirNo { get; init; }
    [JsonPropertyName("stokKodu")] public string StokKodu { get; init; } = string.Empty;
    [JsonPropertyName("stokIsim")] public string StokIsim { get; init; } = string.Empty;
    [JsonPropertyName("birimAdi")] public string BirimAdi { get; init; } = string.Empty;
    [JsonPropertyName("miktar")] public decimal Miktar { get; init; }
    [JsonPropertyName("birimFiyat")] public decimal BirimFiyat { get; init; }
    [JsonPropertyName("isk1Yuzde")] public decimal Isk1Yuzde { get; init; }
    [JsonPropertyName("isk2Yuzde")] public decimal Isk2Yuzde { get; init; }
    [JsonPropertyName("isk3Yuzde")] public decimal Isk3Yuzde { get; init; }
    /// <summary>
    /// When the JSON omits kdvOrani, the rate stays at 20; any value sent, including 0, replaces
    /// it.
    /// </summary>
    [JsonPropertyName("kdvOrani")] public decimal KdvOrani { get; init; } = 20m;
    [JsonPropertyName("tevkifatOrani")] public decimal TevkifatOrani { get; init; }
    [JsonPropertyName("netTutar")] public decimal NetTutar { get; init; }
    [JsonPropertyName("kdvTutar")] public decimal KdvTutar { get; init; }
    [JsonPropertyName("satirToplam")] public decimal SatirToplam { get; init; }
    [JsonPropertyName("fiyatlandi")] public bool Fiyatlandi { get; init; }
    [JsonPropertyName("faturalandi")] public bool Faturalandi { get; init; }
    [JsonPropertyName("kilitli")] public bool Kilitli { get; init; }
    [JsonPropertyName("masraf")] public bool Masraf { get; init; }
    [JsonPropertyName("birimMaliyet")] public decimal BirimMaliyet { get; init; }
    [JsonPropertyName("siparisten")] public bool Siparisten { get; init; }
    /// <summary>
    /// The nullable teklif fields stay null when absent, so a missing value can be told apart from
    /// an empty string or zero.
    /// </summary>
    [JsonPropertyName("teklifSeri")] public string? TeklifSeri { get; init; }
    [JsonPropertyName("teklifSira")] public int? TeklifSira { get; init; }
    /// <summary>
    /// The orij values are nullable decimals, so null (not sent) differs from an explicit 0.
    /// </summary>
    [JsonPropertyName("orijBirimFiyat")] public decimal? OrijBirimFiyat { get; init; }
    [JsonPropertyName("orijIsk1Yuzde")] public decimal? OrijIsk1Yuzde { get; init; }
    [JsonPropertyName("orijIsk2Yuzde")] public decimal? OrijIsk2Yuzde { get; init; }
    [JsonPropertyName("orijIsk3Yuzde")] public decimal? OrijIsk3Yuzde { get; init; }
    [JsonPropertyName("orijMiktar")] public decimal? OrijMiktar { get; init; }
    [JsonPropertyName("degistirenAdi")] public string? DegistirenAdi { get; init; }
    /// <summary>
    /// This timestamp is kept as a raw string and is never parsed here, so callers must parse it
    /// themselves.
    /// </summary>
    [JsonPropertyName("degistirenZaman")] public string? DegistirenZaman { get; init; }
    [JsonPropertyName("mikroDegistirenAdi")] public string? MikroDegistirenAdi { get; init; }
}

/// <summary>Fiyatlama isteği gövdesi — fiyatlanacak sepet.</summary>
public sealed record FiyatlaIstekDto
{
    [JsonPropertyName("seri")] public string Seri { get; init; } = string.Empty;
    [JsonPropertyName("sira")] public int Sira { get; init; }
    [JsonPropertyName("cariKod")] public string CariKod { get; init; } = string.Empty;
    [JsonPropertyName("tarih")] public string Tarih { get; init; } = string.Empty;
    /// <summary>
    /// The list defaults to an empty collection, so an omitted satirlar gives zero lines instead of
    /// null. Its elements are FiyatlaSatirDto, not the result record above.
    /// </summary>
    [JsonPropertyName("satirlar")] public IReadOnlyList<FiyatlaSatirDto> Satirlar { get; init; } = new List<FiyatlaSatirDto>();
    /// <summary>
    /// This is null unless the caller sends a value.
    /// </summary>
    [JsonPropertyName("vadeOverrideGun")] public int? VadeOverrideGun { get; init; }
}
