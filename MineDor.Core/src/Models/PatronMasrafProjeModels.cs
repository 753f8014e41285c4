using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// Patron masraf gruplama raporunun bir firma ya da konsolide sonucu.
/// </summary>
/// <param name="Firma">Hedef firma kodu.</param>
/// <param name="Konsolide">true ise tum firmalar toplandi.</param>
/// <param name="Baslangic">Donem baslangici.</param>
/// <param name="Bitis">Donem sonu.</param>
/// <param name="Kirilim">Donem kirilimi.</param>
/// <param name="ToplamGider">Toplam gider tutari.</param>
/// <param name="ToplamIade">Iade tutari.</param>
/// <param name="Net">Net tutar.</param>
/// <param name="Kalemler">Gider kalemleri.</param>
/// <param name="AylikSeri">Toplam net giderin aylik seyri.</param>
/// <param name="Doluluk">Secilen kirilimlarin doluluk denetimi.</param>
/// <param name="KalemlerKirpildi">true ise kalem listesi kirpildi.</param>
/// <param name="FirmaHatalari">Konsolide rapordan dusen firmalar ve nedenleri.</param>
/// <param name="GrupIciElenen">Konsolide rapordaki grup ici cift sayim elemesi.</param>
public sealed record PatronMasraf(
    string Firma,
    bool Konsolide,
    string Baslangic,
    string Bitis,
    string Kirilim,
    double ToplamGider,
    double ToplamIade,
    double Net,
    IReadOnlyList<PatronMasrafKalemi> Kalemler,
    IReadOnlyList<PatronSeriNoktasi> AylikSeri,
    IReadOnlyList<PatronKirilimDoluluk> Doluluk,
    bool KalemlerKirpildi,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    PatronGrupIci? GrupIciElenen = null);

/// <summary>
/// Patron projeye gore brut/net kar-zarar raporunun bir firma ya da
/// konsolide sonucu.
/// </summary>
/// <param name="Firma">Hedef firma kodu.</param>
/// <param name="Konsolide">true ise tum firmalar toplandi.</param>
/// <param name="Baslangic">Donem baslangici.</param>
/// <param name="Bitis">Donem sonu.</param>
/// <param name="Projeler">Proje kalemleri.</param>
/// <param name="Doluluk">Secilen kirilimlarin doluluk denetimi.</param>
/// <param name="FirmaHatalari">Konsolide rapordan dusen firmalar.</param>
/// <param name="GrupIciElenen">Konsolide rapordaki grup ici cift sayim elemesi.</param>
public sealed record PatronProje(
    string Firma,
    bool Konsolide,
    string Baslangic,
    string Bitis,
    IReadOnlyList<PatronProjeKalemi> Projeler,
    IReadOnlyList<PatronKirilimDoluluk> Doluluk,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    PatronGrupIci? GrupIciElenen = null);

/// <summary>
/// Masraf raporunun tek gider kalemi.
/// </summary>
/// <param name="FirmaKod">Kalemi tasiyan firma.</param>
/// <param name="Kod">Kalem kodu.</param>
/// <param name="Ad">Kalem adi.</param>
/// <param name="GrupKod">Grup kodu.</param>
/// <param name="GrupAd">Grup adi.</param>
/// <param name="Tutar">Tutar.</param>
/// <param name="Adet">Satir adedi.</param>
/// <param name="Kirilimsiz">true ise kalem kirilimsiz.</param>
public sealed record PatronMasrafKalemi(
    string FirmaKod,
    string Kod,
    string Ad,
    string GrupKod,
    string GrupAd,
    double Tutar,
    int Adet,
    bool Kirilimsiz);
