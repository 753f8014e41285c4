/*
 * Two JSON records: PosKomisyonDahilCozumDto holds an optional list of PosTaksitDurumDto entries.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Every parameter has a default, so the bare instance is Taksit 0, false, Oran 0.
/// </summary>
public sealed record PosTaksitDurumDto(
    [property: JsonPropertyName("taksit")] int Taksit = 0,
    [property: JsonPropertyName("komisyonDahil")] bool KomisyonDahil = false,
    [property: JsonPropertyName("oran")] double Oran = 0);

/// <summary>
/// Defaults are MaxTaksit 1, Kaynak "yok" and a null Taksitler list.
/// </summary>
public sealed record PosKomisyonDahilCozumDto(
    [property: JsonPropertyName("maxTaksit")] int MaxTaksit = 1,
    [property: JsonPropertyName("kaynak")] string Kaynak = "yok",
    [property: JsonPropertyName("taksitler")] List<PosTaksitDurumDto>? Taksitler = null);
