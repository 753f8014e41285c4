/*
 * Holds one stock line's unit cost; a cost of zero or less counts as unknown.
 */
namespace MineDor.Core.Fiyatlama;

public sealed record MaliyetUstuSatiri(string StokKod, string StokIsim, decimal BirimMaliyet)
{
    public bool MaliyetBilinir => BirimMaliyet > 0m;
}
