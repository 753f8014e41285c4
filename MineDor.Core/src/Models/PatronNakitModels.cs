namespace MineDor.Core.Models;

/// <summary>
/// Patron Mali Ozeti icin kasa/banka bakiyesinin gun/vade duzenlemesini
/// toplayan bilesen sonucu.
/// </summary>
public sealed record PatronNakitYonu(
    double Toplam,
    int Adet,
    PatronTutarAdet Gecikmis,
    PatronTutarAdet EskiKapatilmamis,
    PatronTutarAdet Sonra)
{
    /// <summary>
    /// Tum tutar ve adetleri sifir olan bos sonuc.
    /// </summary>
    public static PatronNakitYonu Bos { get; } = new(0, 0, PatronTutarAdet.Bos, PatronTutarAdet.Bos, PatronTutarAdet.Bos);
}

/// <summary>
/// Vade/gun dagilimi tablosunun tek satiri: kovanin giris, cikis ve net
/// tutarlari, adetleri, ileri toplamaya dahil olup olmadigi ve varsa
/// kumulatif toplami.
/// </summary>
public sealed record PatronNakitKovasi(
    string Anahtar,
    double Giris,
    double Cikis,
    double Net,
    int GirisAdet,
    int CikisAdet,
    bool IleriToplamaDahil,
    double? Kumulatif);

/// <summary>
/// Bir kasa veya banka kaynagi icin hareketlerden biriktirilmis toplam.
/// </summary>
public sealed record PatronNakitKaynakToplami(
    PatronNakitKaynagi Kaynak,
    string KaynakHam,
    double Giris,
    double Cikis,
    double Gecikmis,
    int Adet);

/// <summary>
/// Kasa/banka nakit listesindeki tek bir hareket satiri.
/// </summary>
public sealed record PatronNakitKalemi(
    string FirmaKod,
    PatronNakitKaynagi Kaynak,
    string KaynakHam,
    bool Giris,
    string Vade,
    double Tutar,
    string Kod,
    string Ad,
    string BelgeNo,
    string ProjeKod,
    string MerkezKod,
    bool Gecikmis,
    bool Dahil,
    int? DovizCinsi = null);
