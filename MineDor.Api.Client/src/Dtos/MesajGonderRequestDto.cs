/*
 * Request body where only Icerik has to be passed; Tip defaults to "metin", and the attachment and
 * CevapMesajId fields default to null.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record MesajGonderRequestDto(
    [property: JsonPropertyName("icerik")] string? Icerik,
    [property: JsonPropertyName("tip")] string? Tip = "metin",
    [property: JsonPropertyName("ekUrl")] string? EkUrl = null,
    [property: JsonPropertyName("ekMime")] string? EkMime = null,
    [property: JsonPropertyName("ekBoyut")] int? EkBoyut = null,
    [property: JsonPropertyName("cevapMesajId")] long? CevapMesajId = null);
