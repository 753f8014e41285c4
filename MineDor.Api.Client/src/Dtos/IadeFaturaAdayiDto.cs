/*
 * Describes one candidate invoice offered as a return reference, plus display helpers excluded
 * from JSON. Date and amount text delegate to FiyatlamaGosterim, AltSatir builds a subtitle, and
 * the badge methods compare OrtakKalem with the caller's return item count.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

/// <summary>Referans adayı satırı (M /api/Gelismis/IadeFaturaAdaylari).</summary>
public sealed record IadeFaturaAdayiDto
{
    [JsonPropertyName("belgeNo")] public string BelgeNo { get; init; } = string.Empty;
    [JsonPropertyName("tarih")] public string Tarih { get; init; } = string.Empty;
    [JsonPropertyName("tutar")] public decimal Tutar { get; init; }
    [JsonPropertyName("evrak")] public string Evrak { get; init; } = string.Empty;
    [JsonPropertyName("tur")] public string Tur { get; init; } = string.Empty;
    [JsonPropertyName("ortakKalem")] public int OrtakKalem { get; init; }

    [JsonIgnore]
    public string TarihGun => FiyatlamaGosterim.IsoGun(Tarih);

    [JsonIgnore]
    public string TutarText => FiyatlamaGosterim.Tl(Tutar);

    [JsonIgnore]
    public string AltSatir
    {
        get
        {
            var parcalar = new List<string>(2);
            if (!string.IsNullOrWhiteSpace(Evrak))
            {
                parcalar.Add(Evrak.Trim());
            }

            // Type "Stok" is left out; e.g. Evrak "Fatura" with Tur "Stok" gives "Fatura", with
            // Tur "Hizmet" gives "Fatura · Hizmet".
            if (!string.IsNullOrWhiteSpace(Tur) && Tur != "Stok")
            {
                parcalar.Add(Tur.Trim());
            }

            return string.Join(" · ", parcalar);
        }
    }

    public string OrtakKalemRozeti(int iadeKalemSayisi)
    {
        // Empty when either count is zero or negative; e.g. OrtakKalem 3 and count 5 give "3/5
        // kalem".
        if (iadeKalemSayisi <= 0 || OrtakKalem <= 0)
        {
            return string.Empty;
        }

        return $"{OrtakKalem}/{iadeKalemSayisi} kalem";
    }

    /// <summary>
    /// True only for a positive count that OrtakKalem meets or exceeds.
    /// </summary>
    public bool TumKalemlerOrtak(int iadeKalemSayisi) =>
        iadeKalemSayisi > 0 && OrtakKalem >= iadeKalemSayisi;
}
