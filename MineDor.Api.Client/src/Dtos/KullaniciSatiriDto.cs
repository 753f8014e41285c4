/*
 * Defines an immutable record that System.Text.Json maps to and from camelCase JSON properties,
 * with one constructor parameter for each property.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so a property missing from the JSON keeps its default here: Aktif
/// falls back to true, the other flags to false, numbers to 0 and strings to empty.
/// </summary>
public sealed record KullaniciSatiriDto(
    [property: JsonPropertyName("id")] int Id = 0,
    [property: JsonPropertyName("kullaniciAdi")] string KullaniciAdi = "",
    [property: JsonPropertyName("adSoyad")] string AdSoyad = "",
    [property: JsonPropertyName("rol")] string Rol = "",
    [property: JsonPropertyName("temsilciKodu")] string TemsilciKodu = "",
    [property: JsonPropertyName("mikroKullaniciNo")] int MikroKullaniciNo = 0,
    [property: JsonPropertyName("aktif")] bool Aktif = true,
    [property: JsonPropertyName("acikOturum")] int AcikOturum = 0,
    [property: JsonPropertyName("kendisi")] bool Kendisi = false);
