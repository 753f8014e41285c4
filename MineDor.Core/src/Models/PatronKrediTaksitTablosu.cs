/*
 * Immutable positional records hold a loan's installment table: header values, two totals of type
 * PatronKrediTaksitToplami, a list of PatronKrediTaksiti rows and notes.
 */
using System.Collections.Generic;

namespace MineDor.Core.Models;

public sealed record PatronTaksitAyi(
    string Ay,
    double Planlanan,
    double Tahmini,
    int Adet);

public sealed record PatronKrediTaksitTablosu(
    string Firma,
    string Tur,
    string Kod,
    string Aciklama,
    string BankaKod,
    string BankaAd,
    int? DovizCinsi,
    string KullanimTarihi,
    string KapanisTarihi,
    double KrediTutari,
    int TaksitSayisi,
    int PlanSatiri,
    bool PlanEksik,
    double? FaizOrani,
    double KalanAnapara,
    int OdenenTaksit,
    int GecikmisTaksit,
    string SonrakiVade,
    double? SonrakiTaksit,
    PatronKrediTaksitToplami Toplam,
    PatronKrediTaksitToplami Kalan,
    IReadOnlyList<PatronKrediTaksiti> Taksitler,
    IReadOnlyList<string> Notlar);

public sealed record PatronKrediTaksitToplami(
    double Taksit = 0,
    double Anapara = 0,
    double Faiz = 0,
    double Bsmv = 0,
    double Kkdf = 0)
{
    /// <summary>
    /// One shared instance with all five amounts zero, built from the parameter defaults; records
    /// compare by value, so it equals any other new() instance.
    /// </summary>
    public static PatronKrediTaksitToplami Bos { get; } = new();
}
