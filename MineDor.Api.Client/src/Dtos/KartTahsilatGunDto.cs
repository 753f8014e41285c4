/*
 * Immutable JSON record holding two date strings, a nested KartTahsilatBankaDto list and three
 * nullable totals. It is built through its constructor, and Deconstruct unpacks it in the same
 * order.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MineDor.Api.Client.Dtos;

public sealed record KartTahsilatGunDto
{
    public KartTahsilatGunDto(string? IslemTarihi, string? YatisTarihi, List<KartTahsilatBankaDto>? Bankalar, double? BrutToplam, double? KomisyonToplam, double? NetToplam)
    {
        this.IslemTarihi = IslemTarihi;
        this.YatisTarihi = YatisTarihi;
        this.Bankalar = Bankalar;
        this.BrutToplam = BrutToplam;
        this.KomisyonToplam = KomisyonToplam;
        this.NetToplam = NetToplam;
    }

    /// <summary>
    /// Both dates stay raw strings; nothing here parses or checks their format, so callers handle
    /// any conversion.
    /// </summary>
    [JsonPropertyName("islemTarihi")]
    public string? IslemTarihi { get; init; }

    [JsonPropertyName("yatisTarihi")]
    public string? YatisTarihi { get; init; }

    /// <summary>
    /// Record equality compares this list by reference, so two instances holding equal contents in
    /// separate lists are not equal.
    /// </summary>
    [JsonPropertyName("bankalar")]
    public List<KartTahsilatBankaDto>? Bankalar { get; init; }

    [JsonPropertyName("brutToplam")]
    public double? BrutToplam { get; init; }

    [JsonPropertyName("komisyonToplam")]
    public double? KomisyonToplam { get; init; }

    [JsonPropertyName("netToplam")]
    public double? NetToplam { get; init; }

    public void Deconstruct(out string? IslemTarihi, out string? YatisTarihi, out List<KartTahsilatBankaDto>? Bankalar, out double? BrutToplam, out double? KomisyonToplam, out double? NetToplam)
    {
        IslemTarihi = this.IslemTarihi;
        YatisTarihi = this.YatisTarihi;
        Bankalar = this.Bankalar;
        BrutToplam = this.BrutToplam;
        KomisyonToplam = this.KomisyonToplam;
        NetToplam = this.NetToplam;
    }
}
