/*
 * Reads and changes the Patron payment plan. ErisimAsync returns a bool, and OdemelerAsync loads
 * open payments with an optional refresh.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Patron Ödeme Planı.</summary>
public interface IOdemePlaniRepository
{
    Task<bool> ErisimAsync(CancellationToken ct = default);
    /// <summary>Açık ödemeler.</summary>
    Task<PatronOdemeler> OdemelerAsync(bool yenile = false, CancellationToken ct = default);
    Task<PatronOdemeKalemi> EkleAsync(YeniOdeme odeme, CancellationToken ct = default);
    /// <summary>
    /// Addresses a payment by a string key together with a status.
    /// </summary>
    Task CikarAsync(string anahtar, OdemeCikarmaDurumu durum, CancellationToken ct = default);
    /// <summary>
    /// Takes an int id, unlike the string key used by CikarAsync.
    /// </summary>
    Task GeriAlAsync(int id, CancellationToken ct = default);
    /// <summary>Çıkarılan ödemeler.</summary>
    Task<IReadOnlyList<PatronCikarilanOdeme>> CikarilanlarAsync(int gun = 30, CancellationToken ct = default);
}
