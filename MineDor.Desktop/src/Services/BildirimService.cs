/*
 * Reads three kinds of notification lists from the API and marks each kind as read. Each Get
 * method maps its response DTO to a domain list. All three mark-as-read methods post to the same
 * endpoint and differ only in the category key in the request.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class BildirimService : IBildirimService
{
    private readonly ILorrelinApi _api;
    public BildirimService(ILorrelinApi api) { _api = api; }

    public async Task<OnayBildirimListesi> GetOnayBildirimleriAsync(CancellationToken ct = default)
    {
        var dto = await _api.GetBildirimOnaylariAsync(ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task OkunduIsaretleAsync(CancellationToken ct = default)
    {
        // The response body is not used. The using releases it as soon as the await completes, and
        // this method does not check the status code.
        using var _ = await _api.PostBildirimOkunduAsync(
            new BildirimOkunduRequestDto("siparis_onay"), ct).ConfigureAwait(false);
    }

    public async Task<TahsilatBildirimListesi> GetTahsilatCekSenetBildirimleriAsync(CancellationToken ct = default)
    {
        var dto = await _api.GetBildirimTahsilatCekSenetAsync(ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task TahsilatOkunduIsaretleAsync(CancellationToken ct = default)
    {
        // This uses the same endpoint as OkunduIsaretleAsync, but this category key clears the
        // feed returned by GetTahsilatCekSenetBildirimleriAsync.
        using var _ = await _api.PostBildirimOkunduAsync(
            new BildirimOkunduRequestDto("tahsilat_cek_senet"), ct).ConfigureAwait(false);
    }

    public async Task<KagitBittiBildirimListesi> GetKagitBittiBildirimleriAsync(CancellationToken ct = default)
    {
        var dto = await _api.GetBildirimKagitBittiAsync(ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task KagitBittiOkunduIsaretleAsync(CancellationToken ct = default)
    {
        // The category key here pairs with GetKagitBittiBildirimleriAsync.
        using var _ = await _api.PostBildirimOkunduAsync(
            new BildirimOkunduRequestDto("kagit_bitti"), ct).ConfigureAwait(false);
    }
}
