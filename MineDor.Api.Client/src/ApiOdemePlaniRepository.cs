using System.Net;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using Refit;

namespace MineDor.Api.Client;

/// <summary>
/// <see cref="IOdemePlaniRepository"/>'nin API karşılığı (<see cref="IOdemePlaniApi"/>). 403
/// <see cref="OdemePlaniYetkiYokHatasi"/>, diğer her hata <see cref="OdemePlaniGenelHatasi"/> olur;
/// hata metni dışarıdan verilen işlevle üretilir. Çağıranın iptali olduğu gibi geçer.
/// </summary>
public sealed class ApiOdemePlaniRepository : IOdemePlaniRepository
{
    private readonly IOdemePlaniApi _api;
    private readonly Func<Exception, string> _hataMesaji;

    public ApiOdemePlaniRepository(IOdemePlaniApi api, Func<Exception, string> hataMesaji)
    {
        _api = api;
        _hataMesaji = hataMesaji;
    }

    public Task<bool> ErisimAsync(CancellationToken ct = default)
        => CagirAsync(async () => (await _api.ErisimAsync(ct).ConfigureAwait(false)).Erisim == true, ct);

    public Task<PatronOdemeler> OdemelerAsync(bool yenile = false, CancellationToken ct = default)
        => CagirAsync(async () => (await _api.OdemelerAsync(yenile ? true : null, ct).ConfigureAwait(false)).AlanModeline(), ct);

    public Task<PatronOdemeKalemi> EkleAsync(YeniOdeme odeme, CancellationToken ct = default)
        => CagirAsync(async () => (await _api.EkleAsync(odeme.IstekDto(), ct).ConfigureAwait(false)).AlanModeline()
            ?? throw new OdemePlaniGenelHatasi("Kaydedilen ödemenin vadesi okunamadı.", null), ct);

    public Task CikarAsync(string anahtar, OdemeCikarmaDurumu durum, CancellationToken ct = default)
        => CagirAsync(async () =>
        {
            await _api.CikarAsync(new PatronOdemeCikarIstekDto { Anahtar = anahtar, Durum = durum.Kod() }, ct).ConfigureAwait(false);
            return true;
        }, ct);

    public Task GeriAlAsync(int id, CancellationToken ct = default)
        => CagirAsync(async () =>
        {
            await _api.GeriAlAsync(new PatronOdemeGeriAlIstekDto { Id = id }, ct).ConfigureAwait(false);
            return true;
        }, ct);

    public Task<IReadOnlyList<PatronCikarilanOdeme>> CikarilanlarAsync(int gun = 30, CancellationToken ct = default)
        => CagirAsync(async () => (await _api.CikarilanlarAsync(gun, ct).ConfigureAwait(false)).AlanModeline(), ct);

    private async Task<T> CagirAsync<T>(Func<Task<T>> cagri, CancellationToken ct)
    {
        try
        {
            return await cagri().ConfigureAwait(false);
        }
        catch (ApiException ex) when (ex.StatusCode == HttpStatusCode.Forbidden)
        {
            throw new OdemePlaniYetkiYokHatasi(ex);
        }
        catch (Exception ex) when (ex is not OdemePlaniHatasi && !ct.IsCancellationRequested)
        {
            throw new OdemePlaniGenelHatasi(_hataMesaji(ex), (int?)(ex as ApiException)?.StatusCode, ex);
        }
    }
}
