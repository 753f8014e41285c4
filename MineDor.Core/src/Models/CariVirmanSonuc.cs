/*
 * Records a completed customer–supplier transfer with its resulting balances.
 */
namespace MineDor.Core.Models;

using System;

public sealed record CariVirmanSonuc(
    string Seri,
    int Sira,
    DateTime Tarih,
    decimal Tutar,
    string Aciklama,
    string? MusteriKod,
    string? TedarikciKod,
    bool MusteriAlacak,
    decimal MusteriBakiyeSonra,
    decimal TedarikciBakiyeSonra)
{
    /// <summary>
    /// For example, series A with sequence 7 gives A-7.
    /// </summary>
    public string EvrakNo => $"{Seri}-{Sira}";
}
