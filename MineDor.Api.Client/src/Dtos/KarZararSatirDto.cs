using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Kar/zarar sonucu tek bir detay satiri.
/// </summary>
/// <param name="NetSatis">Satis tutari - satis iadesi tutari.</param>
/// <param name="NetKar"><c>NetSatis − NetMaliyet</c>.</param>
/// <param name="NetKarYuzde"><c>NetKar / NetSatis</c> (NetSatis≤0 ise 0).</param>
/// <param name="Etiket">Periyot etiketi: "2026-10-05" / "2026-10" / "2026". Null = toplam.</param>
/// <param name="HareketSayisi">Kapsamdaki hareket sayisi.</param>
public sealed record KarZararSatirDto(
    [property: JsonPropertyName("etiket")] string? Etiket,
    [property: JsonPropertyName("satisTutar")] double SatisTutar,
    [property: JsonPropertyName("satisIadeTutar")] double SatisIadeTutar,
    [property: JsonPropertyName("netSatis")] double NetSatis,
    [property: JsonPropertyName("maliyetTutar")] double MaliyetTutar,
    [property: JsonPropertyName("iadeMaliyetTutar")] double IadeMaliyetTutar,
    [property: JsonPropertyName("netMaliyet")] double NetMaliyet,
    [property: JsonPropertyName("netKar")] double NetKar,
    [property: JsonPropertyName("netKarYuzde")] double NetKarYuzde,
    [property: JsonPropertyName("hareketSayisi")] int HareketSayisi);
