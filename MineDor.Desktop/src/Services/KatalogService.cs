using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class KatalogService : IKatalogService
{
    private readonly ILorrelinApi _api;

    public KatalogService(ILorrelinApi api) { _api = api; }

    /// <summary>
    /// Null catalogue entries returned by the API are skipped before mapping, so the list holds
    /// only mapped items.
    /// </summary>
    public async Task<IReadOnlyList<Katalog>> GetKataloglarAsync(CancellationToken ct = default)
        => ServiceHelpers.MapNonNull(await _api.GetKataloglarAsync(ct).ConfigureAwait(false), DtoMapping.ToDomain);
}
