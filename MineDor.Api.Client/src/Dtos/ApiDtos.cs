/*
 * Declares immutable positional records whose JSON property names are fixed by JsonPropertyName
 * attributes, so System.Text.Json reads and writes camelCase keys regardless of serializer naming
 * policy. The records carry data only and have no behavior.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Both lists default to null rather than an empty list, so code reading them must handle null as
/// well as empty.
/// </summary>
public sealed record KarNotrStokDto(
    [property: JsonPropertyName("kodlar")] List<string>? Kodlar = null,
    [property: JsonPropertyName("onekler")] List<string>? Onekler = null
);

/// <summary>
/// No parameter has a default, so code must pass every value when constructing it. Brut, Komisyon
/// and Net are nullable, so a JSON null stays null rather than becoming 0.
/// </summary>
public sealed record KartTahsilatBankaDto(
    [property: JsonPropertyName("bankaKod")] string BankaKod,
    [property: JsonPropertyName("bankaAd")] string BankaAd,
    [property: JsonPropertyName("tanimli")] bool Tanimli,
    [property: JsonPropertyName("islemSayisi")] int IslemSayisi,
    [property: JsonPropertyName("brut")] double? Brut,
    [property: JsonPropertyName("komisyon")] double? Komisyon,
    [property: JsonPropertyName("net")] double? Net
);

/// <summary>
/// Every parameter has a default, so it can be built with named arguments alone. Amounts are
/// non-nullable, so a JSON null cannot be told apart from 0. The three Kaynak values are nullable,
/// so an absent source stays distinct from 0.
/// </summary>
public sealed record IrsaliyeKalemSatirDto(
    [property: JsonPropertyName("uid")] string? Uid = null,
    [property: JsonPropertyName("satirNo")] int SatirNo = 0,
    [property: JsonPropertyName("stokKodu")] string? StokKodu = null,
    [property: JsonPropertyName("stokIsim")] string? StokIsim = null,
    [property: JsonPropertyName("birimAdi")] string? BirimAdi = null,
    [property: JsonPropertyName("miktar")] double Miktar = 0d,
    [property: JsonPropertyName("birimFiyat")] double BirimFiyat = 0d,
    [property: JsonPropertyName("tutar")] double Tutar = 0d,
    [property: JsonPropertyName("iskontoTutar")] double IskontoTutar = 0d,
    [property: JsonPropertyName("kdvTutar")] double KdvTutar = 0d,
    [property: JsonPropertyName("kdvOrani")] double KdvOrani = 0d,
    [property: JsonPropertyName("satirToplam")] double SatirToplam = 0d,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null,
    [property: JsonPropertyName("faturalandi")] bool Faturalandi = false,
    [property: JsonPropertyName("kilitli")] bool Kilitli = false,
    [property: JsonPropertyName("siparistenMi")] bool SiparistenMi = false,
    [property: JsonPropertyName("kaynakSeri")] string? KaynakSeri = null,
    [property: JsonPropertyName("kaynakSira")] int? KaynakSira = null,
    [property: JsonPropertyName("kaynakSatirNo")] int? KaynakSatirNo = null
);
