namespace MineDor.Core.Models;

/// <summary>PDF ekstresindeki tek satır — ya kesinleşmiş bir cari hareket, ya da henüz
/// kesinleşmemiş bir fatura taslağı.</summary>
public abstract record EkstrePdfSatiri(decimal Bakiye)
{
    /// <summary>
    /// Bakiye is the running balance after this movement, already reduced by every draft placed
    /// before it.
    /// </summary>
    public sealed record Hareket(CariHareket Kayit, decimal Bakiye) : EkstrePdfSatiri(Bakiye);

    /// <summary>
    /// BakiyeyeGirdi is false when the draft had no balance effect, so its Bakiye equals the
    /// previous row's.
    /// </summary>
    public sealed record Taslak(GelenBelge Belge, decimal Bakiye, bool BakiyeyeGirdi) : EkstrePdfSatiri(Bakiye);
}
