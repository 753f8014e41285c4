/*
 * Immutable records that System.Text.Json fills from camelCase JSON, with each property tied to an
 * explicit JsonPropertyName so that renaming a C# member leaves the wire format unchanged.
 * PrimDetayDto nests PrimTahsilatDto and PrimKalemDto lists, and SatisAnaliziDto carries a list of
 * SatisAnaliziSatirDto rows. Almost every value is nullable, so a JSON field that is absent or
 * null becomes null rather than zero, and callers must check before doing arithmetic.
 */
namespace MineDor.Api.Client.Dtos;

/// <summary>
/// One entry of the tahsilatlar array, holding a count and two amounts; any of the four fields may
/// be null.
/// </summary>
public sealed record PrimTahsilatDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("tur")] string? Tur,
    [property: System.Text.Json.Serialization.JsonPropertyName("adet")] int? Adet,
    [property: System.Text.Json.Serialization.JsonPropertyName("tutar")] double? Tutar,
    [property: System.Text.Json.Serialization.JsonPropertyName("prim")] double? Prim
);

/// <summary>
/// The trailing default lets a payload with no tahsilatlar key still deserialize, leaving
/// Tahsilatlar null rather than an empty list.
/// </summary>
public sealed record PrimDetayDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("ozet")] PrimPlasiyerOzetDto? Ozet,
    [property: System.Text.Json.Serialization.JsonPropertyName("kalemler")] System.Collections.Generic.List<PrimKalemDto>? Kalemler,
    [property: System.Text.Json.Serialization.JsonPropertyName("tahsilatlar")] System.Collections.Generic.List<PrimTahsilatDto>? Tahsilatlar = null
);

/// <summary>
/// KarGoruntulenebilir is the only non-nullable field, so an absent key yields false. The onceki
/// fields and satirlar default to null, so a response without them still maps.
/// </summary>
public sealed record SatisAnaliziDto(
    [property: System.Text.Json.Serialization.JsonPropertyName("seviye")] string? Seviye,
    [property: System.Text.Json.Serialization.JsonPropertyName("baslangic")] string? Baslangic,
    [property: System.Text.Json.Serialization.JsonPropertyName("bitis")] string? Bitis,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamCiroKdvHaric")] double? ToplamCiroKdvHaric,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamCiroKdvDahil")] double? ToplamCiroKdvDahil,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamIadeKdvHaric")] double? ToplamIadeKdvHaric,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamMaliyetliCiro")] double? ToplamMaliyetliCiro,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamMaliyet")] double? ToplamMaliyet,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamKar")] double? ToplamKar,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamKarYuzde")] double? ToplamKarYuzde,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamBelgeSayisi")] int? ToplamBelgeSayisi,
    [property: System.Text.Json.Serialization.JsonPropertyName("toplamSatirSayisi")] int? ToplamSatirSayisi,
    [property: System.Text.Json.Serialization.JsonPropertyName("grupSayisi")] int? GrupSayisi,
    [property: System.Text.Json.Serialization.JsonPropertyName("karGoruntulenebilir")] bool KarGoruntulenebilir = false,
    [property: System.Text.Json.Serialization.JsonPropertyName("oncekiCiroKdvHaric")] double? OncekiCiroKdvHaric = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("oncekiKar")] double? OncekiKar = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("oncekiBelgeSayisi")] int? OncekiBelgeSayisi = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("oncekiBaslangic")] string? OncekiBaslangic = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("oncekiBitis")] string? OncekiBitis = null,
    [property: System.Text.Json.Serialization.JsonPropertyName("satirlar")] System.Collections.Generic.List<SatisAnaliziSatirDto>? Satirlar = null
);
