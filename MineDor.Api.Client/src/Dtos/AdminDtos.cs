using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Atanabilir roller.</summary>
public sealed record RolSecenegiDto(
    [property: JsonPropertyName("rol")] string Rol = "",
    [property: JsonPropertyName("aciklama")] string Aciklama = "",
    [property: JsonPropertyName("atanabilir")] bool Atanabilir = true);

/// <summary>Kullanıcı açma isteği.</summary>
public sealed record KullaniciAcmaIstegiDto(
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi,
    [property: JsonPropertyName("adSoyad")] string AdSoyad,
    [property: JsonPropertyName("rol")] string Rol,
    [property: JsonPropertyName("temsilciKodu")] string? TemsilciKodu = null,
    [property: JsonPropertyName("sifre")] string? Sifre = null,
    [property: JsonPropertyName("mikroKullaniciNo")] int? MikroKullaniciNo = null);

/// <summary>Kullanıcı açma yanıtı.</summary>
public sealed record KullaniciAcmaYanitiDto(
    [property: JsonPropertyName("id")] int Id = 0,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi = "",
    [property: JsonPropertyName("adSoyad")] string AdSoyad = "",
    [property: JsonPropertyName("rol")] string Rol = "",
    [property: JsonPropertyName("sifre")] string Sifre = "",
    [property: JsonPropertyName("uyarilar")] List<string>? Uyarilar = null);

/// <summary>Şifre sıfırlama / üretme yanıtı.</summary>
public sealed record SifreYenilemeYanitiDto(
    [property: JsonPropertyName("id")] int Id = 0,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi = "",
    [property: JsonPropertyName("sifre")] string Sifre = "",
    [property: JsonPropertyName("iptalEdilenOturum")] int IptalEdilenOturum = 0);

/// <summary>Kullanıcı rolü değiştirme isteği.</summary>
public sealed record RolDegistirmeIstegiDto(
    [property: JsonPropertyName("yeniRol")] string YeniRol);

/// <summary>Kullanıcı aktif/deaktif yanıtı.</summary>
public sealed record KullaniciDurumYanitiDto(
    [property: JsonPropertyName("id")] int Id = 0,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi = "",
    [property: JsonPropertyName("rol")] string Rol = "",
    [property: JsonPropertyName("aktif")] bool Aktif = true,
    [property: JsonPropertyName("iptalEdilenOturum")] int IptalEdilenOturum = 0);
