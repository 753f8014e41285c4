/*
 * Serves incoming documents through two API clients. The list of incoming documents and the PDF
 * and XML downloads go through the PDF client. Per-account draft invoices and their totals go
 * through the main client. The totals call merges server rows into one case-insensitive sum per
 * account code.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class GelenBelgeService : IGelenBelgeService
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinPdfApi _pdfApi;

    public GelenBelgeService(ILorrelinApi api, ILorrelinPdfApi pdfApi)
    {
        _api = api;
        _pdfApi = pdfApi;
    }

    public async Task<GelenBelgeListesi> GetGelenBelgelerAsync(string? tip, CancellationToken ct = default)
    {
        var dto = await _pdfApi.GetGelenBelgelerAsync(tip, ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task<GelenBelgeListesi> GetCariTaslakFaturalarAsync(string cariKod, CancellationToken ct = default)
    {
        // The account code is trimmed before the request, so a null cariKod throws
        // NullReferenceException and no request is made.
        var dto = await _api.GetCariGelenTaslakFaturalarAsync(cariKod.Trim(), ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task<CariTaslakToplamlari> GetCariTaslakToplamlariAsync(CancellationToken ct = default)
    {
        var dto = await _api.GetCariTaslakToplamlariAsync(ct).ConfigureAwait(false);
        // A null or empty Toplamlar yields the shared CariTaslakToplamlari.Bos, and AtlananSayisi
        // from the server is not carried over in that case.
        if (dto.Toplamlar is not { Count: > 0 })
        {
            return CariTaslakToplamlari.Bos;
        }
        // Keys compare case-insensitively after trimming, so duplicate rows add up. For example,
        // ("AB1", 10) and (" ab1 ", 5) give one entry with the key "AB1" and the value 15, because
        // the first spelling stays as the key.
        var dict = new Dictionary<string, decimal>(dto.Toplamlar.Count, StringComparer.OrdinalIgnoreCase);
        foreach (var t in dto.Toplamlar)
        {
            // Rows with a blank account code are skipped, and their amounts appear in no total.
            if (string.IsNullOrWhiteSpace(t.CariKod))
            {
                continue;
            }
            var key = t.CariKod.Trim();
            dict[key] = dict.TryGetValue(key, out var mevcut) ? mevcut + t.Tutar : t.Tutar;
        }
        return new CariTaslakToplamlari(dict, dto.AtlananSayisi);
    }

    public async Task<byte[]> GetBelgePdfAsync(string uuid, bool irsaliyeMi, string? belgeNo, CancellationToken ct = default)
    {
        // irsaliyeMi picks the dispatch-note endpoint or the invoice endpoint. The response is
        // disposed after the body has been read.
        using var response = irsaliyeMi
            ? await _pdfApi.GetGelenIrsaliyePdfAsync(uuid, belgeNo, ct).ConfigureAwait(false)
            : await _pdfApi.GetGelenFaturaPdfAsync(uuid, belgeNo, ct).ConfigureAwait(false);
        // A non-success status throws HttpRequestException before the body is read. The XML method
        // below hands the response to ApiHata.IcerikVeyaHataAsync instead.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    public async Task<byte[]> GetBelgeXmlAsync(string uuid, bool irsaliyeMi, string? belgeNo, CancellationToken ct = default)
    {
        using var response = irsaliyeMi
            ? await _pdfApi.GetGelenIrsaliyeXmlAsync(uuid, belgeNo, ct).ConfigureAwait(false)
            : await _pdfApi.GetGelenFaturaXmlAsync(uuid, belgeNo, ct).ConfigureAwait(false);
        return await ApiHata.IcerikVeyaHataAsync(response, ct).ConfigureAwait(false);
    }
}
