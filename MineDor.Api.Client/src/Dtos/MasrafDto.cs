/*
 * Records for expense JSON: a stored entry, a request body for adding one, and a list response
 * that pairs a toplam figure with its entries.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos
{
    /// <summary>
    /// Tarih alone defaults to non-null text, unlike the other optional strings.
    /// </summary>
    public sealed record MasrafDto(
        [property: JsonPropertyName("id")] long Id = 0L,
        [property: JsonPropertyName("tutar")] double Tutar = 0d,
        [property: JsonPropertyName("aciklama")] string? Aciklama = null,
        [property: JsonPropertyName("tarih")] string? Tarih = "",
        [property: JsonPropertyName("kategori")] string? Kategori = null,
        [property: JsonPropertyName("masrafTarihi")] string? MasrafTarihi = null
    );

    /// <summary>
    /// Tutar has no default, so every request must supply it; unset optional fields serialize as
    /// JSON null under default options.
    /// </summary>
    public sealed record MasrafEkleIstekDto(
        [property: JsonPropertyName("tutar")] double Tutar,
        [property: JsonPropertyName("aciklama")] string? Aciklama = null,
        [property: JsonPropertyName("kategori")] string? Kategori = null,
        [property: JsonPropertyName("masrafTarihi")] string? MasrafTarihi = null,
        [property: JsonPropertyName("hedefKullaniciId")] int? HedefKullaniciId = null
    );

    /// <summary>
    /// Toplam is its own field, not computed from Kayitlar, so it stays readable when Kayitlar is
    /// null.
    /// </summary>
    public sealed record MasrafListeDto(
        [property: JsonPropertyName("toplam")] double Toplam = 0d,
        [property: JsonPropertyName("kayitlar")] List<MasrafDto>? Kayitlar = null
    );
}
