/*
 * Nullable wire shapes for one report: totals, a Kalemler list with its KalemlerKirpildi flag and
 * an AylikSeri series. The Doluluk, FirmaHatalari and GrupIciElenen parts use the same types as
 * the NakitAkis, Proje and Stok DTOs. Nothing here converts or checks a value, so an omitted field
 * stays null.
 */
namespace MineDor.Api.Client.Dtos;

/// <summary>PatronMasraf.cs — «Masraf Merkezi Dağılımı» raporu (istemci tel şekli).</summary>
public sealed class PatronMasrafDto
{
    public string? Firma { get; set; }
    public bool? Konsolide { get; set; }
    public string? Baslangic { get; set; }
    public string? Bitis { get; set; }
    public string? Kirilim { get; set; }
    public double? ToplamGider { get; set; }
    public double? ToplamIade { get; set; }
    public double? Net { get; set; }
    public List<PatronMasrafKalemiDto>? Kalemler { get; set; }
    public List<PatronSeriNoktasiDto>? AylikSeri { get; set; }
    public List<PatronKirilimDolulukDto>? Doluluk { get; set; }
    public bool? KalemlerKirpildi { get; set; }
    public List<PatronFirmaHatasiDto>? FirmaHatalari { get; set; }
    public PatronGrupIciDto? GrupIciElenen { get; set; }
}

/// <summary>
/// Tutar and Adet are nullable, so a missing amount or count reads as null, not 0.
/// </summary>
public sealed class PatronMasrafKalemiDto
{
    public string? FirmaKod { get; set; }
    public string? Kod { get; set; }
    public string? Ad { get; set; }
    public string? GrupKod { get; set; }
    public string? GrupAd { get; set; }
    public double? Tutar { get; set; }
    public int? Adet { get; set; }
    public bool? Kirilimsiz { get; set; }
}
