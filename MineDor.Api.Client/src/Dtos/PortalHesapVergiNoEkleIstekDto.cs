using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Portal hesabına vergi no ekleme isteği. <c>Aciklama</c> istege bagli.</summary>
public sealed record PortalHesapVergiNoEkleIstekDto(
    [property: JsonPropertyName("vergiNo")] string VergiNo,
    [property: JsonPropertyName("aciklama")] string? Aciklama = null);
