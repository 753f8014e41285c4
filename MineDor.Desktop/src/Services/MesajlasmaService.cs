/*
 * Messaging client that keeps an in-memory list of conversations next to pass-through message
 * calls. RefreshKonusmalarAsync replaces the cached list. KonusmayiTazeleAsync and
 * OkunduIsaretleAsync patch single conversations. Each change to the cache raises
 * KonusmalarChanged, so views can re-read CachedKonusmalar. Fetching, sending, editing and
 * deleting messages go straight to the API and do not touch the cache.
 */
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.Services;

public sealed class MesajlasmaService : IMesajlasmaService
{
    private readonly ILorrelinApi _api;

    /// <summary>
    /// CachedKonusmalar exposes this list as it is. A caller that holds a reference sees the
    /// in-place update from OkunduIsaretleAsync, but not the new lists assigned by the refresh
    /// methods.
    /// </summary>
    private List<Konusma> _cached = new();
    public IReadOnlyList<Konusma> CachedKonusmalar => _cached;

    public event EventHandler? KonusmalarChanged;

    public MesajlasmaService(ILorrelinApi api)
    {
        _api = api;
    }
    public async Task<IReadOnlyList<Konusma>> RefreshKonusmalarAsync(CancellationToken ct = default)
    {
        var dtos = await _api.GetKonusmalarAsync(ct).ConfigureAwait(false);
        // A null response becomes an empty cache. The event fires on every refresh, even when
        // nothing changed.
        _cached = (dtos ?? new()).Select(d => d.ToDomain()).ToList();
        KonusmalarChanged?.Invoke(this, EventArgs.Empty);
        return _cached;
    }

    public async Task<Konusma> GetKonusmaAsync(long konusmaId, CancellationToken ct = default)
    {
        var dto = await _api.GetKonusmaAsync(konusmaId, ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task<long> KonusmaOlusturAsync(string tip, string? ad,
        IReadOnlyList<int> kullaniciIdleri, CancellationToken ct = default)
    {
        // The user ids are copied into a new List for the request DTO.
        var istek = new KonusmaOlusturRequestDto(tip, ad, kullaniciIdleri.ToList());
        var sonuc = await _api.KonusmaOlusturAsync(istek, ct).ConfigureAwait(false);
        return sonuc.KonusmaId;
    }

    public async Task<IReadOnlyList<MesajlasilabilirKullanici>> GetMesajlasilabilirKullanicilarAsync(
        CancellationToken ct = default)
    {
        var liste = await _api.GetMesajlasilabilirKullanicilarAsync(ct).ConfigureAwait(false);
        return (liste ?? new()).Select(d => d.ToDomain()).ToList();
    }

    public async Task<MesajListesi> GetMesajlarAsync(long konusmaId,
        long? sinceId = null, long? beforeId = null, int? take = null,
        CancellationToken ct = default)
    {
        var dto = await _api.GetMesajlarAsync(konusmaId, sinceId, beforeId, take, ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task<Mesaj> MesajGonderAsync(long konusmaId, string icerik, string tip = "metin",
        string? ekUrl = null, string? ekMime = null, int? ekBoyut = null,
        long? cevapMesajId = null, CancellationToken ct = default)
    {
        var istek = new MesajGonderRequestDto(icerik, tip, ekUrl, ekMime, ekBoyut, cevapMesajId);
        var dto = await _api.MesajGonderAsync(konusmaId, istek, ct).ConfigureAwait(false);
        return dto.ToDomain();
    }

    public async Task MesajDuzenleAsync(long konusmaId, long mesajId, string yeniIcerik,
        CancellationToken ct = default)
    {
        await _api.MesajDuzenleAsync(konusmaId, mesajId,
            new MesajDuzenleRequestDto(yeniIcerik), ct).ConfigureAwait(false);
    }

    public async Task MesajSilAsync(long konusmaId, long mesajId, CancellationToken ct = default)
    {
        await _api.MesajSilAsync(konusmaId, mesajId, ct).ConfigureAwait(false);
    }

    public async Task OkunduIsaretleAsync(long konusmaId, long sonOkunanMesajId,
        CancellationToken ct = default)
    {
        await _api.OkunduIsaretleAsync(konusmaId,
            new OkunduIsaretleRequestDto(sonOkunanMesajId), ct).ConfigureAwait(false);

        // The cache is patched only after the server call succeeds, so a failed call leaves the
        // unread count as it was.
        var idx = _cached.FindIndex(k => k.Id == konusmaId);
        // The count is reset only when it is positive. This avoids raising the event when nothing
        // changed. The record is replaced with a `with` copy, not mutated.
        if (idx >= 0 && _cached[idx].OkunmamisSayisi > 0)
        {
            _cached[idx] = _cached[idx] with { OkunmamisSayisi = 0 };
            KonusmalarChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public async Task KonusmayiTazeleAsync(long konusmaId, CancellationToken ct = default)
    {
        // A conversation that is not in the cache has no entry to patch, so the whole list is
        // reloaded.
        if (_cached.FirstOrDefault(k => k.Id == konusmaId) is null)
        {
            await RefreshKonusmalarAsync(ct).ConfigureAwait(false);
            return;
        }

        try
        {
            var guncel = await GetKonusmaAsync(konusmaId, ct).ConfigureAwait(false);
            // The fresh copy replaces the old one, and the list is sorted newest first by last
            // message time, falling back to creation time. For example, a conversation whose last
            // message time moves past all others goes to index 0.
            _cached = _cached
                .Select(k => k.Id == konusmaId ? guncel : k)
                .OrderByDescending(k => k.SonMesajTarihi ?? k.OlusturmaTarihi)
                .ToList();
            KonusmalarChanged?.Invoke(this, EventArgs.Empty);
        }
        catch
        {
            // Any failure of the single fetch, cancellation included, falls back to a full reload.
            // Errors from that reload are swallowed, so past the cache check this method does not
            // throw.
            try { await RefreshKonusmalarAsync(ct).ConfigureAwait(false); } catch { }
        }
    }
}
