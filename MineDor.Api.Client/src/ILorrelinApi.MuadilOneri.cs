using System.Threading;
using System.Threading.Tasks;
using Refit;
using MineDor.Api.Client.Dtos;
using MineDor.Core;

namespace MineDor.Api.Client
{
    /// <summary>
    /// Refit generates the implementation from these attributes, so each method maps to exactly one
    /// POST, and a non-success status surfaces as an exception when the returned task is awaited.
    /// </summary>
    public partial interface ILorrelinApi
    {
        // =================================================================
        // ===============  MUADİL GRUP KARAR AKIŞI  ================
        // =================================================================

        [Post("/muadil-gruplar/oneri/onayla")]
        Task<MuadilUpsertYanitDto> MuadilOneriOnaylaAsync(
            [Body] MuadilOneriOnayDto dto, CancellationToken ct = default);
    }
}
