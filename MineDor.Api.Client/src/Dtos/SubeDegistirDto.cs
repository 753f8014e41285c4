using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// POST /siparis/fatura/{seri}/{sira}/sube-degistir istegi.
/// </summary>
public sealed record SubeDegistirRequestDto(
    [property: JsonPropertyName("yeniSubeNo")] int YeniSubeNo);

/// <summary>
/// Ayni endpoint'in 200 yanitinin payload'i.
/// </summary>
public sealed record SubeDegistirResponseDto(
    [property: JsonPropertyName("seri")] string Seri,
    [property: JsonPropertyName("sira")] int Sira,
    [property: JsonPropertyName("eskiSube")] int EskiSube,
    [property: JsonPropertyName("eskiSubeAdi")] string EskiSubeAdi,
    [property: JsonPropertyName("yeniSube")] int YeniSube,
    [property: JsonPropertyName("yeniSubeAdi")] string YeniSubeAdi,
    [property: JsonPropertyName("cariSatir")] int CariSatir,
    [property: JsonPropertyName("stokSatir")] int StokSatir,
    [property: JsonPropertyName("muhasebeSatir")] int MuhasebeSatir);
