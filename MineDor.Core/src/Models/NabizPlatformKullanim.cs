/*
 * Immutable per-platform record with Cagri count, UTC string, AppSurum and CihazKaydiVar flag;
 * every field required.
 */
namespace MineDor.Core.Models;

public sealed record NabizPlatformKullanim(
    string Platform,
    int Cagri,
    string SonKullanimUtc,
    string AppSurum,
    bool CihazKaydiVar);
