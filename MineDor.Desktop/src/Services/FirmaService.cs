/*
 * Adapts firm and responsibility-centre calls on the injected ILorrelinApi to domain types: each
 * method awaits one API call and hands its result to DtoMapping, through ServiceHelpers.MapNonNull
 * for lists.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class FirmaService : IFirmaService
{
    private readonly ILorrelinApi _api;

    public FirmaService(ILorrelinApi api) { _api = api; }

    /// <summary>
    /// tumu picks the endpoint: true calls GetFirmalarTumuAsync, false calls GetFirmalarAsync, both
    /// with the same user id.
    /// </summary>
    public async Task<IReadOnlyList<Firma>> GetFirmalarAsync(int kullaniciId, bool tumu = false, CancellationToken ct = default)
        => ServiceHelpers.MapNonNull(tumu
            ? await _api.GetFirmalarTumuAsync(kullaniciId, ct).ConfigureAwait(false)
            : await _api.GetFirmalarAsync(kullaniciId, ct).ConfigureAwait(false), DtoMapping.ToDomain);

    /// <summary>
    /// A false hareketsizDahil is sent as null rather than false, so only true passes a value.
    /// </summary>
    public async Task<IReadOnlyList<SorumlulukMerkezi>> GetSorumlulukMerkezleriAsync(string? cariKod, bool hareketsizDahil = false, CancellationToken ct = default)
        => ServiceHelpers.MapNonNull(await _api.GetSorumlulukMerkezleriAsync(cariKod, hareketsizDahil ? true : null, ct).ConfigureAwait(false), DtoMapping.ToDomain);

    /// <summary>
    /// The statement request is capped at 2000 rows.
    /// </summary>
    public async Task<EkstreYuklemesi> GetFirmaEkstreAsync(string cariKod, string? srmrkKodu = null, CancellationToken ct = default)
        => DtoMapping.ToEkstreYuklemesi(await _api.GetFirmaHareketleriAsync(cariKod, srmrkKodu, limit: 2000, ct).ConfigureAwait(false));
}
