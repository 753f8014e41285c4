using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// WebAPI Cari nesnesi.
/// </summary>
public sealed record CariDto(
    [property: JsonPropertyName("kod")] string? Kod,
    [property: JsonPropertyName("unvan")] string? Unvan,
    [property: JsonPropertyName("unvan2")] string? Unvan2,
    [property: JsonPropertyName("email")] string? Email,
    [property: JsonPropertyName("cepTel")] string? CepTel,
    [property: JsonPropertyName("vergiNo")] string? VergiNo,
    [property: JsonPropertyName("vergiDairesi")] string? VergiDairesi,
    [property: JsonPropertyName("vergiDaireNo")] string? VergiDaireNo,
    [property: JsonPropertyName("plasiyer")] string? Plasiyer,
    [property: JsonPropertyName("bakiye")] double? Bakiye,
    [property: JsonPropertyName("cariDetay")] string? CariDetay,
    [property: JsonPropertyName("grupKodu")] string? GrupKodu);
