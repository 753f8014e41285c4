/*
 * Two immutable records map camelCase JSON fields to PascalCase properties through
 * JsonPropertyName, one field per constructor parameter. Each parameter has a default, so either
 * record can be built in code with any subset of arguments named. StokFiyatDto and
 * StokFiyatListeDto share the iskontoKodu, iskontoOranlari and dovizCinsi field names.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// FiyatListeNo is the one numeric parameter whose default is 1 rather than 0. Record equality
/// compares IskontoOranlari by list reference, so two instances whose lists hold the same rates
/// still compare unequal.
/// </summary>
public sealed record StokFiyatDto(
    [property: JsonPropertyName("stokKod")] string? StokKod = null,
    [property: JsonPropertyName("stokIsim")] string? StokIsim = null,
    [property: JsonPropertyName("birimAdi")] string? BirimAdi = null,
    [property: JsonPropertyName("fiyatBulundu")] bool FiyatBulundu = false,
    [property: JsonPropertyName("birimFiyat")] double BirimFiyat = 0,
    [property: JsonPropertyName("fiyatListeNo")] int FiyatListeNo = 1,
    [property: JsonPropertyName("iskontoKodu")] string? IskontoKodu = null,
    [property: JsonPropertyName("iskontoOranlari")] List<double>? IskontoOranlari = null,
    [property: JsonPropertyName("vergiPntr")] int VergiPntr = 0,
    [property: JsonPropertyName("kdvOrani")] double KdvOrani = 0,
    [property: JsonPropertyName("dovizCinsi")] int DovizCinsi = 0,
    [property: JsonPropertyName("birimMaliyet")] double BirimMaliyet = 0,
    [property: JsonPropertyName("birim2Ad")] string? Birim2Ad = null,
    [property: JsonPropertyName("birim2Carpan")] double Birim2Carpan = 0,
    [property: JsonPropertyName("birim3Ad")] string? Birim3Ad = null,
    [property: JsonPropertyName("birim3Carpan")] double Birim3Carpan = 0);

/// <summary>
/// GuncellemeTarihi is carried as a raw string, so no date parsing takes place here.
/// </summary>
public sealed record StokFiyatListeDto(
    [property: JsonPropertyName("listeNo")] int ListeNo = 0,
    [property: JsonPropertyName("listeAdi")] string? ListeAdi = null,
    [property: JsonPropertyName("brutFiyat")] double BrutFiyat = 0,
    [property: JsonPropertyName("iskontoKodu")] string? IskontoKodu = null,
    [property: JsonPropertyName("iskontoOranlari")] List<double>? IskontoOranlari = null,
    [property: JsonPropertyName("dovizCinsi")] int DovizCinsi = 0,
    [property: JsonPropertyName("guncellemeTarihi")] string? GuncellemeTarihi = null);
