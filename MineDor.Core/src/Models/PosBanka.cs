/*
 * Two records describe a POS bank: a display view without credentials, and an upsert shape with
 * credential fields.
 */
namespace MineDor.Core.Models;

/// <summary>
/// LogoUrl and TekCekimVarsayilan default to null and false when omitted.
/// </summary>
public sealed record PosBanka(
    int Id,
    string BankaKodu,
    string BankaAdi,
    string Altyapi,
    bool Aktif,
    bool TestModu,
    int MaxTaksit,
    string? LogoUrl = null,
    bool TekCekimVarsayilan = false);

/// <summary>
/// Id is nullable here, and LogoUrl is absent.
/// </summary>
public sealed record PosBankaUpsert(
    int? Id,
    string BankaKodu,
    string BankaAdi,
    string Altyapi,
    string? ClientId,
    string? StoreKey,
    string? ApiUser,
    string? ApiPassword,
    string? GatewayUrl,
    bool TestModu,
    int MaxTaksit,
    bool Aktif);
