/*
 * Implements ICekGorselService for cheque and note images. Listing goes through ILorrelinApi.
 * Upload and delete go through ILorrelinYazmaApi. Raw image bytes come from a plain GET on the
 * named cheque-image HttpClient.
 */
using Refit;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// Çek/senet görselleri: liste ve silme Refit üzerinden, yükleme çok parçalı form olarak,
/// görsel baytları ise çek görseli istemcisiyle (30 sn) indirilir.
/// </summary>
public sealed class CekGorselService : ICekGorselService
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinYazmaApi _yazmaApi;
    private readonly IHttpClientFactory _istemciFabrikasi;

    public CekGorselService(ILorrelinApi api, ILorrelinYazmaApi yazmaApi, IHttpClientFactory istemciFabrikasi)
    {
        _api = api;
        _yazmaApi = yazmaApi;
        _istemciFabrikasi = istemciFabrikasi;
    }

    public async Task<IReadOnlyList<CekGorsel>> GetGorsellerAsync(string guid, CancellationToken ct = default)
    {
        var liste = await _api.GetCekGorselleriAsync(guid, ct).ConfigureAwait(false);
        return ServiceHelpers.MapNonNull(liste, d => d.ToDomain());
    }

    public async Task<CekGorsel> EkleAsync(string guid, byte[] jpeg, CancellationToken ct = default)
    {
        // The bytes are sent as one multipart file part with a fixed file name and an image/jpeg
        // content type.
        var parca = new ByteArrayPart(jpeg, "gorsel.jpg", "image/jpeg");
        var dto = await _yazmaApi.CekGorselEkleAsync(guid, parca, ct).ConfigureAwait(false);
        // Sunucu kimliksiz bir kayıt dönerse görsel sonradan silinemez/indirilemez; hata sayılır.
        return dto.ToDomain() ?? throw new InvalidOperationException("Sunucu görsel kaydını döndürmedi.");
    }

    public Task SilAsync(string guid, string id, CancellationToken ct = default) =>
        _yazmaApi.CekGorselSilAsync(guid, id, ct);

    public async Task<byte[]> GorselBaytlariAsync(string guid, string id, CancellationToken ct = default)
    {
        // The relative path below is resolved against this named client's base address.
        var istemci = _istemciFabrikasi.CreateClient(ApiClientServiceCollectionExtensions.CekGorselClient);
        // Both segments are escaped, so a character such as '/' in guid or id cannot split the
        // path into extra segments.
        using var yanit = await istemci.GetAsync(
            $"cek-senet/{Uri.EscapeDataString(guid)}/gorseller/{Uri.EscapeDataString(id)}", ct).ConfigureAwait(false);
        // ApiHata.IcerikVeyaHataAsync turns the response into the returned bytes.
        return await ApiHata.IcerikVeyaHataAsync(yanit, ct).ConfigureAwait(false);
    }
}
