/*
 * Declares immutable positional records: a schedule row keyed by TaksitNo, and a PatronCari
 * summary that nests lists of PatronCariSatiri rows and firm errors.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models;

/// <summary>
/// KalanAnapara is the only nullable amount here, so callers must handle it being absent.
/// </summary>
public sealed record PatronKrediTaksiti(
    int TaksitNo,
    string Vade,
    double Taksit,
    double Anapara,
    double Faiz,
    double Bsmv,
    double Kkdf,
    double? KalanAnapara,
    double OdenenAnapara,
    PatronTaksitDurumu Durum,
    string OdemeEvrakNo
);

/// <summary>
/// GrupIciElenen defaults to null, so constructors may omit it.
/// </summary>
public sealed record PatronCari(
    string Firma,
    bool Konsolide,
    double Alacagimiz,
    int BorcluSayisi,
    double Borcumuz,
    int AlacakliSayisi,
    IReadOnlyList<PatronCariSatiri> EnBuyukBorclular,
    IReadOnlyList<PatronCariSatiri> EnBuyukAlacaklilar,
    IReadOnlyList<PatronFirmaHatasi> FirmaHatalari,
    PatronGrupIci? GrupIciElenen = null
);

/// <summary>
/// PatronCari uses this one row type for both of its EnBuyuk lists.
/// </summary>
public sealed record PatronCariSatiri(
    string FirmaKod,
    string Kod,
    string Unvan,
    double Bakiye
);
