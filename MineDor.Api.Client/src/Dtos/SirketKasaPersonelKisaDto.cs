using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Şirket kasa sistemi - personel kısa satırı.</summary>
public sealed record SirketKasaPersonelKisaDto(
    [property: JsonPropertyName("id")]    int    Id    = 0,
    [property: JsonPropertyName("ad")]    string Ad    = "",
    [property: JsonPropertyName("tip")]   string Tip   = "",
    [property: JsonPropertyName("aktif")] bool   Aktif = true);
