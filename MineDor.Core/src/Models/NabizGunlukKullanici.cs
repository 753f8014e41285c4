/*
 * Immutable per-user entry: id, two name strings, Cagri count, UTC string; PollingCagri defaults
 * null.
 */
namespace MineDor.Core.Models;

public sealed record NabizGunlukKullanici(
    int KullaniciId, string KullaniciAdi, string AdSoyad, int Cagri, string SonAktiviteUtc, int? PollingCagri = null);
