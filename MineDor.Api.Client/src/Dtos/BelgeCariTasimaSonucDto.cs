using System.Text.Json.Serialization;
using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// One-click transfer sonucu. Hem preview hem uygulanan transfer ayni sekilde
/// doner; UI yalniz alanlara bakarak hareket dokum listesi gosterir.
/// </summary>
public sealed record BelgeCariTasimaSonucDto(
    [property: JsonPropertyName("tur")] string     Tur,
    [property: JsonPropertyName("seri")] string     Seri,
    [property: JsonPropertyName("sira")] int        Sira,
    [property: JsonPropertyName("eskiCariKod")] string     EskiCariKod,
    [property: JsonPropertyName("yeniCariKod")] string     YeniCariKod,
    [property: JsonPropertyName("yeniCariUnvan")] string     YeniCariUnvan,
    [property: JsonPropertyName("etki")] BelgeCariTasimaEtkiDto Etki,
    /// <summary>Apply edilen transferde audit log ID (LGLOGODENEME.ID);
    /// preview'larda 0 doner — UI bu durumda "tasindi" badge'i gostermez.</summary>
    [property: JsonPropertyName("logId")] long       LogId);

/// <summary>
/// Application katmani ↔ transport katmani sinir haritalamasi.
/// Core <c>BelgeCariHedef</c>/<c>BelgeCariTasimaEtki</c> readonly record struct-tipleri;
/// JSON deserializasyonu icin yalniz transport tip seti gerekir.
/// </summary>
public static class BelgeCariTasimaDtoMapping
{
    /// <summary>
    /// Straight field copy; no defaults are applied, so null values from the server pass through as
    /// they are.
    /// </summary>
    public static BelgeCariHedef ToDomain(this BelgeCariHedefDto d)
        => new(d.Kod, d.Unvan, d.MuhKod);

    /// <summary>
    /// A null effect block maps to all-zero counts, so previews or results that omit "etki" still
    /// carry a usable effect instead of throwing.
    /// </summary>
    public static BelgeCariTasimaEtki ToDomain(this BelgeCariTasimaEtkiDto? d)
        => d is null
            ? new BelgeCariTasimaEtki(0, 0, 0, 0, 0)
            : new BelgeCariTasimaEtki(d.CariHareket, d.StokHareket, d.Portfoy, d.Siparis, d.AppKopya);

    /// <summary>
    /// Uyarilar is normalised to an empty list when absent, so callers can iterate warnings without
    /// a null check; Etki goes through the null-tolerant mapping above.
    /// </summary>
    public static BelgeCariTasimaOnizleme ToDomain(this BelgeCariTasimaOnizlemeDto d)
        => new(
            Tur:             d.Tur,
            EvrakTip:        d.EvrakTip,
            Seri:            d.Seri,
            Sira:            d.Sira,
            Tarih:           d.Tarih,
            Tutar:           d.Tutar,
            MevcutCariKod:   d.MevcutCariKod,
            MevcutCariUnvan: d.MevcutCariUnvan,
            HedefCariKod:    d.HedefCariKod,
            HedefCariUnvan:  d.HedefCariUnvan,
            OrtakMuhKod:     d.OrtakMuhKod,
            Tasinabilir:     d.Tasinabilir,
            EngelNedeni:     d.EngelNedeni,
            Uyarilar:        d.Uyarilar ?? new List<string>(),
            Etki:            d.Etki.ToDomain());

    /// <summary>
    /// LogId is copied unchanged, so a preview's 0 survives into the domain result and still tells
    /// the UI not to show the moved badge.
    /// </summary>
    public static BelgeCariTasimaSonuc ToDomain(this BelgeCariTasimaSonucDto d)
        => new(
            Tur:            d.Tur,
            Seri:           d.Seri,
            Sira:           d.Sira,
            EskiCariKod:    d.EskiCariKod,
            YeniCariKod:    d.YeniCariKod,
            YeniCariUnvan:  d.YeniCariUnvan,
            Etki:           d.Etki.ToDomain(),
            LogId:          d.LogId);
}
