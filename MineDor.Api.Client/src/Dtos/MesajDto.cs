/*
 * Immutable record that System.Text.Json reads and writes. Each positional property is bound to an
 * explicit camelCase JSON key, so renaming a C# property does not change the wire format.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// OlusturmaTarihi and DuzenlemeTarihi stay as raw strings and are never parsed here. Nullable
/// members are null when their key is missing or null.
/// </summary>
public sealed record MesajDto(
    [property: JsonPropertyName("id")] long Id,
    [property: JsonPropertyName("konusmaId")] long KonusmaId,
    [property: JsonPropertyName("gonderenKullaniciId")] int GonderenKullaniciId,
    [property: JsonPropertyName("gonderenAdSoyad")] string GonderenAdSoyad,
    [property: JsonPropertyName("tip")] string Tip,
    [property: JsonPropertyName("icerik")] string? Icerik,
    [property: JsonPropertyName("ekUrl")] string? EkUrl,
    [property: JsonPropertyName("ekMime")] string? EkMime,
    [property: JsonPropertyName("ekBoyut")] int? EkBoyut,
    [property: JsonPropertyName("cevapMesajId")] long? CevapMesajId,
    [property: JsonPropertyName("olusturmaTarihi")] string OlusturmaTarihi,
    [property: JsonPropertyName("duzenlemeTarihi")] string? DuzenlemeTarihi,
    [property: JsonPropertyName("silindiMi")] bool SilindiMi);
