/*
 * Fetches the catalog list in a single asynchronous call.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Katalog listesi.</summary>
public interface IKatalogService
{
    Task<IReadOnlyList<Katalog>> GetKataloglarAsync(CancellationToken ct = default);
}
