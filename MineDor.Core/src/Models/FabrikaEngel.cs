/*
 * Immutable record holding a group key, group name and creation value as strings.
 */
namespace MineDor.Core.Models;

public sealed record FabrikaEngel(
    string GrupAnahtari,
    string GrupAd,
    string OlusturmaT);
