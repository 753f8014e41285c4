/*
 * Nullable wire shapes for one report: totals, a Birimler list, and Gruplar and Kalemler lists
 * that each have their own truncation flag. An AylikSeri series and the Doluluk, FirmaHatalari and
 * GrupIciElenen parts are shared with the other report DTOs. Values are read as sent; nothing here
 * computes or checks them.
 */
namespace MineDor.Api.Client.Dtos;

/// <summary>PatronStok.cs — «Stok Durumu» raporu (istemci tel şekli).</summary>
public sealed class PatronStokDto
{
    public string? Firma { get; set; }
    public bool? Konsolide { get; set; }
    public string? Baslangic { get; set; }
    public string? Bitis { get; set; }
    public string? Kirilim { get; set; }
    /// <summary>
    /// ToplamMiktar is a single number beside the Birimler list, which carries a Miktar and
    /// KalemSayisi for each Birim.
    /// </summary>
    public double? ToplamMiktar { get; set; }
    public List<PatronStokBirimDto>? Birimler { get; set; }
    public bool? CokBirimli { get; set; }
    public string? DegerDurumu { get; set; }
    public string? DegerAciklamasi { get; set; }
    public double? ToplamDeger { get; set; }
    /// <summary>
    /// MaliyetKuruTarihi stays a raw string and is not parsed or normalized the way payment dates
    /// are.
    /// </summary>
    public double? MaliyetKuru { get; set; }
    public string? MaliyetKuruTarihi { get; set; }
    /// <summary>
    /// The two counts and MaliyetKapsamOrani arrive separately; the ratio is not recomputed from
    /// the counts here.
    /// </summary>
    public int? MaliyetliKalem { get; set; }
    public int? MaliyetsizKalem { get; set; }
    public double? MaliyetKapsamOrani { get; set; }
    public double? ToplamCiro { get; set; }
    public double? ToplamSatisMiktari { get; set; }
    public List<PatronStokGrubuDto>? Gruplar { get; set; }
    public bool? GruplarKirpildi { get; set; }
    public List<PatronStokKalemiDto>? Kalemler { get; set; }
    public bool? KalemlerKirpildi { get; set; }
    public List<PatronSeriNoktasiDto>? AylikSeri { get; set; }
    public List<PatronKirilimDolulukDto>? Doluluk { get; set; }
    public List<PatronFirmaHatasiDto>? FirmaHatalari { get; set; }
    public PatronGrupIciDto? GrupIciElenen { get; set; }
}

public sealed class PatronStokBirimDto
{
    public string? Birim { get; set; }
    public double? Miktar { get; set; }
    public int? KalemSayisi { get; set; }
}

public sealed class PatronStokGrubuDto
{
    public string? FirmaKod { get; set; }
    public string? Kod { get; set; }
    public string? Ad { get; set; }
    public double? Miktar { get; set; }
    public double? Deger { get; set; }
    public double? Ciro { get; set; }
    public double? SatisMiktari { get; set; }
    public int? KalemSayisi { get; set; }
    public bool? Kirilimsiz { get; set; }
}

/// <summary>
/// Unlike PatronStokGrubuDto, an item has no Kirilimsiz flag but adds GrupKod, GrupAd, Birim and
/// BirimMaliyet.
/// </summary>
public sealed class PatronStokKalemiDto
{
    public string? FirmaKod { get; set; }
    public string? Kod { get; set; }
    public string? Ad { get; set; }
    public string? GrupKod { get; set; }
    public string? GrupAd { get; set; }
    public double? Miktar { get; set; }
    public string? Birim { get; set; }
    public double? BirimMaliyet { get; set; }
    public double? Deger { get; set; }
    public double? Ciro { get; set; }
    public double? SatisMiktari { get; set; }
}
