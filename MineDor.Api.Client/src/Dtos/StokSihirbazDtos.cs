using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// Stok kartı seçenekleri (dropdown'lar).
public sealed record StokAcmaSecenekleriDto(
    [property: JsonPropertyName("acmaAcik")] bool AcmaAcik,
    [property: JsonPropertyName("birimler")] List<string> Birimler,
    [property: JsonPropertyName("kdvSecenekleri")] List<StokKdvSecenegiDto> KdvSecenekleri);

/// Seçilebilir KDV dilimi.
public sealed record StokKdvSecenegiDto(
    [property: JsonPropertyName("oran")] int Oran,
    [property: JsonPropertyName("vergiPntr")] byte VergiPntr,
    [property: JsonPropertyName("muhGrupKodu")] string MuhGrupKodu,
    [property: JsonPropertyName("muhGrupAdi")] string MuhGrupAdi,
    [property: JsonPropertyName("muhKod")] string MuhKod);

/// Stok kodu müsaitlik cevabı.
public sealed record StokKodMusaitDto(
    [property: JsonPropertyName("kod")] string? Kod,
    [property: JsonPropertyName("musait")] bool Musait,
    [property: JsonPropertyName("mevcutStokAdi")] string? MevcutStokAdi);

/// Stok açma isteği.
public sealed record StokAcIstekDto(
    [property: JsonPropertyName("kod")] string Kod,
    [property: JsonPropertyName("isim")] string Isim,
    [property: JsonPropertyName("birim")] string Birim,
    [property: JsonPropertyName("kdvOrani")] int KdvOrani,
    [property: JsonPropertyName("istekKimligi")] string IstekKimligi);
