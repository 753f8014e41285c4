/*
 * Immutable records whose properties are bound to camelCase JSON names through System.Text.Json
 * attributes, covering chat users, a bare success flag and equivalent-stock groups with their
 * members, save payloads, save replies and suggestion entries.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

// API'deki stokGrupve MesajPanel ile ilgili basit DTOlar

public sealed record MesajlasilabilirKullaniciDto(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string AdSoyad,
    [property: JsonPropertyName("rol")] string Rol,
    [property: JsonPropertyName("online")] bool Online,
    [property: JsonPropertyName("sonGorulme")] string SonGorulme
);

/// <summary>
/// Maps only the hata flag; no message or payload field is read.
/// </summary>
public sealed record BasitBasariResponseDto([property: JsonPropertyName("hata")] bool Hata);

public sealed record MuadilKalemDto(
    [property: JsonPropertyName("stoKod")] string StoKod,
    [property: JsonPropertyName("stoIsim")] string StoIsim,
    [property: JsonPropertyName("birim")] string Birim
);

/// <summary>
/// NotAciklama may be null, but Kalemler is declared non-nullable.
/// </summary>
public sealed record MuadilGrupDto(
    [property: JsonPropertyName("grupId")] int GrupId,
    [property: JsonPropertyName("grupAd")] string GrupAd,
    [property: JsonPropertyName("birim")] string Birim,
    [property: JsonPropertyName("aktif")] bool Aktif,
    [property: JsonPropertyName("notAciklama")] string? NotAciklama,
    [property: JsonPropertyName("kalemler")] List<MuadilKalemDto> Kalemler
);

/// <summary>
/// Unlike MuadilGrupDto, GrupId and Birim are nullable and members are sent as plain stock-code
/// strings.
/// </summary>
public sealed record MuadilGrupUpsertDto(
    [property: JsonPropertyName("grupId")] int? GrupId,
    [property: JsonPropertyName("grupAd")] string GrupAd,
    [property: JsonPropertyName("birim")] string? Birim,
    [property: JsonPropertyName("notAciklama")] string? NotAciklama,
    [property: JsonPropertyName("stoKodlar")] List<string> StoKodlar
);

/// <summary>
/// Only grupId is bound; other JSON fields are ignored by default.
/// </summary>
public sealed record MuadilUpsertYanitDto([property: JsonPropertyName("grupId")] int GrupId);

/// <summary>
/// Same fields as MuadilKalemDto, but Birim is nullable.
/// </summary>
public sealed record MuadilOneriUyeDto(
    [property: JsonPropertyName("stoKod")] string StoKod,
    [property: JsonPropertyName("birim")] string? Birim,
    [property: JsonPropertyName("stoIsim")] string StoIsim
);
