namespace MineDor.Core.Models;

/// <summary>
/// Patron sekmesi "Finans > Krediler" ozeti: kalan anapara, aktif sozlesmeler,
/// taksit takvimi, gecikmis/eksik plan bilgileri ve okunamayan firmalar.
/// Tek firma ya da konsolide (birden cok firma) olabilir.
/// </summary>
public sealed record PatronKrediSozlesmeleri(
    string Firma,
    bool Konsolide,
    double KalanAnapara,
    int AktifSozlesme,
    IReadOnlyList<PatronKrediSozlesmesi> Sozlesmeler,
    IReadOnlyList<PatronTaksitAyi> Takvim,
    PatronTutarAdet KayitsizGecmisTaksit,
    int PlaniEksikSozlesme,
    PatronTutarAdet VadesiBitmisAcikSozlesme,
    int GecikmisPencereGun,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari)
{
    /// <summary>
    /// Doviz cinsi bazinda toplamlar. Varsayilan olarak bos liste.
    /// </summary>
    public IReadOnlyList<PatronKrediDovizToplami> DovizliToplamlar { get; init; }
        = Array.Empty<PatronKrediDovizToplami>();
}

/// <summary>Doviz cinsi bazinda kalan tutar ve sozlesme adedi.</summary>
public sealed record PatronKrediDovizToplami(
    int DovizCinsi, double Kalan, int Adet,
    PatronTutarAdet KayitsizGecmisTaksit,
    PatronTutarAdet VadesiBitmisAcikSozlesme);

/// <summary>
/// Kredi sozlesmesi satiri.
/// </summary>
public sealed record PatronKrediSozlesmesi(
    string FirmaKod,
    string Kod,
    string Aciklama,
    string BankaAd,
    string KullanimTarihi,
    double KrediTutari,
    int TaksitSayisi,
    int OdenenTaksit,
    double KalanAnapara,
    string SonrakiVade,
    double? SonrakiTaksit,
    bool SonrakiTahmini,
    bool PlanEksik,
    int? DovizCinsi = null);
