using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// API'de /subeler/harf ve /subeler/harf-edit endpoint'lerinden donen ogeler ($values).
/// </summary>
public sealed record SubeDto([property: JsonPropertyName("no")] int No,
                             [property: JsonPropertyName("ad")] string Ad);

/// <summary>
/// API'de GET /siparis/fatura/{seri}/{sira}/sube endpoint'inden donen payload (camelCase JSON).
/// </summary>
public sealed record FaturaSubeDurumDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("cariUnvan")] string CariUnvan,
    [property: JsonPropertyName("mevcutSube")] int MevcutSube,
    [property: JsonPropertyName("mevcutSubeAdi")] string MevcutSubeAdi,
    [property: JsonPropertyName("kilitli")] bool Kilitli,
    [property: JsonPropertyName("resmilesti")] bool Resmilesti,
    [property: JsonPropertyName("degistirilebilir")] bool Degistirilebilir,
    [property: JsonPropertyName("engelNedeni")] string EngelNedeni,
    [property: JsonPropertyName("subeler")] List<SubeDto> Subeler);

public static class FaturaSubeDtoMapping
{
    /// <summary>
    /// The arguments are positional, so No and Ad must stay in the same order as Sube's constructor
    /// parameters.
    /// </summary>
    public static Sube ToDomain(this SubeDto d) => new(d.No, d.Ad);

    /// <summary>
    /// When Subeler is null, for example because the JSON has no "subeler" key, it becomes an empty
    /// list, so the domain model never holds a null list. Each item is converted through the
    /// SubeDto overload. Null strings pass through unchanged.
    /// </summary>
    public static FaturaSubeDurum ToDomain(this FaturaSubeDurumDto d) => new(
        Seri: d.Seri, Sira: d.Sira,
        CariKod: d.CariKod, CariUnvan: d.CariUnvan,
        MevcutSube: d.MevcutSube, MevcutSubeAdi: d.MevcutSubeAdi,
        Kilitli: d.Kilitli, Resmilesti: d.Resmilesti,
        Degistirilebilir: d.Degistirilebilir, EngelNedeni: d.EngelNedeni,
        Subeler: d.Subeler is { } s ? s.Select(x => x.ToDomain()).ToList() : new List<Sube>());

    /// <summary>
    /// Copies every field one to one, including the three row counts, with no defaults or checks.
    /// </summary>
    public static SubeDegistirSonuc ToDomain(this SubeDegistirResponseDto d) => new(
        Seri: d.Seri, Sira: d.Sira,
        EskiSube: d.EskiSube, EskiSubeAdi: d.EskiSubeAdi,
        YeniSube: d.YeniSube, YeniSubeAdi: d.YeniSubeAdi,
        CariSatir: d.CariSatir, StokSatir: d.StokSatir, MuhasebeSatir: d.MuhasebeSatir);
}
