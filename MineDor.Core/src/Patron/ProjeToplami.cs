/*
 * Declares an immutable positional record holding five double totals and an integer count,
 * compared by value.
 */
namespace MineDor.Core.Patron;

public sealed record ProjeToplami(double Gelir, double Gider, double Net, double CariBakiye, double StokHareketTutari, int ProjeSayisi);
