/*
 * Describes incoming documents as the JSON client reads them: each GelenBelgeDto maps one
 * document's camelCase JSON fields to properties, and GelenBelgeListeYanitiDto wraps a list of
 * them with the queried date range and a count. Only Uuid and BelgeTuru must be passed
 * positionally, and the rest default to null, so partial payloads still construct.
 */
namespace MineDor.Api.Client.Dtos;

public sealed record GelenBelgeDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("uuid")] string? Uuid,
    [property: System.Text.Json.Serialization.JsonPropertyName("belgeTuru")] string? BelgeTuru,
    [property: System.Text.Json.Serialization.JsonPropertyName("belgeNo")] string? BelgeNo = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("faturaTipi")] string? FaturaTipi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("faturaTuru")] string? FaturaTuru = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("gonderenVkn")] string? GonderenVkn = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("gonderenUnvan")] string? GonderenUnvan = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("belgeTarihi")] string? BelgeTarihi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("tutar")] decimal? Tutar = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("dovizKodu")] string? DovizKodu = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("kalemSayisi")] int? KalemSayisi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("cariKod")] string? CariKod = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("cariUnvan")] string? CariUnvan = null)
{
    /// <summary>
    /// The match ignores case, so "IRSALIYE" and "irsaliye" both count; a null BelgeTuru gives
    /// false rather than throwing.
    /// </summary>
    public bool IrsaliyeMi => string.Equals(BelgeTuru, "irsaliye", StringComparison.OrdinalIgnoreCase);
}

/// <summary>
/// When built without the optional arguments, OzetlenemeyenSayisi stays 0 and both date bounds stay
/// null.
/// </summary>
public sealed record GelenBelgeListeYanitiDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("belgeler")] List<GelenBelgeDto> Belgeler,
    [property: System.Text.Json.Serialization.JsonPropertyName("baslangicTarihi")] string? BaslangicTarihi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("bitisTarihi")] string? BitisTarihi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("ozetlenemeyenSayisi")] int OzetlenemeyenSayisi = 0);
