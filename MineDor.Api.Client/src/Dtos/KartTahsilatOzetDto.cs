/*
 * Immutable JSON record holding a Tip string, a DonemBaslik title, start and end strings, a nested
 * KartTahsilatBankaDto list and three nullable totals. Deserialization goes through the
 * constructor, and Deconstruct returns the eight values in the same order.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record KartTahsilatOzetDto
{
    public KartTahsilatOzetDto(string? Tip, string? DonemBaslik, string? Baslangic, string? Bitis, List<KartTahsilatBankaDto>? Bankalar, double? BrutToplam, double? KomisyonToplam, double? NetToplam)
    {
        this.Tip = Tip;
        this.DonemBaslik = DonemBaslik;
        this.Baslangic = Baslangic;
        this.Bitis = Bitis;
        this.Bankalar = Bankalar;
        this.BrutToplam = BrutToplam;
        this.KomisyonToplam = KomisyonToplam;
        this.NetToplam = NetToplam;
    }

    [JsonPropertyName("tip")]
    public string? Tip { get; init; }

    [JsonPropertyName("donemBaslik")]
    public string? DonemBaslik { get; init; }

    [JsonPropertyName("baslangic")]
    public string? Baslangic { get; init; }

    /// <summary>
    /// Baslangic and Bitis are kept as given, and nothing here checks that Bitis follows Baslangic.
    /// </summary>
    [JsonPropertyName("bitis")]
    public string? Bitis { get; init; }

    [JsonPropertyName("bankalar")]
    public List<KartTahsilatBankaDto>? Bankalar { get; init; }

    /// <summary>
    /// The totals are stored as sent and never recomputed from Bankalar, so they can differ from a
    /// sum over that list. A null total means the member was absent or null in the JSON.
    /// </summary>
    [JsonPropertyName("brutToplam")]
    public double? BrutToplam { get; init; }

    [JsonPropertyName("komisyonToplam")]
    public double? KomisyonToplam { get; init; }

    [JsonPropertyName("netToplam")]
    public double? NetToplam { get; init; }

    public void Deconstruct(out string? Tip, out string? DonemBaslik, out string? Baslangic, out string? Bitis, out List<KartTahsilatBankaDto>? Bankalar, out double? BrutToplam, out double? KomisyonToplam, out double? NetToplam)
    {
        Tip = this.Tip;
        DonemBaslik = this.DonemBaslik;
        Baslangic = this.Baslangic;
        Bitis = this.Bitis;
        Bankalar = this.Bankalar;
        BrutToplam = this.BrutToplam;
        KomisyonToplam = this.KomisyonToplam;
        NetToplam = this.NetToplam;
    }
}
