using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Portal hesabına merkez ekleme isteği.</summary>
public sealed record PortalHesapGrMerkezEkleIstekDto(
    [property: JsonPropertyName("cariKod")] string CariKod,
    [property: JsonPropertyName("srmrkKodu")] string SrmrkKodu);
