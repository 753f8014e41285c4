/*
 * Defines two immutable records with value equality: a stock group summary, and a stock item row
 * that also carries its group's code and name.
 */
namespace MineDor.Core.Models;

public sealed record PatronStokGrubu(
    string FirmaKod,
    string Kod,
    string Ad,
    double Miktar,
    double? Deger,
    double Ciro,
    double SatisMiktari,
    int KalemSayisi,
    bool Kirilimsiz);

/// <summary>
/// Nullable cost and value let a missing figure stay distinct from zero.
/// </summary>
public sealed record PatronStokKalemi(
    string FirmaKod,
    string Kod,
    string Ad,
    string GrupKod,
    string GrupAd,
    double Miktar,
    string Birim,
    double? BirimMaliyet,
    double? Deger,
    double Ciro,
    double SatisMiktari);
