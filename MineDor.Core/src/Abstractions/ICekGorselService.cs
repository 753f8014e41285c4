/*
 * Cheque image contract keyed by the cheque guid; each image is then addressed by that guid plus
 * an id.
 */
using MineDor.Core.Models;

namespace MineDor.Core.Abstractions;

/// <summary>Çek görselleri: listeleme, ekleme, silme ve bayt indirme.</summary>
public interface ICekGorselService
{
    Task<IReadOnlyList<CekGorsel>> GetGorsellerAsync(string guid, CancellationToken ct = default);
    /// <summary>
    /// Uploads raw JPEG bytes and returns the created image record.
    /// </summary>
    Task<CekGorsel> EkleAsync(string guid, byte[] jpeg, CancellationToken ct = default);
    Task SilAsync(string guid, string id, CancellationToken ct = default);
    Task<byte[]> GorselBaytlariAsync(string guid, string id, CancellationToken ct = default);
}
