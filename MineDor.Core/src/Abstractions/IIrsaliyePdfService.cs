/*
 * Returns documents as raw PDF bytes: delivery notes by seri and sira, and return instructions by
 * cari code.
 */
namespace MineDor.Core.Abstractions;

public interface IIrsaliyePdfService
{
    /// <summary>
    /// İrsaliye PDF'ini döndürür.
    /// </summary>
    Task<byte[]> GetIrsaliyePdfAsync(string seri, int sira, CancellationToken ct = default);

    Task<byte[]> GetIadeTalimatPdfAsync(string cariKodu, string? srmrk = null, CancellationToken ct = default);
}
