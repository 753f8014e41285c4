/*
 * Converts KDV tracking DTOs from the API into core domain records, turning missing amounts into
 * zero and a missing status into an empty string. The year-level mapping reuses the month mapping
 * for every month and for both summary months.
 */
using MineDor.Core.Models;

namespace MineDor.Api.Client.Dtos;

public static class KdvTakipDtoMapping
{
    /// <summary>
    /// The three Tahakkuk amounts stay nullable, unlike the other amounts. SonOdemeTarihi keeps
    /// only its date part.
    /// </summary>
    public static KdvTakipAy ToDomain(this KdvTakipAyDto d) => new(
        Yil:               d.Yil,
        Ay:                d.Ay,
        Hesaplanan:        d.Hesaplanan        ?? 0m,
        Indirilecek:       d.Indirilecek       ?? 0m,
        OncekiDevreden:    d.OncekiDevreden    ?? 0m,
        Sonuc:             d.Sonuc             ?? 0m,
        Odenecek:          d.Odenecek          ?? 0m,
        Devreden:          d.Devreden          ?? 0m,
        SorumluKdv:        d.SorumluKdv        ?? 0m,
        TahakkukVar:       d.TahakkukVar,
        TahakkukOdenecek:  d.TahakkukOdenecek,
        TahakkukDevreden:  d.TahakkukDevreden,
        TahakkukFarki:     d.TahakkukFarki,
        Durum:             d.Durum ?? string.Empty,
        SonOdemeTarihi:    DateOnly.FromDateTime(d.SonOdemeTarihi));

    /// <summary>
    /// A missing Aylar list becomes empty. A missing Ozet maps to a null summary.
    /// </summary>
    public static KdvTakip ToDomain(this KdvTakipDto d) => new(
        Yil:                 d.Yil,
        Aylar:               d.Aylar?.Select(a => a.ToDomain()).ToList() ?? [],
        Ozet:                d.Ozet is null ? null! : new KdvTakipOzet(
                                BeyanDonemi: d.Ozet.BeyanDonemi?.ToDomain(),
                                CariAy:      d.Ozet.CariAy?.ToDomain(),
                                KalanGun:    d.Ozet.KalanGun),
        OdenmemisTahakkuk:   d.OdenmemisTahakkuk ?? 0m);
}
