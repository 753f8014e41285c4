/*
 * Carries one stock line's unit price and three discount percentages, with a parallel set of base
 * values, under camelCase JSON names. String keys default to empty rather than null when omitted.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Pazarlama arayüzünden gelen satır fiyatı (stok bazında).</summary>
public sealed record FiyatlaSatirDto
{
    [JsonPropertyName("sthGuid")] public string SthGuid { get; init; } = string.Empty;
    [JsonPropertyName("stokKod")] public string StokKod { get; init; } = string.Empty;
    [JsonPropertyName("birimFiyat")] public decimal BirimFiyat { get; init; }
    /// <summary>
    /// Three separate discount percentages; this record only holds them and does not combine them.
    /// </summary>
    [JsonPropertyName("isk1Yuzde")] public decimal Isk1Yuzde { get; init; }
    [JsonPropertyName("isk2Yuzde")] public decimal Isk2Yuzde { get; init; }
    [JsonPropertyName("isk3Yuzde")] public decimal Isk3Yuzde { get; init; }

    /// <summary>Kalem seçiminde SAI/GRAND tabanından gelen birim (readonly gösterim).</summary>
    [JsonPropertyName("tabanBirimFiyat")] public decimal TabanBirimFiyat { get; init; }

    [JsonPropertyName("tabanIsk1Yuzde")] public decimal TabanIsk1Yuzde { get; init; }
    [JsonPropertyName("tabanIsk2Yuzde")] public decimal TabanIsk2Yuzde { get; init; }
    [JsonPropertyName("tabanIsk3Yuzde")] public decimal TabanIsk3Yuzde { get; init; }
    /// <summary>
    /// Nullable, unlike the other base fields, so a missing base quantity stays distinct from zero.
    /// </summary>
    [JsonPropertyName("tabanMiktar")] public decimal? TabanMiktar { get; init; }
}
