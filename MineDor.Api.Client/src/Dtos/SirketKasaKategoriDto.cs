using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Şirket kasa sistemi - SKASA kategori satırı (API list).</summary>
public sealed record SirketKasaKategoriDto(
    [property: JsonPropertyName("id")]    int    Id    = 0,
    [property: JsonPropertyName("ad")]    string Ad    = "",
    [property: JsonPropertyName("sira")]  int    Sira  = 0,
    [property: JsonPropertyName("yon")]   byte   Yon   = 0,
    /// <summary>ON_FL: aktif / pasif.</summary>
    [property: JsonPropertyName("aktif")] bool   Aktif = true,
    /// <summary>Sistem korumalı kategori.</summary>
    [property: JsonPropertyName("sistem")] bool  Sistem = false);
