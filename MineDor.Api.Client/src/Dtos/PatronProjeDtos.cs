/*
 * Nullable wire shape for one report: a Projeler list plus the Doluluk, FirmaHatalari and
 * GrupIciElenen parts, whose types are shared with the Masraf, NakitAkis and Stok DTOs. Values are
 * read as sent.
 */
namespace MineDor.Api.Client.Dtos;

/// <summary>PatronProje.cs — «Proje Bazlı Durum» raporu (istemci tel şekli).</summary>
public sealed class PatronProjeDto
{
    public string? Firma { get; set; }
    public bool? Konsolide { get; set; }
    public string? Baslangic { get; set; }
    public string? Bitis { get; set; }
    public List<PatronProjeKalemiDto>? Projeler { get; set; }
    public List<PatronKirilimDolulukDto>? Doluluk { get; set; }
    public List<PatronFirmaHatasiDto>? FirmaHatalari { get; set; }
    public PatronGrupIciDto? GrupIciElenen { get; set; }
}

public sealed class PatronProjeKalemiDto
{
    public string? FirmaKod { get; set; }
    public string? Kod { get; set; }
    public string? Ad { get; set; }
    public string? Durum { get; set; }
    public double? Gelir { get; set; }
    public double? Gider { get; set; }
    /// <summary>
    /// Net arrives as its own value next to Gelir and Gider, and the GrupIci amounts are separate
    /// fields; none of them is derived here.
    /// </summary>
    public double? Net { get; set; }
    public double? CariBakiye { get; set; }
    public double? StokHareketTutari { get; set; }
    public bool? Kirilimsiz { get; set; }
    public double? GrupIciGelir { get; set; }
    public double? GrupIciGider { get; set; }
}
