/*
 * Immutable records for read-only snapshots: a payments view with its items, notes, error text and
 * suggestions, and a per-firm data status that nests a list of PatronHesapPaneliDurumu entries.
 */
namespace MineDor.Core.Models;

public sealed record PatronOdemeler(
    string Bugun,
    bool TabloKurulu,
    IReadOnlyList<PatronOdemeKalemi> Kalemler,
    IReadOnlyList<string> Notlar,
    string MikroHatasi,
    PatronOdemeOnerileri Oneriler);

public sealed record PatronFirmaVeriDurumu(
    string FirmaKod,
    string FirmaAd,
    string Hata,
    string MuhasebeSonFisTarihi,
    int CariHareket12Ay,
    int ProjeKodluHareket12Ay,
    int SrmKodluHareket12Ay,
    int KrediSozlesmesi,
    int FirmaKrediKarti,
    int AcikCekSenet,
    int MasrafKarti,
    int Proje,
    IReadOnlyList<PatronHesapPaneliDurumu> HesapPanelleri,
    IReadOnlyList<string> Notlar)
{
    /// <summary>
    /// These counts sit outside the positional constructor, so they stay zero unless set in an
    /// object initializer, yet record equality still compares them.
    /// </summary>
    public int MuhasebeSatir12Ay { get; init; }
    public int DovizliHareket12Ay { get; init; }
    public int KrediTaksitPlaniSatiri { get; init; }
    public int GrupKodluMasrafKarti { get; init; }
}

/// <summary>
/// TicariBakiye is nullable, so a panel can omit it while Bakiye always holds a number.
/// </summary>
public sealed record PatronHesapPaneliDurumu(
    string Anahtar,
    string Baslik,
    int HesapSayisi,
    double Bakiye,
    string SonHareketTarihi,
    double? TicariBakiye);
