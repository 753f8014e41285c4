/*
 * Runs one conversation screen. Init loads the title and up to 50 messages in parallel, then
 * starts a cancellable loop that every 5 seconds fetches messages newer than _sonMesajId while the
 * app is visible. It also fetches at once when the app returns to the foreground. Every fetch goes
 * through ApplyMesajlar, which merges rows by id, sorts them and swaps the bound list in one step,
 * then moves _sonMesajId, the id used both as the polling cursor and as the read-receipt target.
 * Send and delete change the list locally only after the service call succeeds, and Dispose stops
 * polling.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Tek konuşma penceresi: canlı mesaj akışı, gönder, sil, okundu.</summary>
public sealed partial class MesajEkraniViewModel : ObservableObject, IDisposable
{
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    private readonly IMesajlasmaService _service;
    private readonly IAuthService _auth;
    private const int PollingMs = 5000;
    /// <summary>
    /// Captured on the constructing thread, so the view model must be built on the UI thread for
    /// foreground refreshes to be queued there.
    /// </summary>
    private readonly DispatcherQueue _ui;
    /// <summary>
    /// Token source of the current polling loop; each Init replaces it and Dispose cancels it.
    /// </summary>
    private CancellationTokenSource? _pollCts;
    /// <summary>
    /// Id of the last row after sorting, or 0 when the list is empty.
    /// </summary>
    private long _sonMesajId;

    [ObservableProperty]
    private long _konusmaId;

    [ObservableProperty]
    private string _konusmaBaslik = "Konuşma";

    [ObservableProperty]
    private bool _yukleniyor = true;

    [ObservableProperty]
    private bool _gonderiliyor;

    [ObservableProperty]
    private string _giris = string.Empty;

    [ObservableProperty]
    private string? _hataMesaji;

    /// <summary>Canlı akış; DataGrid yeniden kurulmasın diye kalıcı koleksiyon.</summary>
    public BulkObservableCollection<MesajSatir> Mesajlar { get; } = [];

    public MesajEkraniViewModel(IMesajlasmaService service, IAuthService auth)
    {
        _service = service;
        _auth = auth;
        _ui = DispatcherQueue.GetForCurrentThread();
    }
    public void Init(long konusmaId)
    {
        // Calling again with the same id and a loaded list does nothing, so no second loop starts;
        // a new id or an empty list reloads and restarts polling.
        if (KonusmaId == konusmaId && Mesajlar.Count > 0) return;
        KonusmaId = konusmaId;
        // Not awaited; failures end up in HataMesaji, and polling starts at once with its first
        // fetch after 5 seconds.
        _ = IlkYukleAsync();
        PollingBaslat();
    }

    private async Task IlkYukleAsync()
    {
        Yukleniyor = true;
        HataMesaji = null;
        try
        {
            // Başlık ve mesaj listesi birbirinden bağımsız; paralel çekilsin.
            var baslikTask = BaslikGetirSafeAsync(KonusmaId);
            var mesajTask = _service.GetMesajlarAsync(KonusmaId, take: 50);
            // The title task swallows its own errors, so only a message-fetch failure reaches the
            // catch, and then the title is not applied either.
            await Task.WhenAll(baslikTask, mesajTask);

            var baslik = await baslikTask;
            if (baslik is not null) KonusmaBaslik = baslik;

            ApplyMesajlar((await mesajTask).Mesajlar);
            // Marks the highest loaded id as read, and only when something was loaded.
            if (Mesajlar.Count > 0) await IsaretleOkunduAsync(_sonMesajId);
        }
        catch (Exception ex)
        {
            HataMesaji = HataBildir.Mesaj(ex);
        }
        finally { Yukleniyor = false; }
    }

    /// <summary>Konuşma başlığını getirir; hata olursa null döner ve mevcut başlık kalır.</summary>
    private async Task<string?> BaslikGetirSafeAsync(long konusmaId)
    {
        try
        {
            var k = await _service.GetKonusmaAsync(konusmaId);
            // Group and announcement chats show Ad or "Grup"; other chats show the other party's
            // full name, then username, then "Konuşma".
            return k.Tip is "grup" or "duyuru" ? k.Ad ?? "Grup" : k.KarsiTaraf?.AdSoyad ?? k.KarsiTaraf?.KullaniciAdi ?? "Konuşma";
        }
        catch
        {
            return null;
        }
    }

    // ---- Polling ---------------------------------------------------------------------

    /// <summary>
    /// Yeni mesajları ~5 sn'de bir çeker. Önceki döngü varsa iptal edilir.
    /// </summary>
    private void PollingBaslat()
    {
        // Cancelling the old loop keeps one active poller per instance; the old loop unsubscribes
        // in its own finally.
        _pollCts?.Cancel();
        _pollCts = new CancellationTokenSource();
        _ = PollingLoopAsync(_pollCts.Token);
    }

    /// <summary>
    /// Döngü süresince uygulama öne döndüğünde yeni mesajlar hemen çekilsin diye
    /// OnPlanaDondu olayına abone olunur.
    /// </summary>
    private async Task PollingLoopAsync(CancellationToken ct)
    {
        // Unsubscribing in finally means a cancelled loop stops reacting to foreground events.
        UygulamaGorunurluk.OnPlanaDondu += OnPlanaDondu;
        try
        {
            await DonguAsync(ct).ConfigureAwait(true);
        }
        finally
        {
            UygulamaGorunurluk.OnPlanaDondu -= OnPlanaDondu;
        }
    }

    /// <summary>
    /// Asıl döngü. Pencere gizliyken istek atılmaz; her <see cref="PollingMs"/> sonunda
    /// uygulama görünürse yeni mesajlar çekilir.
    /// </summary>
    private async Task DonguAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            try
            {
                // Delay throws when the token is cancelled; the filter below turns only that case
                // into a clean exit.
                await Task.Delay(PollingMs, ct).ConfigureAwait(true);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                break;
            }
            if (ct.IsCancellationRequested) return;
            // While the app is hidden no request is made, but the loop keeps ticking.
            if (!UygulamaGorunurluk.Gorunur) continue;
            try
            {
                // Resuming on the captured context lets ApplyMesajlar touch the bound collection
                // from the UI thread, as the delay above also resumes there.
                await YeniMesajlariCekAsync().ConfigureAwait(true);
            }
            catch
            {
                // Bağlantı hatası olabilir; bir sonraki turda deneyelim.
            }
        }
    }

    private void OnPlanaDondu(object? sender, EventArgs e)
    {
        // The event may be raised off the UI thread, so the fetch is queued onto the UI queue; it
        // can overlap a polling tick, but ApplyMesajlar merges by id, so no duplicate rows appear.
        _ui.TryEnqueue(async () =>
        {
            try
            {
                await YeniMesajlariCekAsync();
            }
            catch
            {
                // Bir sonraki polling turunda tekrar denenir.
            }
        });
    }

    private async Task YeniMesajlariCekAsync()
    {
        var sonId = _sonMesajId;
        var sayfa = await _service.GetMesajlarAsync(KonusmaId, sinceId: sonId, take: 50).ConfigureAwait(true);
        // Nothing new means no list rebuild and no read receipt.
        if (sayfa.Mesajlar.Count == 0) return;

        ApplyMesajlar(sayfa.Mesajlar, append: true);

        // Okundu işaretle (fire-and-forget).
        await IsaretleOkunduAsync(_sonMesajId);
    }

    /// <summary>
    /// Gelen mesajları (append ise mevcutlarla birlikte) id'ye göre tekilleştirir,
    /// sıralar ve listeyi tek seferde değiştirir.
    /// </summary>
    private void ApplyMesajlar(IReadOnlyList<Mesaj> mesajlar, bool append = false)
    {
        var meId = _auth.CurrentUser?.Id;
        var raw = new Dictionary<long, Mesaj>();

        if (append)
        {
            // Existing rows are turned back into raw messages so incoming ones overwrite by id;
            // e.g. rows 1,2,3 plus incoming 3,4 give 1,2,3(new),4 and _sonMesajId 4. Without
            // append, old rows are dropped.
            foreach (var existing in Mesajlar)
                raw[existing.Id] = existing.Source;
        }

        foreach (var m in mesajlar)
            raw[m.Id] = m;

        var ordered = raw.Values.OrderBy(m => m.Id).ToList();

        Mesajlar.ReplaceAll(ordered.Select(m => MesajSatir.From(m, meId, TrCulture)));
        // Empty gives 0, which IsaretleOkunduAsync ignores.
        _sonMesajId = ordered.Count > 0 ? ordered[^1].Id : 0;
    }

    [RelayCommand]
    private async Task GonderAsync()
    {
        var icerik = Giris?.Trim();
        // Whitespace-only input is ignored, and the Gonderiliyor check blocks a second send while
        // one is in flight.
        if (string.IsNullOrEmpty(icerik) || Gonderiliyor) return;

        Gonderiliyor = true;
        // The untrimmed text is kept so a failed send can restore the box exactly.
        var eski = Giris;
        Giris = string.Empty;  // optimistic UX
        try
        {
            var yeni = await _service.MesajGonderAsync(KonusmaId, icerik);
            HataMesaji = null;

            var meId = _auth.CurrentUser?.Id;
            // Polling may already have added this message, so it is added only if its id is
            // absent; unlike ApplyMesajlar it is appended without re-sorting.
            if (!Mesajlar.Any(m => m.Id == yeni.Id))
            {
                Mesajlar.Add(MesajSatir.From(yeni, meId, TrCulture));
                // The cursor only moves upward, so the next poll does not fetch this message
                // again.
                if (yeni.Id > _sonMesajId) _sonMesajId = yeni.Id;
            }

            await IsaretleOkunduAsync(yeni.Id);
        }
        catch (Exception ex)
        {
            HataMesaji = HataBildir.Mesaj(ex);
            Giris = eski ?? string.Empty;
        }
        finally
        {
            Gonderiliyor = false;
        }
    }

    [RelayCommand]
    private async Task SilAsync(long mesajId)
    {
        try
        {
            await _service.MesajSilAsync(KonusmaId, mesajId);
            // Copied to a list to use FindIndex; the row is updated only after the server delete
            // succeeds.
            var idx = Mesajlar.ToList().FindIndex(m => m.Id == mesajId);
            if (idx >= 0)
            {
                // The record copy clears content, so the rebuilt row shows "(silindi)" and both
                // SilinebilirMi and KopyalanabilirMi become false.
                var src = Mesajlar[idx].Source with { SilindiMi = true, Icerik = null, EkUrl = null };
                Mesajlar[idx] = MesajSatir.From(src, _auth.CurrentUser?.Id, TrCulture);
            }
        }
        catch (Exception ex)
        {
            HataMesaji = HataBildir.Mesaj(ex);
        }
    }

    // ---- Okundu ----------------------------------------------------------------------

    /// <summary>En son mesajı "okundu" işaretle. Arka planda, hata yayma.</summary>
    private Task IsaretleOkunduAsync(long mesajId)
    {
        // Ids of 0 or below, such as the empty-list cursor, are skipped.
        if (mesajId <= 0) return Task.CompletedTask;
        // UI-thread'ten bağımsız, fire-and-forget.
        _ = Task.Run(async () =>
        {
            try { await _service.OkunduIsaretleAsync(KonusmaId, mesajId).ConfigureAwait(false); }
            catch (Exception ex) { HataBildir.Sessiz(ex); }
        });
        return Task.CompletedTask;
    }

    public void Dispose()
    {
        // Cancelling ends the loop and its event subscription; read-receipt calls already started
        // are not cancelled.
        _pollCts?.Cancel();
        _pollCts = null;
    }
}

/// <summary>
/// Mesaj balonu için view model. Ham mesaj <see cref="Source"/> olarak saklanır.
/// </summary>
public sealed record MesajSatir(
    long Id,
    Mesaj Source,
    string GonderenAd,
    string Icerik,
    string SaatText,
    bool BenimMesajim,
    bool Silindi,
    bool DuzenlenmisMi)
{
    /// <summary>
    /// Only the user's own messages that are not deleted offer delete.
    /// </summary>
    public bool SilinebilirMi => BenimMesajim && !Silindi;
    /// <summary>
    /// Checks the raw text, so an attachment-only message showing "(ek)" cannot be copied.
    /// </summary>
    public bool KopyalanabilirMi => !Silindi && !string.IsNullOrEmpty(Source.Icerik);

    /// <summary>
    /// When no user id is known, BenimMesajim is always false.
    /// </summary>
    public static MesajSatir From(Mesaj m, int? meKullaniciId, CultureInfo culture) => new(
        Id: m.Id,
        Source: m,
        GonderenAd: m.GonderenAdSoyad,
        Icerik: m.SilindiMi ? "(silindi)" : (m.Icerik ?? "(ek)"),
        SaatText: KisaSaat(m.OlusturmaTarihi, culture),
        BenimMesajim: meKullaniciId is { } me && me == m.GonderenKullaniciId,
        Silindi: m.SilindiMi,
        DuzenlenmisMi: m.DuzenlemeTarihi is not null);

    private static string KisaSaat(string iso, CultureInfo culture)
    {
        // Backend OlusturmaTarihi'ni "..Z" ile döndürüyor; utc → local.
        if (DateTime.TryParse(iso, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var utc))
        {
            var local = utc.ToLocalTime();
            return DateTime.Today == local.Date ? local.ToString("HH:mm", culture) : local.ToString("dd.MM HH:mm", culture);
        }
        // Unparseable timestamps show no time.
        return string.Empty;
    }
}
