/*
 * Refit generates the implementation of this interface, so each method becomes one HTTP call. GET
 * methods carry nullable query values, and POST methods send their request DTO as a JSON body.
 */
using System.Threading;
using System.Threading.Tasks;
using MineDor.Api.Client.Dtos;
using Refit;

namespace MineDor.Api.Client;

/// <summary>Patron Odeme Plani islemleri (api/patron/odemeler/*).</summary>
public interface IOdemePlaniApi
{
    [Get("/patron/odemeler/erisim")]
    Task<PatronOdemeErisimDto> ErisimAsync(CancellationToken ct = default);

    /// <summary>
    /// A null yenile is left out of the query string, so the server's default applies.
    /// </summary>
    [Get("/patron/odemeler")]
    Task<PatronOdemelerDto> OdemelerAsync([Query] bool? yenile, CancellationToken ct = default);

    [Post("/patron/odemeler")]
    Task<PatronOdemeKalemiDto> EkleAsync([Body] PatronOdemeEkleIstekDto istek, CancellationToken ct = default);

    /// <summary>
    /// Returns no payload, so success is known only when the task completes without Refit throwing.
    /// </summary>
    [Post("/patron/odemeler/cikar")]
    Task CikarAsync([Body] PatronOdemeCikarIstekDto istek, CancellationToken ct = default);

    [Post("/patron/odemeler/geri-al")]
    Task GeriAlAsync([Body] PatronOdemeGeriAlIstekDto istek, CancellationToken ct = default);

    /// <summary>
    /// If gun is null, no gun parameter is sent.
    /// </summary>
    [Get("/patron/odemeler/cikarilanlar")]
    Task<PatronOdemeCikarilanlarDto> CikarilanlarAsync([Query] int? gun, CancellationToken ct = default);
}
