/*
 * Immutable records that carry JSON payloads for the POS API client. The `property:` target puts
 * each `JsonPropertyName` attribute on the generated property, so the JSON names stay fixed even
 * if a C# parameter is renamed.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// `ExpiresAt` stays a string, so no date parsing happens during (de)serialization.
/// </summary>
public sealed record PosOdeme3dBaslatYanitDto(
    [property: JsonPropertyName("orderId")] string OrderId,
    [property: JsonPropertyName("html3dForm")] string Html3dForm,
    [property: JsonPropertyName("basariUrl")] string BasariUrl,
    [property: JsonPropertyName("hataUrl")] string HataUrl,
    [property: JsonPropertyName("expiresAt")] string ExpiresAt);

/// <summary>
/// `MakbuzSeri` falls back to "MG" whenever a caller constructs the record without it.
/// </summary>
public sealed record PosMikroAktarildiIstekDto(
    [property: JsonPropertyName("makbuzNo")] string MakbuzNo,
    [property: JsonPropertyName("makbuzSeri")] string MakbuzSeri = "MG");

/// <summary>
/// Optional parameters follow the credential fields: `Id` stays null unless given, `TestModu`
/// defaults to false, `MaxTaksit` to 12 and `Aktif` to true.
/// </summary>
public sealed record PosBankaUpsertDto(
    [property: JsonPropertyName("bankaKodu")] string BankaKodu,
    [property: JsonPropertyName("bankaAdi")] string BankaAdi,
    [property: JsonPropertyName("altyapi")] string Altyapi,
    [property: JsonPropertyName("clientId")] string ClientId,
    [property: JsonPropertyName("storeKey")] string StoreKey,
    [property: JsonPropertyName("apiUser")] string ApiUser,
    [property: JsonPropertyName("apiPassword")] string ApiPassword,
    [property: JsonPropertyName("gatewayUrl")] string GatewayUrl,
    [property: JsonPropertyName("id")] int? Id = null,
    [property: JsonPropertyName("testModu")] bool TestModu = false,
    [property: JsonPropertyName("maxTaksit")] int MaxTaksit = 12,
    [property: JsonPropertyName("aktif")] bool Aktif = true);
