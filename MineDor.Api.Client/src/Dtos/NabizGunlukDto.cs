/*
 * Immutable JSON record pairing integer counts with a list of NabizGunlukKullaniciDto rows, bound
 * via System.Text.Json attributes.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// PollingCagri defaults to null, so callers can construct the record without it.
/// </summary>
public sealed record NabizGunlukDto(
    [property: JsonPropertyName("gun")]            string Gun,
    [property: JsonPropertyName("aktifKullanici")] int AktifKullanici,
    [property: JsonPropertyName("toplamCagri")]    int ToplamCagri,
    [property: JsonPropertyName("kullanicilar")]   List<NabizGunlukKullaniciDto> Kullanicilar,
    [property: JsonPropertyName("pollingCagri")]   int? PollingCagri = null);
