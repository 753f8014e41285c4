/*
 * Keeps a cached pool of records gathered for a set of company buckets, fetched through
 * GrCariArama.ToplaAsync with at most four requests at once. YukleAsync works under _kilit: it
 * resets the pool when the bucket set changes, joins a load that is already running, or skips the
 * call while the data is still fresh. Otherwise it marks the state as loading and starts
 * CalistirAsync without awaiting it. CalistirAsync publishes its outcome under the same lock, and
 * only if the generation counter still matches, so results that arrive after a reset or a bucket
 * change are dropped. Readers get whole immutable snapshots through Durum.
 */
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Core.Util;

public sealed record GrCariHavuzDurumu(
    IReadOnlyList<GrCariKaydi> Kayitlar,
    bool Yuklendi,
    bool Yukleniyor,
    int EksikKova,
    Exception? Hata,
    long ZamanMs)
{
    /// <summary>
    /// Shared empty state, which Temizle restores.
    /// </summary>
    public static GrCariHavuzDurumu Bos { get; } = new([], false, false, 0, null, 0);
}

public sealed class GrCariHavuzu
{
    public const int EszamanliIstek = 4;

    // Tazelik suresi; eksik kovalarin tekrari zorla=true ile yapilir.
    public const long TazelikMs = 5 * 60 * 1000;

    private readonly IFirmaService _service;
    private readonly Func<long> _simdiMs;
    private readonly object _kilit = new();
    /// <summary>
    /// Replaced as a whole and never mutated, always under _kilit, so Durum can read it without the
    /// lock.
    /// </summary>
    private GrCariHavuzDurumu _durum = GrCariHavuzDurumu.Bos;
    private HashSet<string> _kovalar = new(StringComparer.Ordinal);
    private Task _aktif = Task.CompletedTask;
    private CancellationTokenSource? _aktifIptal;
    /// <summary>
    /// Bumped by every Temizle; a load captures it at start and discards its result if it no longer
    /// matches.
    /// </summary>
    private int _nesil;

    public GrCariHavuzu(IFirmaService service, Func<long>? simdiMs = null)
    {
        _service = service;
        _simdiMs = simdiMs ?? (() => Environment.TickCount64);
    }

    public GrCariHavuzDurumu Durum => Volatile.Read(ref _durum);

    public string AramaMetni { get; set; } = string.Empty;

    // Her cagrida kova kumesi ilgili firmalardan yeniden hesaplanir.
    public Task YukleAsync(
        IReadOnlyList<Firma> kovalar, bool zorla = false, CancellationToken ct = default)
    {
        // An empty list returns at once and leaves the pool and bucket set untouched.
        if (kovalar.Count == 0)
        {
            return Task.CompletedTask;
        }

        Task bekle;
        TaskCompletionSource? bitti = null;
        var iptal = CancellationToken.None;
        var nesil = 0;

        lock (_kilit)
        {
            var yeniKovalar = kovalar
                .Select(f => f.CariKod)
                .ToHashSet(StringComparer.Ordinal);
            // Order is ignored: {A,B} followed by {B,A} keeps the pool, while {A,C} clears it and
            // cancels any running load.
            if (!yeniKovalar.SetEquals(_kovalar))
            {
                Temizle();
                _kovalar = yeniKovalar;
            }

            var d = _durum;
            if (d.Yukleniyor)
            {
                // A joining caller's token only cancels its own wait, not the shared load.
                return ct.CanBeCanceled ? _aktif.WaitAsync(ct) : _aktif;
            }

            // Example: loaded at 1000 ms and called at 200000 ms gives 199000 < 300000, so nothing
            // is reloaded.
            if (d.Yuklendi && !zorla && (_simdiMs() - d.ZamanMs) < TazelikMs)
            {
                return Task.CompletedTask;
            }

            nesil = _nesil;
            _aktifIptal = new CancellationTokenSource();
            iptal = _aktifIptal.Token;
            // Asynchronous continuations keep waiters from running inline on the thread that
            // completes the load.
            bitti = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            bekle = bitti.Task;
            _aktif = bekle;
            _durum = d with { Yukleniyor = true, Hata = null };
        }

        if (bitti is not null)
        {
            // Not awaited, because CalistirAsync catches its own errors and always completes
            // bitti.
            _ = CalistirAsync(kovalar.ToList(), nesil, iptal, bitti);
        }

        return ct.CanBeCanceled ? bekle.WaitAsync(ct) : bekle;
    }

    // Eski havuz ve eski kova kumesi tamamen atilir.
    public void Sifirla()
    {
        lock (_kilit)
        {
            Temizle();
            _kovalar = new(StringComparer.Ordinal);
            AramaMetni = string.Empty;
        }
    }

    private void Temizle()
    {
        _nesil++;
        _aktifIptal?.Cancel();
        _aktifIptal = null;
        _aktif = Task.CompletedTask;
        _durum = GrCariHavuzDurumu.Bos;
    }

    private async Task CalistirAsync(
        IReadOnlyList<Firma> kovalar, int nesil, CancellationToken iptal, TaskCompletionSource bitti)
    {
        try
        {
            GrCariToplamSonucu? sonuc = null;
            Exception? beklenmeyen = null;
            try
            {
                sonuc = await GrCariArama.ToplaAsync(
                    kovalar,
                    EszamanliIstek,
                    (kod, ct) => _service.GetSorumlulukMerkezleriAsync(kod, false, ct),
                    iptal).ConfigureAwait(false);
            }
            catch (Exception) when (iptal.IsCancellationRequested)
            {
                // Sifirlama/yeni nesil: durumuna dokunulmaz.
            }
            catch (Exception ex)
            {
                beklenmeyen = ex;
            }

            lock (_kilit)
            {
                // A stale generation leaves the newer state as it is.
                if (nesil != _nesil)
                {
                    return;
                }

                var d = _durum;
                if (sonuc is null)
                {
                    // Cancelled or failed: the old records stay, and the error is recorded.
                    _durum = d with
                    {
                        Yukleniyor = false,
                        Hata = beklenmeyen ?? new OperationCanceledException("GR cari havuzu toplanamadi.")
                    };
                }
                else if (sonuc.Basarisizlar.Count == kovalar.Count)
                {
                    // Every bucket failed: the records, Yuklendi and timestamp stay as they were.
                    _durum = d with { Yukleniyor = false, Hata = sonuc.Basarisizlar[0].Hata };
                }
                else
                {
                    // Partial success: new records plus the older records of failed buckets, so a
                    // failed bucket keeps its previous data. The timestamp is renewed, so only
                    // zorla retries it before the freshness period ends.
                    var dusenKovalar = sonuc.Basarisizlar
                        .Select(b => b.Firma.CariKod)
                        .ToHashSet(StringComparer.Ordinal);
                    var kalanlar = d.Kayitlar.Where(k => dusenKovalar.Contains(k.Firma.CariKod));
                    _durum = new GrCariHavuzDurumu(
                        sonuc.Kayitlar.Concat(kalanlar).ToList(),
                        true,
                        false,
                        sonuc.Basarisizlar.Count,
                        null,
                        _simdiMs());
                }
            }
        }
        finally
        {
            // Waiters are released on every path, including stale generations, and then read the
            // outcome from Durum.
            bitti.TrySetResult();
        }
    }
}
