/*
 * Immutable record keyed by TokenId with platform, OS and UTC strings; AppSurum defaults to null.
 */
namespace MineDor.Core.Models;

public sealed record NabizCihaz(
    int TokenId, string Platform, string CihazAdi, string OsSurum, string SonGuncellemeUtc, string? AppSurum = null);
