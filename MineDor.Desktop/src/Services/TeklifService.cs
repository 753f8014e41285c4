/*
 * Loads quotes, quote items, quote PDFs and stock prices, and sends quote create, edit and note
 * writes through three separate API clients. The last loaded quote list is kept in _cached.
 * GetTekliflerAsync replaces it with a full list. SenkronizeTekliflerAsync builds it incrementally
 * from a map keyed by series and number, a server-time token and a scope string, all guarded by
 * _senkronLock. Successful create and edit calls drop that sync state, and signing out clears both
 * the cache and the last screen filters.
 */
using System.Globalization;
using Refit;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Models;
using MineDor.Core.Abstractions;

namespace MineDor.Desktop.Services;

public sealed class TeklifService : ITeklifService
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinPdfApi _pdfApi;
    private readonly ILorrelinYazmaApi _yazmaApi;
    private readonly IAuthService _auth;

    /// <summary>
    /// Son yuklenen ya da senkronize edilen teklif listesi.
    /// </summary>
    private IReadOnlyList<Teklif>? _cached;
    /// <summary>
    /// Returns the stored list reference itself, and null until a load or sync has completed.
    /// </summary>
    public IReadOnlyList<Teklif>? CachedTeklifler => _cached;

    /// <summary>Son aktif liste ekran durumu (ad soyad/firma arama + tarih butonu) —
    /// uygulama ici ileri/geri gezinmede goruntu geri gelir.</summary>
    public string SonAramaMetni { get; set; } = string.Empty;
    /// <summary>
    /// Holds the enum's default value until a screen sets it, and is reset to Hepsi on sign-out.
    /// </summary>
    public TeklifTarihFiltresi SonTarihFiltresi { get; set; }

    /// <summary>
    /// Artimli senkronizasyon durumu: Seri|Sira anahtarli teklifler, son sunucu zamani ve kapsam.
    /// </summary>
    private readonly Dictionary<string, Teklif> _senkronMap = new();
    /// <summary>
    /// Guards _senkronMap, _senkronToken and _senkronScope together, because a sync's network call
    /// runs outside the lock while sign-out or a write may reset them.
    /// </summary>
    private readonly object _senkronLock = new();
    /// <summary>
    /// The SunucuZamani of the last applied sync reply; null means the next request asks without a
    /// token.
    /// </summary>
    private string? _senkronToken;
    /// <summary>
    /// The filter pair the current map was built for; null forces a reset on the next sync.
    /// </summary>
    private string? _senkronScope;

    public TeklifService(ILorrelinApi api, ILorrelinPdfApi pdfApi, ILorrelinYazmaApi yazmaApi, IAuthService auth)
    {
        _api = api;
        _pdfApi = pdfApi;
        _yazmaApi = yazmaApi;
        _auth = auth;
        // Oturum kapaninca senkron durumu ve son ekran durumu temizlenir — baska
        // kullanicinin listesi sonraki oturumda gorunmesin.
        _auth.AuthStateChanged += (_, _) =>
        {
            // Only a transition to no user clears state; an event that leaves a user signed in
            // keeps everything.
            if (_auth.CurrentUser == null)
            {
                _cached = null;
                SonAramaMetni = string.Empty;
                SonTarihFiltresi = TeklifTarihFiltresi.Hepsi;
                lock (_senkronLock)
                {
                    _senkronMap.Clear();
                    _senkronToken = null;
                    _senkronScope = null;
                }
            }
        };
    }

    public async Task<IReadOnlyList<Teklif>> GetTekliflerAsync(string? temsilciKodu = null, string? baslangic = null, CancellationToken ct = default)
    {
        // An explicit code wins; otherwise a non-manager is limited to their own plasiyer, and a
        // manager sends null.
        var dtos = await _api.GetTekliflerAsync(_auth.ResolvePlasiyerFilter(temsilciKodu), baslangic, ct)
            .ConfigureAwait(false);
        // DTOs that map to null are dropped, and the full list replaces whatever _cached held,
        // including a synced list.
        var result = dtos.MapNonNull(d => d.ToDomain());
        _cached = result;
        return result;
    }

    public async Task<TeklifKalemler> GetTeklifKalemleriAsync(string seri, int sira, CancellationToken ct = default)
    {
        // A blank series is sent as a single space so the path segment is not empty; a non-blank
        // one is not trimmed.
        var dto = await _api.GetTeklifKalemleriAsync(string.IsNullOrWhiteSpace(seri) ? " " : seri, sira, ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task<byte[]> GetTeklifPdfAsync(string seri, int sira, string? aciklama = null, string? odemeSekli = null, bool resimli = false, CancellationToken ct = default)
    {
        // Blank note and payment texts become null, and resimli=false is sent as null rather than
        // false.
        using var resp = await _pdfApi.GetTeklifPdfAsync(string.IsNullOrWhiteSpace(seri) ? " " : seri, sira, string.IsNullOrWhiteSpace(aciklama) ? null : aciklama, string.IsNullOrWhiteSpace(odemeSekli) ? null : odemeSekli,
            resimli ? true : null,
            ct)
            .ConfigureAwait(false);
        return await ApiHata.IcerikVeyaHataAsync(resp, ct).ConfigureAwait(false);
    }

    public async Task<IReadOnlyList<Teklif>> SenkronizeTekliflerAsync(string? temsilciKodu = null, string? baslangic = null, CancellationToken ct = default)
    {
        string? resolvedTemsilci = _auth.ResolvePlasiyerFilter(temsilciKodu);
        // Example: code "P1" with no start gives "P1|", and a manager with no start gives "|".
        var scope = $"{resolvedTemsilci}|{baslangic}";

        // Kapsam degistiyse senkron durumu sifirlanir; gonderilecek token lock altinda alinir.
        string? tokenToSend;
        lock (_senkronLock)
        {
            if (scope != _senkronScope)
            {
                _senkronScope = scope;
                _senkronToken = null;
                _senkronMap.Clear();
            }
            // The token is copied under the lock so the request below uses a consistent value.
            tokenToSend = _senkronToken;
        }

        // The network call runs outside the lock, so other threads can reset state while it is
        // pending.
        var resp = await _pdfApi.GetTeklifSenkronAsync(resolvedTemsilci, baslangic, tokenToSend, ct).ConfigureAwait(false);

        lock (_senkronLock)
        {
            // Istek surerken kapsam degistiyse bayat yanit uygulanmaz; son liste dondurulur.
            if (scope != _senkronScope)
                return _cached ?? Array.Empty<Teklif>();

            // A full reply, or the first request of a scope, rebuilds the map from scratch instead
            // of merging.
            if (resp.TamYukleme || tokenToSend == null)
                _senkronMap.Clear();

            // A missing Degisenler is treated as no changes; items that map to null are skipped.
            foreach (var dto in resp.Degisenler ?? new())
            {
                var t = dto.ToDomain();
                // Key example: series "A" and number 12 give "A|12", which must match the server's
                // AktifAnahtarlar format for pruning to work.
                if (t != null)
                    _senkronMap[$"{t.Seri}|{t.Sira}"] = t;
            }

            // On incremental replies, any cached key the server no longer lists as active is
            // removed.
            if (!resp.TamYukleme && resp.AktifAnahtarlar is { } aktif)
            {
                var activeSet = new HashSet<string>(aktif);
                // The keys are copied with ToList first, because removing entries while
                // enumerating the dictionary would throw.
                foreach (var key in _senkronMap.Keys.ToList())
                {
                    if (!activeSet.Contains(key))
                        _senkronMap.Remove(key);
                }
            }

            // The stored token is overwritten even when the reply's SunucuZamani is null, and a
            // null token makes the next call a fresh load.
            _senkronToken = resp.SunucuZamani;

            // Newest first, by creation time, falling back to the parsed document date; ties are
            // broken by date and then by descending number.
            var list = _senkronMap.Values
                .OrderByDescending(t => t.OlusturmaZamani ?? SiralamaTarihi(t.Tarih))
                .ThenByDescending(t => SiralamaTarihi(t.Tarih))
                .ThenByDescending(t => t.Sira)
                .ToList();
            _cached = list;
            return list;
        }
    }

    /// <summary>
    /// Expects two-digit day and month with a four-digit year separated by dots; MinValue makes
    /// unparsable dates sort last in descending order.
    /// </summary>
    private static DateTime SiralamaTarihi(string tarih)
    {
        // Tarih dd.MM.yyyy bicimindedir; ayristirilamazsa en basa degil en sona siralanir.
        if (!DateTime.TryParseExact(tarih, "dd.MM.yyyy",
            CultureInfo.GetCultureInfo("tr-TR"), DateTimeStyles.None, out var d))
            return DateTime.MinValue;
        return d;
    }

    /// <summary>
    /// Quantities, prices and discount rates are converted from decimal to double. Blank
    /// cost-center and note texts become null. EvrakNotu is passed unchanged.
    /// </summary>
    private static TeklifOlusturIstekDto BuildIstekDto(TeklifOlusturIstek istek)
    {
        var cariKod = istek.CariKod;
        var satirlar = istek.Satirlar.Select(s => new TeklifOlusturSatirDto(
            s.StokKod, (double)s.Miktar, (double)s.BirimFiyat,
            s.IskontoOranlari.Select(o => (double)o).ToList(),
            s.Aciklama, s.SatirNo)).ToList();
        // Bos metinler null gonderilir
        var srmrk = string.IsNullOrWhiteSpace(istek.SrmrkKodu) ? null : istek.SrmrkKodu;
        var aciklama = string.IsNullOrWhiteSpace(istek.Aciklama) ? null : istek.Aciklama;
        // Null visible-row numbers stay null; otherwise the sequence is copied into a list.
        var gorunen = istek.GorunenSatirNolar == null
            ? null
            : istek.GorunenSatirNolar.ToList();
        return new TeklifOlusturIstekDto(cariKod, satirlar, srmrk, aciklama, gorunen, istek.EvrakNotu);
    }

    /// <summary>
    /// Called after a write. Drops the scope and token, so the next sync is a full load and a
    /// reply still in flight is not applied.
    /// </summary>
    private void SenkronGecersizKil()
    {
        // The cache is cleared outside the lock; the sync fields are cleared under it, so a
        // pending sync sees a null scope and discards its reply.
        _cached = null;
        lock (_senkronLock)
        {
            _senkronMap.Clear();
            _senkronToken = null;
            _senkronScope = null;
        }
    }

    public async Task<StokFiyat?> GetStokFiyatAsync(string kod, string? cariKod = null, CancellationToken ct = default)
    {
        // Only Refit's ApiException becomes a null result; other exceptions, including
        // cancellation, propagate.
        try
        {
            var dto = await _api.GetStokFiyatAsync(kod, string.IsNullOrWhiteSpace(cariKod) ? null : cariKod, ct).ConfigureAwait(false);
            return dto.ToDomain();
        }
        catch (ApiException)
        {
            return null;
        }
    }

    public async Task<IReadOnlyList<StokFiyatListe>> GetStokFiyatListeleriAsync(string kod, string? cariKod = null, CancellationToken ct = default)
    {
        // An API error yields an empty list instead of throwing.
        try
        {
            var dtos = await _api.GetStokFiyatListeleriAsync(kod, string.IsNullOrWhiteSpace(cariKod) ? null : cariKod, ct).ConfigureAwait(false);
            return dtos.Select(d => d.ToDomain()).ToList();
        }
        catch (ApiException)
        {
            return Array.Empty<StokFiyatListe>();
        }
    }

    public async Task<TeklifOlusturYaniti> TeklifOlusturAsync(TeklifOlusturIstek istek, CancellationToken ct = default)
    {
        var dto = BuildIstekDto(istek);
        var resp = await _yazmaApi.TeklifOlusturAsync(dto, ct).ConfigureAwait(false);
        // State is invalidated only after the write succeeds; if the call throws, the cache and
        // the sync state are kept.
        SenkronGecersizKil();
        // The reply's grand total is converted from double back to decimal.
        return new TeklifOlusturYaniti(resp.Seri, resp.Sira, resp.SatirSayisi, (decimal)resp.GenelToplam);
    }

    public async Task<TeklifOlusturYaniti> TeklifDuzenleAsync(string seri, int sira, MineDor.Core.Models.TeklifOlusturIstek istek, CancellationToken ct = default)
    {
        var dto = BuildIstekDto(istek);
        // A blank series is sent as a single space, the same as for the reads.
        var resp = await _yazmaApi.TeklifDuzenleAsync(string.IsNullOrWhiteSpace(seri) ? " " : seri, sira, dto, ct).ConfigureAwait(false);
        SenkronGecersizKil();
        return new TeklifOlusturYaniti(resp.Seri, resp.Sira, resp.SatirSayisi, (decimal)resp.GenelToplam);
    }

    public async Task TeklifEvrakNotuKaydetAsync(string seri, int sira, string notu, CancellationToken ct = default)
    {
        // The note text is sent as given, and this write does not touch the cache or the sync
        // state.
        await _yazmaApi.TeklifEvrakNotuKaydetAsync(string.IsNullOrWhiteSpace(seri) ? " " : seri, sira,
            new TeklifEvrakNotuIstekDto(notu), ct).ConfigureAwait(false);
    }
}
