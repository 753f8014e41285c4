namespace MineDor.Api.Client.Dtos;

/// <summary>PortalHesap genel a├з/kapat durumu.</summary>
public sealed record PortalHesapDurumDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("acik")] bool Acik = false,
    [property: System.Text.Json.Serialization.JsonPropertyName("herkeseAcik")] bool HerkeseAcik = false,
    [property: System.Text.Json.Serialization.JsonPropertyName("mesaj")] string? Mesaj = null);
