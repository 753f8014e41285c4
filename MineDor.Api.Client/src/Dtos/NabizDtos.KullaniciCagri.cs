/*
 * Immutable records that System.Text.Json binds through their constructors. JsonPropertyName fixes
 * each JSON key, so renaming a C# parameter leaves the wire format unchanged. Records nest through
 * their List properties.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// OnlineSayi is read as its own number; nothing here ties it to Kullanicilar.Count.
/// </summary>
public sealed record NabizSimdiDto(
    [property: JsonPropertyName("onlineSayi")] int OnlineSayi,
    [property: JsonPropertyName("kullanicilar")] List<NabizOnlineKullaniciDto> Kullanicilar);

/// <summary>
/// SonAktiviteUtc stays a raw string, so any date parsing falls to callers.
/// </summary>
public sealed record NabizOnlineKullaniciDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string AdSoyad,
    [property: JsonPropertyName("sonAktiviteUtc")] string SonAktiviteUtc);

public sealed record NabizBugunDto(
    [property: JsonPropertyName("aktifKullanici")] int AktifKullanici,
    [property: JsonPropertyName("toplamCagri")] int ToplamCagri,
    [property: JsonPropertyName("hataSayisi")] int HataSayisi);

/// <summary>
/// A payload without "kullanicilar" leaves Kullanicilar null rather than empty, so readers must
/// null-check it.
/// </summary>
public sealed record NabizSurumDto(
    [property: JsonPropertyName("surum")] string Surum,
    [property: JsonPropertyName("kullanici")] int Kullanici,
    [property: JsonPropertyName("sonAktiviteUtc")] string SonAktiviteUtc,
    [property: JsonPropertyName("kullanicilar")] List<NabizSurumKullaniciDto>? Kullanicilar = null);

public sealed record NabizSurumKullaniciDto(
    [property: JsonPropertyName("kullaniciId")] int KullaniciId,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string AdSoyad,
    [property: JsonPropertyName("cagri")] int Cagri,
    [property: JsonPropertyName("sonAktiviteUtc")] string SonAktiviteUtc);

/// <summary>
/// OrtMs and MaxMs are int, so fractional JSON numbers such as 12.5 fail deserialization instead of
/// rounding.
/// </summary>
public sealed record NabizEndpointDto(
    [property: JsonPropertyName("method")] string Method,
    [property: JsonPropertyName("route")] string Route,
    [property: JsonPropertyName("cagri")] int Cagri,
    [property: JsonPropertyName("ortMs")] int OrtMs,
    [property: JsonPropertyName("maxMs")] int MaxMs);
