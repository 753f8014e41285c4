/*
 * Serves the stock list from an in-memory copy built from two server reads: per-code quantities
 * and versioned item metadata. The metadata is stored in `IStokMetadataCache`, so a Not Modified
 * reply reuses stored names and units. Concurrent refreshes share one in-flight load guarded by
 * `_refreshLock`, and a caller's token only ends its own wait. Staleness counts from the last
 * refresh attempt, so refreshes triggered by staleness run at most about once per 90 seconds even
 * when they fail. Each successful load and each sign-out raise `StoklarChanged`.
 */
using Refit;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;

namespace MineDor.Desktop.Services;

/// <summary>
/// Desktop stok servisi.
/// Bellek onbellegi + metadata onbellegi + bayatlama tavani.
/// </summary>
public sealed class StokService : IStokService
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinPdfApi _pdfApi;
    private readonly IStokMetadataCache _metadataCache;
    private readonly IAuthService _auth;

    private static readonly TimeSpan BayatlamaSuresi = TimeSpan.FromSeconds(90);

    private IReadOnlyList<Stok>? _cachedStoklar;
    private DateTimeOffset? _stoklarLastLoaded;
    /// <summary>
    /// Set at the start of every load, whether it later succeeds or fails.
    /// </summary>
    private DateTimeOffset? _sonTazelemeDenemesi;
    /// <summary>
    /// The load currently running, or null. It is read and written only under `_refreshLock`.
    /// </summary>
    private Task<IReadOnlyList<Stok>>? _inFlightRefresh;
    private readonly object _refreshLock = new();

    public IReadOnlyList<Stok>? CachedStoklar => _cachedStoklar;
    public DateTimeOffset? StoklarLastLoaded => _stoklarLastLoaded;
    /// <summary>
    /// True when no attempt has been made or the last one is older than 90 s. Example: an attempt
    /// at 10:00:00 makes the list stale from 10:01:31.
    /// </summary>
    public bool StoklarBayat => _sonTazelemeDenemesi is not { } son || DateTimeOffset.Now - son > BayatlamaSuresi;

    public event EventHandler? StoklarChanged;

    public StokService(
        ILorrelinApi api,
        ILorrelinPdfApi pdfApi,
        IStokMetadataCache metadataCache,
        IAuthService auth)
    {
        _api = api;
        _pdfApi = pdfApi;
        _metadataCache = metadataCache;
        _auth = auth;
        _auth.AuthStateChanged += (_, _) =>
        {
            if (_auth.CurrentUser is null)
            {
                _cachedStoklar = null;
                _stoklarLastLoaded = null;
                _sonTazelemeDenemesi = null;
                StoklarChanged?.Invoke(this, EventArgs.Empty);
            }
        };
    }

    /// <inheritdoc/>
    public Task<IReadOnlyList<Stok>> GetStoklarAsync(CancellationToken ct = default)
    {
        // A cached list is returned at once. If it is stale, a fire-and-forget refresh starts, and
        // the caller learns of the new list only through `StoklarChanged`.
        if (_cachedStoklar is not null)
        {
            if (StoklarBayat)
            {
                _ = ArkaPlandaTazeleAsync();
            }

            return Task.FromResult(_cachedStoklar);
        }

        // With no cached list, the caller waits for the load and sees its exceptions.
        return RefreshStoklarAsync(ct);
    }

    /// <inheritdoc/>
    public async Task<IReadOnlyList<Stok>> TazeleGerekiyorsaAsync(CancellationToken ct = default)
    {
        // With no cache, errors propagate. With a stale cache, the refresh is awaited, unlike in
        // `GetStoklarAsync`.
        if (_cachedStoklar is null)
        {
            return await RefreshStoklarAsync(ct).ConfigureAwait(false);
        }

        if (!StoklarBayat)
        {
            return _cachedStoklar;
        }

        try
        {
            return await RefreshStoklarAsync(ct).ConfigureAwait(false);
        }
        catch
        {
            // Any failure, including cancellation of `ct` during the wait, falls back to the older
            // list.
            return _cachedStoklar;
        }
    }

    private async Task ArkaPlandaTazeleAsync()
    {
        try
        {
            // With no token, this waits for the shared load to finish.
            await RefreshStoklarAsync(CancellationToken.None).ConfigureAwait(false);
        }
        catch
        {
            // Sessiz hata — bayat liste sunulmaya devam eder
        }
    }

    /// <inheritdoc/>
    public Task<IReadOnlyList<Stok>> RefreshStoklarAsync(CancellationToken ct = default)
    {
        Task<IReadOnlyList<Stok>> task;
        lock (_refreshLock)
        {
            Task<IReadOnlyList<Stok>>? existing = _inFlightRefresh;
            // An in-flight load is joined only while it is incomplete; a completed one is replaced
            // by a new load.
            if (existing is not null && !existing.IsCompleted)
            {
                task = existing;
            }
            else
            {
                // The load always runs uncancellable, so one caller's cancellation cannot abort a
                // load other callers share.
                _inFlightRefresh = LoadStoklarAsync(CancellationToken.None);
                task = _inFlightRefresh;
            }
        }

        // `WaitAsync` lets this caller stop waiting on cancellation while the load still completes
        // and updates the cache.
        return task.WaitAsync(ct);
    }

    private async Task<IReadOnlyList<Stok>> LoadStoklarAsync(CancellationToken ct)
    {
        // Set before any await, so failed attempts also start the staleness window.
        _sonTazelemeDenemesi = DateTimeOffset.Now;

        try
        {
            StokMetadataCacheEntry? cached = await _metadataCache.LoadAsync(ct).ConfigureAwait(false);

            // The quantities request is started before the metadata call is awaited, so the two
            // run concurrently. It is awaited further down.
            Task<List<StokMiktarDto>> miktarlarTask = _api.GetStokMiktarlarAsync(ct);
            // Sends the stored version, or null when nothing is stored.
            ApiResponse<StokMetadataResponseDto> metaResponse = await _api.GetStokMetadataAsync(cached?.Version, ct).ConfigureAwait(false);

            IReadOnlyList<StokMetadataItem> items;
            if (metaResponse.StatusCode == System.Net.HttpStatusCode.NotModified && cached is not null)
            {
                items = cached.Items;
            }
            else if (metaResponse.IsSuccessStatusCode && metaResponse.Content is { } meta)
            {
                // Items lacking a code or name are dropped, and a missing unit becomes "Adet". The
                // filtered list is then stored with the server's version.
                items = meta.Items
                    .Where(m => !string.IsNullOrEmpty(m.Kod) && !string.IsNullOrEmpty(m.Isim))
                    .Select(m => new StokMetadataItem(m.Kod!, m.Isim!, m.Birim ?? "Adet"))
                    .ToList();
                await _metadataCache.SaveAsync(new StokMetadataCacheEntry(meta.Version, items), ct).ConfigureAwait(false);
            }
            else if (cached is not null)
            {
                items = cached.Items;
            }
            else
            {
                throw new InvalidOperationException($"Stok metadata alinamadi (HTTP {metaResponse.StatusCode})");
            }

            List<StokMiktarDto> miktarlar = await miktarlarTask.ConfigureAwait(false);
            // Quantity rows without a code are skipped and a null amount counts as 0.
            // `ToDictionary` throws if a code appears twice.
            Dictionary<string, decimal> miktarMap = miktarlar
                .Where(m => m.Kod is not null)
                .ToDictionary(m => m.Kod!, m => (decimal)(m.Miktar ?? 0));

            // The list follows the metadata. Items with no quantity row get 0, and quantity rows
            // with no metadata item are left out.
            List<Stok> result = items
                .Select(m => new Stok(m.Kod, m.Isim, m.Birim, miktarMap.GetValueOrDefault(m.Kod)))
                .ToList();

            _cachedStoklar = result;
            _stoklarLastLoaded = DateTimeOffset.Now;
            StoklarChanged?.Invoke(this, EventArgs.Empty);
            return result;
        }
        finally
        {
            // Cleared on success and failure alike, so the next refresh always starts a new load.
            lock (_refreshLock)
            {
                _inFlightRefresh = null;
            }
        }
    }

    /// <inheritdoc/>
    public async Task<IReadOnlyList<StokHareket>> GetStokHareketleriAsync(string kod, int? limit = null, string? plasiyerKodu = null, bool? sadecePlasiyerli = null, CancellationToken ct = default)
    {
        List<StokHareketDto> dtos = await _api.GetStokHareketleriAsync(kod, limit, plasiyerKodu, sadecePlasiyerli, ct).ConfigureAwait(false);
        return ServiceHelpers.MapNonNull(dtos, d => d.ToDomain());
    }

    /// <summary>Kar-notr stok kodlarini ve oneklerini sunucudan alip gunceller.</summary>
    public async Task KarNotrKuraliniTazeleAsync(CancellationToken ct = default)
    {
        try
        {
            // Failures are swallowed, so `OperasyonelKalem` keeps its previous codes and prefixes.
            KarNotrStokDto dto = await _api.GetKarNotrStoklarAsync(ct).ConfigureAwait(false);
            OperasyonelKalem.ListeyiGuncelle(dto.Kodlar, dto.Onekler);
        }
        catch (Exception)
        {
            // Fail-soft — mevcut liste ile devam et.
        }
    }

    /// <inheritdoc/>
    public async Task<byte[]> GetStokListePdfAsync(
        IReadOnlyList<Stok> satirlar,
        string? arama,
        bool resimli = false,
        bool maliyetli = false,
        int karYuzde = 0,
        bool kdvDahil = false,
        CancellationToken ct = default)
    {
        // Rows are sent sorted by on-hand quantity, largest first. A blank search string is sent
        // as null.
        StokListePdfRequestDto body = new()
        {
            Arama = string.IsNullOrWhiteSpace(arama) ? null : arama,
            Satirlar = satirlar
                .OrderByDescending(s => s.EldekiMiktar)
                .Select(s => new StokListePdfSatirDto
                {
                    Kod = s.Kod,
                    Isim = s.Isim,
                    Miktar = s.EldekiMiktar,
                    Birim = s.Birim,
                })
                .ToList(),
        };
        // Margin applies only with cost shown and is clamped to 0–100. For example, 150 becomes
        // 100, and -5 becomes 0 and is then sent as null.
        int kar = maliyetli ? Math.Clamp(karYuzde, 0, 100) : 0;
        // Each flag is sent as true or null, never false. `kdvDahil` is sent only together with
        // `maliyetli`.
        using var response = await _pdfApi.PostStokListePdfAsync(
            body,
            resimli: resimli ? true : null,
            maliyet: maliyetli ? true : null,
            kar: kar > 0 ? kar : null,
            kdvDahil: maliyetli && kdvDahil ? true : null,
            ct).ConfigureAwait(false);
        // Reading the body or turning an error into an exception is left to
        // `ApiHata.IcerikVeyaHataAsync`. `using` disposes the response after it returns.
        return await ApiHata.IcerikVeyaHataAsync(response, ct).ConfigureAwait(false);
    }
}
