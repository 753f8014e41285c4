/*
 * Immutable record holding one row of a JSON payload. Each property is bound to a camelCase JSON
 * name, and Deconstruct returns the same nine values in constructor order.
 */
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record KartMakbuzSatirDto
{
    /// <summary>
    /// System.Text.Json deserializes through this sole public constructor, matching each parameter
    /// to the property of the same name, so renaming a parameter without its property breaks
    /// binding.
    /// </summary>
    public KartMakbuzSatirDto(string? BankaKod, string? BankaAd, bool Tanimli, int Taksit, double? Oran, double? Brut, double? Komisyon, double? Net, string? Aciklama)
    {
        this.BankaKod = BankaKod;
        this.BankaAd = BankaAd;
        this.Tanimli = Tanimli;
        this.Taksit = Taksit;
        this.Oran = Oran;
        this.Brut = Brut;
        this.Komisyon = Komisyon;
        this.Net = Net;
        this.Aciklama = Aciklama;
    }

    [JsonPropertyName("bankaKod")]
    public string? BankaKod { get; init; }

    [JsonPropertyName("bankaAd")]
    public string? BankaAd { get; init; }

    /// <summary>
    /// These are non-nullable, so an absent tanimli or taksit arrives as false or 0, whereas the
    /// double? fields keep null distinct from zero.
    /// </summary>
    [JsonPropertyName("tanimli")]
    public bool Tanimli { get; init; }

    [JsonPropertyName("taksit")]
    public int Taksit { get; init; }

    [JsonPropertyName("oran")]
    public double? Oran { get; init; }

    [JsonPropertyName("brut")]
    public double? Brut { get; init; }

    [JsonPropertyName("komisyon")]
    public double? Komisyon { get; init; }

    [JsonPropertyName("net")]
    public double? Net { get; init; }

    [JsonPropertyName("aciklama")]
    public string? Aciklama { get; init; }

    public void Deconstruct(out string? BankaKod, out string? BankaAd, out bool Tanimli, out int Taksit, out double? Oran, out double? Brut, out double? Komisyon, out double? Net, out string? Aciklama)
    {
        BankaKod = this.BankaKod;
        BankaAd = this.BankaAd;
        Tanimli = this.Tanimli;
        Taksit = this.Taksit;
        Oran = this.Oran;
        Brut = this.Brut;
        Komisyon = this.Komisyon;
        Net = this.Net;
        Aciklama = this.Aciklama;
    }
}
