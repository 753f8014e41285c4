/*
 * Nullable wire shapes for one report; nothing here computes or validates a value. Giris and Cikis
 * share PatronNakitYonuDto. Its Toplam, Adet and three PatronTutarAdetDto slices reappear in each
 * DovizliKrediTaksitleri entry, with a DovizCinsi added. Kovalar and AyKovalari share
 * PatronNakitKovasiDto. The Doluluk, FirmaHatalari and GrupIciElenen parts use the same types as
 * the Masraf, Proje and Stok DTOs.
 */
namespace MineDor.Api.Client.Dtos;

/// <summary>PatronNakitAkis.cs — «Nakit Akış» raporu (istemci tel şekli).</summary>
public sealed class PatronNakitAkisDto
{
    public string? Firma { get; set; }
    public bool? Konsolide { get; set; }
    public string? Baslangic { get; set; }
    public string? Bitis { get; set; }
    public string? Bugun { get; set; }
    public string? Kirilim { get; set; }
    public PatronNakitYonuDto? Giris { get; set; }
    public PatronNakitYonuDto? Cikis { get; set; }
    public List<PatronNakitKovasiDto>? Kovalar { get; set; }
    public List<PatronNakitKovasiDto>? AyKovalari { get; set; }
    public List<PatronNakitKaynakDto>? Kaynaklar { get; set; }
    public List<PatronNakitKalemiDto>? Kalemler { get; set; }
    public bool? KalemlerKirpildi { get; set; }
    public double? AcilisBakiyesi { get; set; }
    public bool? EslemeKullaniliyor { get; set; }
    public bool? KrediTaksitleriKapsamDisi { get; set; }
    public string? ProjeKod { get; set; }
    public string? MerkezKod { get; set; }
    public List<PatronKirilimDolulukDto>? Doluluk { get; set; }
    public List<string>? Notlar { get; set; }
    public List<PatronFirmaHatasiDto>? FirmaHatalari { get; set; }
    public PatronGrupIciDto? GrupIciElenen { get; set; }
    public List<PatronNakitDovizToplamiDto>? DovizliKrediTaksitleri { get; set; }
}

public sealed class PatronNakitDovizToplamiDto
{
    /// <summary>
    /// DovizCinsi is an int here and in PatronNakitKalemiDto. The payment DTOs carry the currency
    /// as a string DovizKodu instead, and nothing in these files converts one form into the other.
    /// </summary>
    public int? DovizCinsi { get; set; }
    public double? Toplam { get; set; }
    public int? Adet { get; set; }
    public PatronTutarAdetDto? Gecikmis { get; set; }
    public PatronTutarAdetDto? EskiKapatilmamis { get; set; }
    public PatronTutarAdetDto? Sonra { get; set; }
}

public sealed class PatronNakitYonuDto
{
    public double? Toplam { get; set; }
    public int? Adet { get; set; }
    public PatronTutarAdetDto? Gecikmis { get; set; }
    public PatronTutarAdetDto? EskiKapatilmamis { get; set; }
    public PatronTutarAdetDto? Sonra { get; set; }
}

public sealed class PatronNakitKovasiDto
{
    public string? Anahtar { get; set; }
    /// <summary>
    /// Giris and Cikis are double amounts here and in PatronNakitKaynakDto. In
    /// PatronNakitKalemiDto, however, Giris is a bool, so a shared mapping across these types must
    /// keep the two apart.
    /// </summary>
    public double? Giris { get; set; }
    public double? Cikis { get; set; }
    public double? Net { get; set; }
    public int? GirisAdet { get; set; }
    public int? CikisAdet { get; set; }
    public bool? IleriToplamaDahil { get; set; }
    /// <summary>
    /// Net and Kumulatif arrive as their own values and are read as sent; they are not derived from
    /// Giris and Cikis here.
    /// </summary>
    public double? Kumulatif { get; set; }
}

public sealed class PatronNakitKaynakDto
{
    public string? Kaynak { get; set; }
    public double? Giris { get; set; }
    public double? Cikis { get; set; }
    public double? Gecikmis { get; set; }
    public int? Adet { get; set; }
}

public sealed class PatronNakitKalemiDto
{
    public string? FirmaKod { get; set; }
    public string? Kaynak { get; set; }
    public bool? Giris { get; set; }
    public string? Vade { get; set; }
    public double? Tutar { get; set; }
    public string? Kod { get; set; }
    public string? Ad { get; set; }
    public string? BelgeNo { get; set; }
    public string? ProjeKod { get; set; }
    public string? MerkezKod { get; set; }
    public bool? Gecikmis { get; set; }
    public bool? Dahil { get; set; }
    public int? DovizCinsi { get; set; }
}
