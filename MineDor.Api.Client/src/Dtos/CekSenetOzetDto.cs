using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Serialization;
using MineDor.Core.Bicim;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Kasadaki çek ve senet özeti — kart satırı beslemesi.
/// </summary>
/// <param name="CekAdet">Çek satırı sayısı.</param>
/// <param name="CekTutar">Bu çeklerin toplam tutarı, TL.</param>
/// <param name="SenetAdet">Senet satırı sayısı.</param>
/// <param name="SenetTutar">Bu senetlerin toplam tutarı, TL.</param>
public sealed record CekSenetOzetDto(
    [property: JsonPropertyName("cekAdet")] int CekAdet = 0,
    [property: JsonPropertyName("cekTutar")] double CekTutar = 0,
    [property: JsonPropertyName("senetAdet")] int SenetAdet = 0,
    [property: JsonPropertyName("senetTutar")] double SenetTutar = 0)
{
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Kart üzerindeki ayırıcıyla ("  •  ") yalnız adedi sıfırdan büyük olan
    /// bileşenler birleşir: "62 çek 289.125 ₺  •  8 senet 120.050 ₺".
    /// İkisi de yoksa "Kasada çek/senet yok" döner.
    /// </summary>
    public string KartAciklamasi()
    {
        // Casting double to decimal throws OverflowException for NaN, infinity or magnitudes
        // beyond the decimal range, so an unusual amount from the server fails the whole card
        // text.
        static string Tl(double v) => TrBicim.ParaTam((decimal)v);
        var parcalar = new List<string>(2);
        // A part is shown only when its count is positive; a nonzero amount with a zero or
        // negative count is dropped.
        if (CekAdet > 0) parcalar.Add($"{CekAdet} çek {Tl(CekTutar)}");
        if (SenetAdet > 0) parcalar.Add($"{SenetAdet} senet {Tl(SenetTutar)}");
        // With both parts present, the result reads like "2 çek … ₺  •  1 senet … ₺".
        return parcalar.Count > 0 ? string.Join("  •  ", parcalar) : "Kasada çek/senet yok";
    }
}
