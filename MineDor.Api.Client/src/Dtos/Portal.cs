/*
 * Records for a portal account suggestion, read and written by System.Text.Json under the
 * camelCase keys set by JsonPropertyName. PortalHesapOneriDto holds a suggested name, conflict
 * flags, warnings and existing accounts as PortalHesapOzetDto items. Keys missing from the JSON
 * take the constructor parameter defaults.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Only CariKod has no default. GorulecekCariSayisi defaults to 1, not 0. Omitted lists stay null
/// rather than empty, so callers must null-check them.
/// </summary>
public sealed record PortalHesapOneriDto(
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("cariUnvan")] string CariUnvan = "",
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("oneri")] string Oneri = "",
    [property: JsonPropertyName("adCakismasi")] bool AdCakismasi = false,
    [property: JsonPropertyName("personelCakismasi")] bool PersonelCakismasi = false,
    [property: JsonPropertyName("alternatifler")] List<string>? Alternatifler = null,
    [property: JsonPropertyName("uyarilar")] List<string>? Uyarilar = null,
    [property: JsonPropertyName("mevcutHesaplar")] List<PortalHesapOzetDto>? MevcutHesaplar = null,
    [property: JsonPropertyName("gorulecekCariSayisi")] int GorulecekCariSayisi = 1,
    [property: JsonPropertyName("gorulecekCariler")] List<PortalHesapCariDto>? GorulecekCariler = null);

/// <summary>
/// GorunenAd returns the first non-blank of SrmrkKodu and AdSoyad, else KullaniciAdi even when that
/// is blank; for example, SrmrkKodu "  " with AdSoyad "X" gives "X".
/// </summary>
public sealed record PortalHesapOzetDto(
    [property: JsonPropertyName("id")] int Id,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string? AdSoyad = null,
    [property: JsonPropertyName("aktif")] bool Aktif = true,
    [property: JsonPropertyName("srmrkKodu")] string? SrmrkKodu = null,
    [property: JsonPropertyName("gecicilikDurumu")] string? GecicilikDurumu = null,
    [property: JsonPropertyName("duzMetin")] string? DuzMetin = null,
    [property: JsonPropertyName("erpSifreli")] bool ErpSifreli = false,
    [property: JsonPropertyName("erpMevcut")] bool? ErpMevcut = null,
    [property: JsonPropertyName("erpYonetilemiyor")] bool ErpYonetilemiyor = false)
{
    /// <summary>GR için merkez kodu, değilse ad soyad, o da yoksa kullanıcı adı.</summary>
    public string GorunenAd => !string.IsNullOrWhiteSpace(SrmrkKodu) ? SrmrkKodu!
        : string.IsNullOrWhiteSpace(AdSoyad) ? KullaniciAdi : AdSoyad!;
}
