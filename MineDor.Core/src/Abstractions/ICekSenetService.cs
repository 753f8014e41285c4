/*
 * Read-only contract with three parameterless list fetches sharing one row model.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Çek/senet listeleri: portföy, çıkışlar ve firma çekleri.</summary>
public interface ICekSenetService
{
    Task<IReadOnlyList<CekSenet>> GetPortfoyAsync(CancellationToken ct = default);
    Task<IReadOnlyList<CekSenet>> GetCikislarAsync(CancellationToken ct = default);
    Task<IReadOnlyList<CekSenet>> GetFirmaCekleriAsync(CancellationToken ct = default);
}
