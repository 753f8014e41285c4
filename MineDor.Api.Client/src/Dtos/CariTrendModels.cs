#nullable disable
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Günlük cari trend veri noktası.
    /// </summary>
    public sealed record CariTrendNoktasiDto(
        [property: JsonPropertyName("gun")] string Gun,
        [property: JsonPropertyName("cariSayisi")] int CariSayisi,
        [property: JsonPropertyName("toplamBorc")] double ToplamBorc,
        [property: JsonPropertyName("toplamAlacak")] double ToplamAlacak);

    /// <summary>
    /// Cari trend serisi.
    /// </summary>
    public sealed record CariTrendDto(
        [property: JsonPropertyName("noktalar")] List<CariTrendNoktasiDto> Noktalar);
}
