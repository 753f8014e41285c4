/*
 * Describes a price from an earlier invoice to this customer and derives display text from it.
 * BelgeNo feeds AltBilgi, and IskontoText feeds IskontoVar. All money, date and number formatting
 * goes through FiyatlamaGosterim.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>
/// Daha önce bu müşteriye kesilmiş faturadaki fiyat.
/// </summary>
public sealed record OncekiFiyatDto
{
    [JsonPropertyName("tarih")]
    public string Tarih { get; init; }

    [JsonPropertyName("seri")]
    public string Seri { get; init; }

    [JsonPropertyName("sira")]
    public int Sira { get; init; }

    [JsonPropertyName("miktar")]
    public decimal Miktar { get; init; }

    [JsonPropertyName("birim")]
    public string Birim { get; init; }

    [JsonPropertyName("birimFiyat")]
    public decimal BirimFiyat { get; init; }

    [JsonPropertyName("netBirimFiyat")]
    public decimal NetBirimFiyat { get; init; }

    [JsonPropertyName("iskontoYuzde")]
    public decimal IskontoYuzde { get; init; }

    [JsonPropertyName("iskontoOranlari")]
    public IReadOnlyList<decimal> IskontoOranlari { get; init; }

    /// <summary>
    /// A blank series or a non-positive number is dropped before joining. Seri "A" with Sira 25
    /// gives "A-25", Sira 25 alone gives "25", and neither gives an empty string.
    /// </summary>
    [JsonIgnore]
    public string BelgeNo => string.Join("-", new[]
    {
        string.IsNullOrWhiteSpace(Seri) ? null : Seri,
        Sira > 0 ? Sira.ToString() : null
    }.Where(s => s is not null));

    [JsonIgnore]
    public string TarihGosterim => FiyatlamaGosterim.IsoGun(Tarih);

    [JsonIgnore]
    public string BirimFiyatText => FiyatlamaGosterim.Tl(BirimFiyat);

    [JsonIgnore]
    public string NetBirimFiyatText => FiyatlamaGosterim.Tl(NetBirimFiyat);

    /// <summary>"30 Ks  •  A-25" biçiminde alt bilgi şeridi.</summary>
    [JsonIgnore]
    public string AltBilgi => string.Join("  •  ", new[]
    {
        $"{FiyatlamaGosterim.Sayi(Miktar)} {Birim}".Trim(),
        string.IsNullOrWhiteSpace(BelgeNo) ? null : BelgeNo
    }.Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>
    /// "%5+5+5" biçiminde kısa iskonto metni. Kademe listesi boşsa (eski kayıt) yüzde değer
    /// gösterilir; iskonto yoksa boş metin.
    /// </summary>
    /// <remarks>
    /// Sayılar <see cref="FiyatlamaGosterim.Sayi"/> ile biçimlenir.
    /// </remarks>
    [JsonIgnore]
    public string IskontoText
    {
        get
        {
            // A null list is treated as empty, and zero or negative rates are discarded. So tiers
            // 5, 0, 5 produce one "%" followed by the two fives joined with "+".
            var oranlar = (IskontoOranlari ?? Array.Empty<decimal>())
                .Where(o => o > 0)
                .ToList();
            if (oranlar.Count > 0)
                return "%" + string.Join("+", oranlar.Select(FiyatlamaGosterim.Sayi));
            // This fallback applies only when no positive tier exists; an IskontoYuzde of zero or
            // less yields an empty string.
            return IskontoYuzde > 0 ? "%" + FiyatlamaGosterim.Sayi(IskontoYuzde) : string.Empty;
        }
    }

    /// <summary>
    /// True exactly when some tier rate or the fallback percentage is positive, because only those
    /// cases make IskontoText non-empty.
    /// </summary>
    [JsonIgnore]
    public bool IskontoVar => IskontoText.Length > 0;
}
