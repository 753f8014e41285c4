/*
 * Fetches three separate CekSenet lists from the API and turns each into domain records. All three
 * methods use the same ServiceHelpers.MapNonNull mapping, so they differ only in which endpoint
 * they call.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class CekSenetService : ICekSenetService
{
    private readonly ILorrelinApi _api;

    public CekSenetService(ILorrelinApi api)
    {
        _api = api;
    }

    public async Task<IReadOnlyList<CekSenet>> GetPortfoyAsync(CancellationToken ct = default)
    {
        var liste = await _api.GetCekSenetPortfoyAsync(ct).ConfigureAwait(false);
        // GetCikislarAsync and GetFirmaCekleriAsync map their results the same way, so a change to
        // the mapping here should be made in all three methods.
        return ServiceHelpers.MapNonNull(liste, d => d.ToDomain());
    }

    public async Task<IReadOnlyList<CekSenet>> GetCikislarAsync(CancellationToken ct = default)
    {
        var liste = await _api.GetCekSenetCikislarAsync(ct).ConfigureAwait(false);
        return ServiceHelpers.MapNonNull(liste, d => d.ToDomain());
    }

    public async Task<IReadOnlyList<CekSenet>> GetFirmaCekleriAsync(CancellationToken ct = default)
    {
        var liste = await _api.GetCekSenetFirmaCekleriAsync(ct).ConfigureAwait(false);
        return ServiceHelpers.MapNonNull(liste, d => d.ToDomain());
    }
}
