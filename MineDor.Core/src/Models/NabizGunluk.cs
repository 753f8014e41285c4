/*
 * Immutable per-Gun record with two counts, NabizGunlukKullanici entries read-only, and
 * PollingCagri defaulting to null.
 */
namespace MineDor.Core.Models;

public sealed record NabizGunluk(
    string Gun,
    int AktifKullanici,
    int ToplamCagri,
    System.Collections.Generic.IReadOnlyList<NabizGunlukKullanici> Kullanicilar,
    int? PollingCagri = null);
