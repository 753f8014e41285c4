/*
 * Immutable records that System.Text.Json maps to fixed JSON field names through JsonPropertyName.
 * One record nests participant records, one request carries a list of user ids, and its response
 * returns a single long id.
 */
namespace MineDor.Api.Client.Dtos;

using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

/// <summary>
/// Both date fields stay raw strings, so callers parse them. KarsiTaraf and each Uyeler entry share
/// the KonusmaKatilimciDto shape.
/// </summary>
public sealed record KonusmaDto(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("tip")] string Tip,
    [property: JsonPropertyName("ad")] string? Ad,
    [property: JsonPropertyName("olusturanKullaniciId")] int OlusturanKullaniciId,
    [property: JsonPropertyName("olusturmaTarihi")] string OlusturmaTarihi,
    [property: JsonPropertyName("sonMesajTarihi")] string SonMesajTarihi,
    [property: JsonPropertyName("sonMesajOnizleme")] string? SonMesajOnizleme,
    [property: JsonPropertyName("sonMesajGonderenAd")] string? SonMesajGonderenAd,
    [property: JsonPropertyName("okunmamisSayisi")] int OkunmamisSayisi,
    [property: JsonPropertyName("karsiTaraf")] KonusmaKatilimciDto? KarsiTaraf,
    [property: JsonPropertyName("uyeler")] List<KonusmaKatilimciDto> Uyeler);

/// <summary>
/// A missing or null sonGorulme field deserializes to null.
/// </summary>
public sealed record KonusmaKatilimciDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string AdSoyad,
    [property: JsonPropertyName("rol")] string Rol,
    [property: JsonPropertyName("online")] bool Online,
    [property: JsonPropertyName("sonGorulme")] string? SonGorulme);

/// <summary>
/// With default serializer options, a null Ad is written as "ad": null rather than omitted.
/// </summary>
public sealed record KonusmaOlusturRequestDto(
    [property: JsonPropertyName("tip")] string Tip,
    [property: JsonPropertyName("ad")] string? Ad,
    [property: JsonPropertyName("kullaniciIdleri")] List<int> KullaniciIdleri);

/// <summary>
/// KonusmaId is a long, the same type as KonusmaDto.Id.
/// </summary>
public sealed record KonusmaOlusturResponseDto(
    [property: JsonPropertyName("konusmaId")] long KonusmaId);
