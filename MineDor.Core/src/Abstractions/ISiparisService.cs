/*
 * Handles pending orders. It fetches them, exposes an in-memory list of them, and runs bulk line
 * operations that take SiparisSatirRef lists and return an int. A single line can also be closed
 * partially by quantity.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

public interface ISiparisService
{
    /// <summary>"Tüm Bekleyenler" modunun tarih alt sınırı.</summary>
    public const string TumBekleyenlerBaslangic = "2020-01-01";

    /// <summary>
    /// Bellekteki son bekleyen sipariş listesi.
    /// </summary>
    IReadOnlyList<BekleyenSiparis> CachedBekleyenSiparisler { get; }

    /// <summary>
    /// baslangic is a string, like the TumBekleyenlerBaslangic constant declared on this interface.
    /// </summary>
    Task<IReadOnlyList<BekleyenSiparis>> GetBekleyenSiparislerAsync(
        string? temsilciKodu = null,
        string? baslangic = null,
        CancellationToken ct = default);

    /// <summary>
    /// Approve and revert both take a list of line references, so several lines can be handled in
    /// one call.
    /// </summary>
    Task<int> SiparisOnaylaAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default);
    Task<int> SiparisGeriCevirAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default);

    Task<int> SiparisKapatAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default);
    Task<int> SiparisGeriAcAsync(IReadOnlyList<SiparisSatirRef> satirlar, CancellationToken ct = default);
    /// <summary>
    /// Works on one line with a decimal quantity and returns a KismiKapatSonuc instead of the int
    /// that the bulk calls return.
    /// </summary>
    Task<KismiKapatSonuc> SiparisKismiKapatAsync(SiparisSatirRef satir, decimal miktar, CancellationToken ct = default);
}
