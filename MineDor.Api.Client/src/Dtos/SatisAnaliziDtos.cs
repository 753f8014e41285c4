/*
 * Immutable records that System.Text.Json maps to and from camelCase JSON through explicit
 * property-name attributes. The row record carries one line of figures and counts. The filter
 * record groups a plain string list with two lists of the option record and two optional integer
 * percentages. No record holds behaviour, so every value comes straight from the JSON.
 */
using System.Collections.Generic;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// The first twelve parameters have no default, so code that builds a row must pass them all.
    /// The numeric ones are nullable, so a null in the JSON arrives as null rather than zero. The
    /// last five parameters default to null or false, so rows built in code can leave them out, and
    /// during deserialization an absent property takes that same default.
    /// </summary>
    public sealed record SatisAnaliziSatirDto(
        [property: System.Text.Json.Serialization.JsonPropertyName("anahtar")]
        string Anahtar,
        [property: System.Text.Json.Serialization.JsonPropertyName("etiket")]
        string Etiket,
        [property: System.Text.Json.Serialization.JsonPropertyName("altEtiket")]
        string AltEtiket,
        [property: System.Text.Json.Serialization.JsonPropertyName("ciroKdvHaric")]
        double? CiroKdvHaric,
        [property: System.Text.Json.Serialization.JsonPropertyName("ciroKdvDahil")]
        double? CiroKdvDahil,
        [property: System.Text.Json.Serialization.JsonPropertyName("iadeKdvHaric")]
        double? IadeKdvHaric,
        [property: System.Text.Json.Serialization.JsonPropertyName("maliyetliCiro")]
        double? MaliyetliCiro,
        [property: System.Text.Json.Serialization.JsonPropertyName("maliyet")]
        double? Maliyet,
        [property: System.Text.Json.Serialization.JsonPropertyName("kar")]
        double? Kar,
        [property: System.Text.Json.Serialization.JsonPropertyName("karYuzde")]
        double? KarYuzde,
        [property: System.Text.Json.Serialization.JsonPropertyName("belgeSayisi")]
        int? BelgeSayisi,
        [property: System.Text.Json.Serialization.JsonPropertyName("satirSayisi")]
        int? SatirSayisi,
        [property: System.Text.Json.Serialization.JsonPropertyName("seri")]
        string? Seri = null,
        [property: System.Text.Json.Serialization.JsonPropertyName("sira")]
        int? Sira = null,
        [property: System.Text.Json.Serialization.JsonPropertyName("tarih")]
        string? Tarih = null,
        [property: System.Text.Json.Serialization.JsonPropertyName("faturaGuid")]
        string? FaturaGuid = null,
        [property: System.Text.Json.Serialization.JsonPropertyName("iade")]
        bool Iade = false);

    /// <summary>
    /// Plasiyerler is a list of plain strings, while AnaGruplar and Markalar use the option record,
    /// each entry carrying its own label and optional count. The two percentage fields are nullable
    /// ints and stay null when the JSON gives null.
    /// </summary>
    public sealed record SatisAnaliziFiltrelerDto(
        [property: System.Text.Json.Serialization.JsonPropertyName("plasiyerler")]
        List<string> Plasiyerler,
        [property: System.Text.Json.Serialization.JsonPropertyName("anaGruplar")]
        List<SatisAnaliziFiltreSecenegiDto> AnaGruplar,
        [property: System.Text.Json.Serialization.JsonPropertyName("markalar")]
        List<SatisAnaliziFiltreSecenegiDto> Markalar,
        [property: System.Text.Json.Serialization.JsonPropertyName("anaGrupKapsamYuzde")]
        int? AnaGrupKapsamYuzde,
        [property: System.Text.Json.Serialization.JsonPropertyName("markaKapsamYuzde")]
        int? MarkaKapsamYuzde);

    /// <summary>
    /// Pairs the Deger string with an Etiket string. The StokSayisi count is optional and becomes
    /// null when the JSON gives null.
    /// </summary>
    public sealed record SatisAnaliziFiltreSecenegiDto(
        [property: System.Text.Json.Serialization.JsonPropertyName("deger")]
        string Deger,
        [property: System.Text.Json.Serialization.JsonPropertyName("etiket")]
        string Etiket,
        [property: System.Text.Json.Serialization.JsonPropertyName("stokSayisi")]
        int? StokSayisi);
}
