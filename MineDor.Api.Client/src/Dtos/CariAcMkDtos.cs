/*
 * Declares immutable JSON payload records in two request/response pairs. Each positional parameter
 * becomes a property whose wire name is fixed by JsonPropertyName, so renaming a C# parameter
 * leaves the JSON unchanged, while editing an attribute string changes the contract.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
namespace MineDor.Api.Client.Dtos;
/// <summary>
/// System.Text.Json binds this record through its constructor, so any member missing from incoming
/// JSON arrives as null, 0 or false. The int fields are written as JSON numbers and the bool fields
/// as true/false.
/// </summary>
public sealed record CariAcIstekDto([property: JsonPropertyName("vknTckn")] string VknTckn, [property: JsonPropertyName("unvan")] string Unvan, [property: JsonPropertyName("unvan2")] string Unvan2, [property: JsonPropertyName("plakaKodu")] string PlakaKodu, [property: JsonPropertyName("vdaireAdi")] string VdaireAdi, [property: JsonPropertyName("vdaireKodu")] string VdaireKodu, [property: JsonPropertyName("grupKodu")] string GrupKodu, [property: JsonPropertyName("odemePlanGun")] int OdemePlanGun, [property: JsonPropertyName("temsilciKodu")] string TemsilciKodu, [property: JsonPropertyName("email")] string Email, [property: JsonPropertyName("adres")] string Adres, [property: JsonPropertyName("il")] string Il, [property: JsonPropertyName("ilce")] string Ilce, [property: JsonPropertyName("postaKodu")] string PostaKodu, [property: JsonPropertyName("telefonBolge")] string TelefonBolge, [property: JsonPropertyName("telefon")] string Telefon, [property: JsonPropertyName("eFaturaMukellefi")] bool EFaturaMukellefi, [property: JsonPropertyName("eIrsaliyeMukellefi")] bool EIrsaliyeMukellefi, [property: JsonPropertyName("eFaturaAlias")] string EFaturaAlias, [property: JsonPropertyName("eIrsaliyeAlias")] string EIrsaliyeAlias, [property: JsonPropertyName("sirketTuru")] int SirketTuru, [property: JsonPropertyName("istekKimligi")] string IstekKimligi);
/// <summary>
/// Uyarilar is null, not empty, when the JSON omits it.
/// </summary>
public sealed record CariAcYanitDto([property: JsonPropertyName("cariKod")] string CariKod, [property: JsonPropertyName("unvan")] string Unvan, [property: JsonPropertyName("uyarilar")] List<string> Uyarilar);
public sealed record CariBaglantiSartiIstekDto([property: JsonPropertyName("metin")] string Metin, [property: JsonPropertyName("beklenenMetin")] string BeklenenMetin);
/// <summary>
/// Every parameter has a default, so omitted JSON members take these values: false, empty strings,
/// and null for Metin.
/// </summary>
public sealed record CariBaglantiSartiYanitDto([property: JsonPropertyName("basarili")] bool Basarili = false, [property: JsonPropertyName("durum")] string Durum = "", [property: JsonPropertyName("mesaj")] string Mesaj = "", [property: JsonPropertyName("metin")] string Metin = null);
