/*
 * Records that map cash-box JSON: one status per creator with cash, cheque and note counts and
 * amounts, expenses, net cash, and delivered and carried-over totals, plus a summary that pairs a
 * Benim status with a Plasiyerler list.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Every parameter has a default, so properties absent from the JSON come back as zero or null.
    /// </summary>
    public sealed record KasaDurumDto(
        [property: JsonPropertyName("olusturanId")] int OlusturanId = 0,
        [property: JsonPropertyName("olusturanAdi")] string? OlusturanAdi = null,
        [property: JsonPropertyName("nakit")] double Nakit = 0d,
        [property: JsonPropertyName("cekAdet")] int CekAdet = 0,
        [property: JsonPropertyName("cekTutar")] double CekTutar = 0d,
        [property: JsonPropertyName("senetAdet")] int SenetAdet = 0,
        [property: JsonPropertyName("senetTutar")] double SenetTutar = 0d,
        [property: JsonPropertyName("masrafToplam")] double MasrafToplam = 0d,
        [property: JsonPropertyName("netNakit")] double NetNakit = 0d,
        [property: JsonPropertyName("teslimToplam")] double TeslimToplam = 0d,
        [property: JsonPropertyName("devirToplam")] double DevirToplam = 0d
    );

    /// <summary>
    /// Both members default to null, so callers must handle a missing entry or list.
    /// </summary>
    public sealed record KasaOzetDto(
        [property: JsonPropertyName("benim")] KasaDurumDto? Benim = null,
        [property: JsonPropertyName("plasiyerler")] List<KasaDurumDto>? Plasiyerler = null
    );
}
