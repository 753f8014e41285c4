/*
 * Wraps the REST client calls for current accounts, their movements, statements, invoices,
 * e-documents and receipts, and maps each DTO into a core model; most list methods drop entries
 * the mapper returns null for. The account list is cached in memory. GetCarilerAsync serves the
 * cache when it holds a list; otherwise RefreshCarilerAsync starts or joins a single shared load
 * guarded by _refreshLock. A generation counter is bumped whenever the cache is cleared after
 * sign-out, and it keeps a load that started earlier from writing its result. CarilerChanged fires
 * after a load stores a list and after the cache is cleared.
 */
using Microsoft.Extensions.Logging;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

/// <summary>
/// Cari hesaplar, ekstreler, faturalar ve dokümanlar için uygulama iş mantığı.
/// ILorrelinApi üzerinden REST API çağrılır; cevaplar Core.Models'e dönüştürülür.
/// </summary>
public sealed class CariService : ICariService
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinPdfApi _pdfApi;
    private readonly IAuthService _authService;
    /// <summary>
    /// Guards _inFlightRefresh, _cacheGeneration and the cache writes made in the load and clear
    /// paths, so the check-then-start of a refresh and the generation comparison happen atomically.
    /// </summary>
    private readonly object _refreshLock = new();
    private IReadOnlyList<Cari>? _cachedCariler;
    private DateTimeOffset? _carilerLastLoaded;
    /// <summary>
    /// The load task shared by concurrent refresh callers; it is set to null once the load
    /// finishes, fails or the cache is cleared.
    /// </summary>
    private Task<IReadOnlyList<Cari>>? _inFlightRefresh;
    /// <summary>
    /// Incremented on each clear; a load compares the value it read at start with the current value
    /// before storing its list.
    /// </summary>
    private int _cacheGeneration;

    /// <summary>
    /// Exposes whatever list is cached without triggering a load; it is null before the first
    /// stored load and after a clear.
    /// </summary>
    public IReadOnlyList<Cari>? CachedCariler => _cachedCariler;
    public DateTimeOffset? CarilerLastLoaded => _carilerLastLoaded;
    public event EventHandler? CarilerChanged;

    public CariService(ILorrelinApi api, ILorrelinPdfApi pdfApi, IAuthService authService)
    {
        _api = api;
        _pdfApi = pdfApi;
        _authService = authService;

        // Runs on every auth state change but clears only when no user is signed in at that
        // moment; a change that leaves a user signed in keeps the cached list.
        _authService.AuthStateChanged += (_, _) =>
        {
            if (_authService.CurrentUser is null)
            {
                ClearCache();
            }
        };
    }

    public Task<IReadOnlyList<Cari>> GetCarilerAsync(string? temsilciKodu = null, CancellationToken ct = default)
    {
        // A cache hit ignores temsilciKodu, so the list is returned as stored, whatever code the
        // caller passes.
        if (_cachedCariler is not null)
        {
            return Task.FromResult(_cachedCariler);
        }

        return RefreshCarilerAsync(temsilciKodu, ct);
    }

    /// <summary>
    /// Always goes to the API, even when a cached list exists, unless it can join a load that is
    /// already running.
    /// </summary>
    public Task<IReadOnlyList<Cari>> RefreshCarilerAsync(string? temsilciKodu = null, CancellationToken ct = default)
    {
        Task<IReadOnlyList<Cari>> sharedTask;
        lock (_refreshLock)
        {
            // A running load is reused even when this caller passes a different temsilciKodu, so
            // the caller receives the list scoped by the first caller.
            if (_inFlightRefresh is { IsCompleted: false })
            {
                sharedTask = _inFlightRefresh;
            }
            else
            {
                // The load gets CancellationToken.None so that one caller's cancellation cannot
                // abort a task others are awaiting; each caller's token applies only through
                // WaitAsync below.
                _inFlightRefresh = LoadFromApiAsync(temsilciKodu, CancellationToken.None);
                sharedTask = _inFlightRefresh;
            }
        }

        // Cancelling ct stops only this caller's wait; the shared load keeps running and may still
        // fill the cache.
        return sharedTask.WaitAsync(ct);
    }

    private async Task<IReadOnlyList<Cari>> LoadFromApiAsync(
        string? temsilciKodu,
        CancellationToken ct)
    {
        // Read before the request; if ClearCache runs while the request is pending, the value no
        // longer matches and the list is returned to waiting callers without being cached.
        var generation = Volatile.Read(ref _cacheGeneration);
        try
        {
            // An explicit code takes precedence; otherwise a signed-in non-manager with a
            // non-empty Plasiyer is scoped to that value, and every other case sends null.
            var kapsam = temsilciKodu ?? (_authService.CurrentUser is { IsYonetici: false } u && !string.IsNullOrEmpty(u.Plasiyer)
                ? u.Plasiyer
                : null);
            var result = await _api.GetCarilerAsync(kapsam, true, ct)
                .ConfigureAwait(false);
            var list = new List<Cari>(result.Count);
            foreach (var dto in result)
            {
                var cari = DtoMapping.ToDomain(dto);
                if (cari is not null) list.Add(cari);
            }
            var stored = false;
            lock (_refreshLock)
            {
                if (generation == _cacheGeneration)
                {
                    _cachedCariler = list;
                    _carilerLastLoaded = DateTimeOffset.Now;
                    stored = true;
                }
            }
            // The event is raised outside the lock, so handlers that call back into the service do
            // not run while the lock is held.
            if (stored) CarilerChanged?.Invoke(this, EventArgs.Empty);
            return list;
        }
        finally
        {
            // Runs on success and on failure, so a faulted load is not left in place for the next
            // caller to join.
            lock (_refreshLock)
            {
                _inFlightRefresh = null;
            }
        }
    }

    private void ClearCache()
    {
        lock (_refreshLock)
        {
            // The increment makes any load started before this point skip storing its result.
            _cacheGeneration++;
            _cachedCariler = null;
            _carilerLastLoaded = null;
            // A load still running for the previous user is not shared with the next one.
            _inFlightRefresh = null;
        }
        // Raised after the lock is released, like the event in the load path, so subscribers see
        // the now-empty cache.
        CarilerChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task<IReadOnlyList<CariTrendNoktasi>> GetCariOzetTrendAsync(
        int gun = 30,
        string? temsilciKodu = null,
        string? grupKodlari = null,
        bool? bosGrupDahil = null,
        CancellationToken ct = default)
    {
        try
        {
            // Blank or whitespace filters are sent as null rather than as empty strings.
            var trend = await _api.GetCariOzetTrendAsync(
                    gun,
                    string.IsNullOrWhiteSpace(temsilciKodu) ? null : temsilciKodu,
                    string.IsNullOrWhiteSpace(grupKodlari) ? null : grupKodlari,
                    bosGrupDahil,
                    ct)
                .ConfigureAwait(false);
            // When there are no points, a shared empty array is returned instead of a new list.
            if (trend.Noktalar.Count == 0)
            {
                return Array.Empty<CariTrendNoktasi>();
            }

            var list = new List<CariTrendNoktasi>(trend.Noktalar.Count);
            foreach (var n in trend.Noktalar)
            {
                list.Add(new CariTrendNoktasi(n.Gun, n.CariSayisi, n.ToplamBorc, n.ToplamAlacak));
            }

            return list;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            throw;
        }
        catch
        {
            return Array.Empty<CariTrendNoktasi>();
        }
    }

    public async Task<IReadOnlyList<Cari>> AraCarilerAsync(string metin, int limit = 30, CancellationToken ct = default)
    {
        var normalized = metin?.Trim() ?? string.Empty;
        // Null becomes empty, and input shorter than two characters after trimming returns empty
        // without calling the API; for example, " a " trims to "a", length 1.
        if (normalized.Length < 2)
        {
            return Array.Empty<Cari>();
        }

        var result = await _api.GetCariAraAsync(normalized, limit, ct)
            .ConfigureAwait(false);
        var list = new List<Cari>(result.Count);
        foreach (var dto in result)
        {
            var cari = DtoMapping.ToDomain(dto);
            if (cari is not null) list.Add(cari);
        }
        return list;
    }

    public async Task<IReadOnlyList<CariHareket>> GetHareketlerAsync(
        string cariKodu,
        int? limit = null,
        CancellationToken ct = default)
    {
        var dtos = await _api.GetHareketlerAsync(cariKodu, limit, true, ct)
            .ConfigureAwait(false);
        var list = new List<CariHareket>(dtos.Count);
        foreach (var d in dtos)
        {
            var h = DtoMapping.ToDomain(d);
            if (h is not null) list.Add(h);
        }
        return list;
    }

    /// <summary>
    /// Ekstre listesi: carinin en fazla 2000 hareketi yüklenir ve ekstreye dönüştürülür.
    /// </summary>
    public async Task<EkstreYuklemesi> GetEkstreAsync(string cariKodu, CancellationToken ct = default)
    {
        // Loads at most 2000 movements, so an account with more has its statement built from a
        // truncated set.
        var dtos = await _api
            .GetHareketlerAsync(cariKodu, 2000, true, ct)
            .ConfigureAwait(false);
        return DtoMapping.ToEkstreYuklemesi(dtos);
    }

    public async Task<CariIletisim?> GetIletisimAsync(string cariKodu, CancellationToken ct = default)
    {
        var dto = await _api.GetCariIletisimAsync(cariKodu, ct).ConfigureAwait(false);
        return DtoMapping.ToDomain(dto);
    }

    public async Task<IReadOnlyList<CariHareket>> GetHareketDetaySatirlariAsync(
        string cariKodu,
        int evrakTip,
        int sira,
        string? seri = null,
        CancellationToken ct = default)
    {
        var dtos = await _api.GetHareketDetaySatirlariAsync(
                    cariKodu,
                    evrakTip,
                    sira,
                    seri ?? string.Empty,
                    ct)
                .ConfigureAwait(false);
        var list = new List<CariHareket>(dtos.Count);
        foreach (var d in dtos)
        {
            var h = DtoMapping.ToDomain(d);
            if (h is not null) list.Add(h);
        }

        return list;
    }

    public async Task<IReadOnlyList<BaglantiSartiEkleyenKaydi>> GetBaglantiSartiEkleyenAsync(
        string cariKodu,
        CancellationToken ct = default)
    {
        var resp = await _api
            .GetCariBaglantiSartiEkleyenAsync(cariKodu, ct)
            .ConfigureAwait(false);
        // A null Kayitlar becomes an empty list; unlike the other list methods, every mapped
        // record is kept without a null check.
        return (resp.Kayitlar ?? [])
            .Select(k => DtoMapping.ToDomain(k))
            .ToList();
    }

    public async Task<CariBaglantiSartiSonucu> BaglantiSartiYazAsync(
        string cariKodu,
        string? metin,
        string? beklenenMetin,
        CancellationToken ct = default)
    {
        var sonuc = DtoMapping.ToDomain(await _api.CariBaglantiSartiYazAsync(
            cariKodu,
            new CariBaglantiSartiIstekDto(metin, beklenenMetin),
            ct).ConfigureAwait(false));

        // Başarılı bir KAYDEDILDI/SILINDI yazımından sonra önbellekteki
        // carinin CariDetay alanı da güncellenir; aksi hâlde önbellek
        // yenilenene kadar eski değer okunur.
        if (sonuc.Basarili
            && (string.Equals(sonuc.Durum, "KAYDEDILDI", StringComparison.OrdinalIgnoreCase)
                || string.Equals(sonuc.Durum, "SILINDI", StringComparison.OrdinalIgnoreCase)))
        {
            // The field is read once and a new list is built instead of mutating the old one, so
            // readers holding the previous list keep a consistent snapshot. The cache is not
            // reloaded, and CarilerChanged is not raised here.
            var cached = _cachedCariler;
            if (cached is not null)
            {
                // Blank returned text is stored as null, so a deletion leaves CariDetay empty; the
                // account code comparison ignores case.
                var yeniMetin = string.IsNullOrWhiteSpace(sonuc.Metin) ? null : sonuc.Metin;
                var patched = new List<Cari>(cached.Count);
                foreach (var c in cached)
                {
                    patched.Add(string.Equals(c.Kod, cariKodu, StringComparison.OrdinalIgnoreCase)
                        ? c with { CariDetay = yeniMetin }
                        : c);
                }
                _cachedCariler = patched;
            }
        }

        return sonuc;
    }

    public async Task<IReadOnlyList<Fatura>> GetFaturalarAsync(
        string cariKodu,
        int? evrakTip = null,
        int limit = 100,
        CancellationToken ct = default)
    {
        var dtos = await _api.GetFaturalarAsync(cariKodu, evrakTip, limit, ct)
            .ConfigureAwait(false);
        var list = new List<Fatura>(dtos.Count);
        foreach (var d in dtos)
        {
            var f = DtoMapping.ToDomain(d);
            if (f is not null) list.Add(f);
        }
        return list;
    }

    public async Task<FaturaSatirlar?> GetFaturaSatirlariAsync(
        string? guid = null,
        string? seri = null,
        int? sira = null,
        CancellationToken ct = default)
    {
        var dto = await _api.GetFaturaSatirlariAsync(guid, seri, sira, ct)
            .ConfigureAwait(false);
        return DtoMapping.ToDomain(dto);
    }

    public async Task<byte[]> GetFaturaPdfAsync(string guid, CancellationToken ct = default)
    {
        using var response = await _api.GetFaturaPdfAsync(guid, ct).ConfigureAwait(false);
        // Throws HttpRequestException on a non-success status; the response is disposed after the
        // body is read.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    public async Task<byte[]> GetFaturaOrijinalAsync(string guid, CancellationToken ct = default)
    {
        using var response = await _pdfApi.GetFaturaOrijinalAsync(guid, ct).ConfigureAwait(false);
        // Goes through the PDF client and hands the response to ApiHata.IcerikVeyaHataAsync,
        // instead of calling EnsureSuccessStatusCode as the invoice PDF method does.
        return await ApiHata.IcerikVeyaHataAsync(response, ct).ConfigureAwait(false);
    }

    public async Task<byte[]> GetFaturaXmlAsync(string guid, CancellationToken ct = default)
    {
        using var response = await _pdfApi.GetFaturaXmlAsync(guid, ct).ConfigureAwait(false);
        return await ApiHata.IcerikVeyaHataAsync(response, ct).ConfigureAwait(false);
    }

    public async Task<byte[]> GetEBelgeXmlAsync(
        string uuid,
        string yon,
        string? belgeNo = null,
        CancellationToken ct = default)
    {
        using var response = await _pdfApi.GetEBelgeXmlAsync(uuid, yon, belgeNo, ct).ConfigureAwait(false);
        return await ApiHata.IcerikVeyaHataAsync(response, ct).ConfigureAwait(false);
    }

    public async Task<EBelgeListesi> GetEBelgelerAsync(
        DateOnly baslangic,
        DateOnly bitis,
        string yon,
        CancellationToken ct = default)
    {
        // Dates are sent as yyyy-MM-dd strings, and the fourth argument is always null.
        var dto = await _api.GetEBelgelerAsync(
                baslangic.ToString("yyyy-MM-dd"),
                bitis.ToString("yyyy-MM-dd"),
                yon,
                null,
                ct)
            .ConfigureAwait(false);
        return DtoMapping.ToDomain(dto);
    }

    public async Task<byte[]> GetMakbuzPdfAsync(
        string cariKodu,
        int evrakTip,
        int sira,
        string? seri = null,
        CancellationToken ct = default)
    {
        using var response = await _api.GetMakbuzPdfAsync(cariKodu, evrakTip, sira, seri, ct)
            .ConfigureAwait(false);
        // Same pattern as GetFaturaPdfAsync: a non-success status throws, and the body is returned
        // as raw bytes.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
    }

    /// <summary>
    /// Ekstre kartındaki iki ek açılım verisini alır:
    /// 1) Dönem için cari fatura kalemleri (tek API çağrısı), seri+sıra anahtarıyla gruplanır,
    /// 2) Makbuz hareketlerinin detay satırları, EvrakTip:Seri:Sira anahtarıyla;
    ///    6'şarlık bloklar hâlinde paralel çekilir.
    /// </summary>
    public async Task<DetayliEkstreKalemleri> GetDetayliEkstreKalemleriAsync(
        string  cariKodu,
        DateOnly baslangic,
        DateOnly bitis,
        IReadOnlyList<CariHareket> hareketler,
        CancellationToken ct = default)
    {
        var faturaBySeriSira = new Dictionary<string, IReadOnlyList<FaturaSatir>>();

        // 1) Dönemdeki tüm fatura kalemleri tek toplu çağrıyla alınır.
        var kalemResponse = await _api
            .GetCariFaturaKalemleriAsync(
                cariKodu,
                ServiceHelpers.ToApiDate(baslangic),
                ServiceHelpers.ToApiDate(bitis),
                ct)
            .ConfigureAwait(false);
        // Null collections in the response are treated as empty.
        foreach (var grup in kalemResponse.Belgeler ?? new List<CariFaturaKalemGrubuDto>())
        {
            var kalemler = (grup.Satirlar ?? new List<FaturaSatirDto>())
                .Select(s => DtoMapping.ToDomain(s))
                .ToList();
            // Groups with no lines are skipped, so a key exists only for invoices that have lines.
            if (kalemler.Count == 0) continue;
            // A null Sira is keyed as 0.
            var key = DetayliEkstreKalemleri.SeriSiraKey(grup.Seri, grup.Sira ?? 0);
            // Groups that produce the same key are merged; for example, groups with 3 and 2 lines
            // under one key end with 5 lines.
            faturaBySeriSira[key] = faturaBySeriSira.TryGetValue(key, out var existing)
                ? existing.Concat(kalemler).ToList()
                : kalemler;
        }

        // 2) Makbuz detayları: 6'şarlık bloklar hâlinde paralel çekilir.
        //    Boş dönerse evrak tipi 74 ile yeniden denenir.
        var makbuzByKey = new Dictionary<string, IReadOnlyList<CariHareket>>();
        // Only movements whose EvrakTip is in MakbuzEvrakTipleri and whose Sira is positive are
        // used, and grouping by key means each receipt is fetched once even when it appears in
        // several movements.
        var makbuzRefs = hareketler
            .Where(h => MakbuzEvrakTipleri.Contains(h.EvrakTip) && h.Sira > 0)
            .GroupBy(h => DetayliEkstreKalemleri.MakbuzKey(h.EvrakTip, h.Seri, h.Sira))
            .Select(g => g.First())
            .ToList();

        // Fetches in batches of six and waits for each batch before the next one, so at most six
        // requests run at once; 14 receipts take three rounds of 6, 6 and 2.
        for (var i = 0; i < makbuzRefs.Count; i += 6)
        {
            // Cancellation is checked between batches, and within a batch through the token passed
            // to each call.
            ct.ThrowIfCancellationRequested();
            var chunk = makbuzRefs.Skip(i).Take(6);
            var tasks = chunk.Select(async h =>
            {
                var anahtar = DetayliEkstreKalemleri.MakbuzKey(h.EvrakTip, h.Seri, h.Sira);
                try
                {
                    var detay = await GetHareketDetaySatirlariAsync(
                            cariKodu, h.EvrakTip, h.Sira, h.Seri, ct)
                        .ConfigureAwait(false);
                    // An empty first answer is retried with evrak type 74 and the same sira and
                    // seri, while the result stays keyed under the original type.
                    if (detay.Count == 0)
                    {
                        detay = await GetHareketDetaySatirlariAsync(
                                cariKodu, 74, h.Sira, h.Seri, ct)
                            .ConfigureAwait(false);
                    }
                    return (anahtar, detay);
                }
                catch (Exception) when (ct.IsCancellationRequested)
                {
                    throw;
                }
                catch
                {
                    // Bağımsız makbuz hatası diğerlerini düşürmesin; bu makbuz boş liste döner.
                    return (anahtar, (IReadOnlyList<CariHareket>)Array.Empty<CariHareket>());
                }
            });
            var results = await Task.WhenAll(tasks).ConfigureAwait(false);
            foreach (var (anahtar, detay) in results)
            {
                // Empty results are not stored, so a missing key means no detail lines were found
                // or the fetch failed.
                if (detay.Count > 0) makbuzByKey[anahtar] = detay;
            }
        }

        return new DetayliEkstreKalemleri(faturaBySeriSira, makbuzByKey);
    }

    /// <summary>
    /// The EvrakTip values treated as receipts in step 2; the set is only used for membership
    /// checks.
    /// </summary>
    private static readonly HashSet<int> MakbuzEvrakTipleri = new()
    {
        1,
        64, 34, 35, 43, 66,
        44, 48, 80, 86,
        84, 78, 81,
    };
}
