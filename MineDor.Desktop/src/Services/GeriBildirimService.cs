/*
 * Covers the feedback ticket cycle. OlusturAsync returns the server id, and GetDetayAsync,
 * MesajEkleAsync and CozAsync take that id. Two list calls serve the user's own tickets and the
 * management view, and a separate endpoint returns the unread count.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// Thin client over ILorrelinApi for feedback tickets. Inputs are trimmed here so the server always
/// receives normalized text.
/// </summary>
public sealed class GeriBildirimService : IGeriBildirimService
{
    private readonly ILorrelinApi _api;
    public GeriBildirimService(ILorrelinApi api) { _api = api; }

    public async Task<long> OlusturAsync(string kategori, string baslik, string icerik,
        string cihazMeta, CancellationToken ct = default)
    {
        // An optional title or device metadata that is blank is sent as null, not as an empty
        // string. icerik is trimmed but never nulled, and kategori is passed unchanged. A null
        // icerik throws NullReferenceException before any request is sent.
        var istek = new GeriBildirimOlusturIstek(
            kategori,
            string.IsNullOrWhiteSpace(baslik) ? null : baslik.Trim(),
            icerik.Trim(),
            string.IsNullOrWhiteSpace(cihazMeta) ? null : cihazMeta.Trim());
        var sonuc = await _api.GeriBildirimOlusturAsync(istek, ct).ConfigureAwait(false);
        return sonuc.Id;
    }

    public async Task<IReadOnlyList<GeriBildirimOzet>> GetListemAsync(CancellationToken ct = default)
    {
        var liste = await _api.GetGeriBildirimlerimAsync(ct).ConfigureAwait(false);
        // ToList builds the domain list at once. A null list from the API would make Select throw
        // ArgumentNullException, because unlike MesajlasmaService this method has no null guard.
        return liste.Select(d => d.ToDomain()).ToList();
    }

    public async Task<IReadOnlyList<GeriBildirimOzet>> GetYonetimAsync(CancellationToken ct = default)
    {
        var liste = await _api.GetGeriBildirimYonetimAsync(ct).ConfigureAwait(false);
        return liste.Select(d => d.ToDomain()).ToList();
    }

    public async Task<int> GetOkunmamisSayisiAsync(CancellationToken ct = default)
    {
        var dto = await _api.GetGeriBildirimOkunmamisAsync(ct).ConfigureAwait(false);
        return dto.Sayi;
    }

    public async Task<GeriBildirimDetay> GetDetayAsync(long id, CancellationToken ct = default)
        => (await _api.GetGeriBildirimDetayAsync(id, ct).ConfigureAwait(false)).ToDomain();

    /// <summary>
    /// The method is not async, so Trim runs at call time. A null icerik therefore throws straight
    /// to the caller instead of coming back inside the returned task.
    /// </summary>
    public Task MesajEkleAsync(long id, string icerik, CancellationToken ct = default)
        => _api.GeriBildirimMesajEkleAsync(id, new GeriBildirimMesajIstek(icerik.Trim()), ct);

    public Task CozAsync(long id, CancellationToken ct = default)
        => _api.GeriBildirimCozAsync(id, ct);
}
