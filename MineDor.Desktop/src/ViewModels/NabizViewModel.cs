/*
 * Backs a health dashboard: it fetches one snapshot from IGelistiriciService, turns it into
 * display rows and Turkish-formatted strings, and keeps it current by refreshing every 30 seconds
 * and whenever the app comes back to the foreground. Baslat starts one timer loop, Durdur cancels
 * it, and the loop posts each refresh onto the UI dispatcher captured at construction. YenileAsync
 * is the single load path: manual, timed, foreground and post-sweep refreshes all go through it,
 * and it skips the call while a load is already running. ApplyNabiz rebuilds every collection from
 * the snapshot and carries over which cards the user had expanded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;
using System.Text.RegularExpressions;

namespace MineDor.Desktop.ViewModels
{
public sealed partial class NabizViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Used for all number and time formatting shown to the user, so N0 groups thousands with a
    /// dot, e.g. 1500 becomes "1.500".
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");
    /// <summary>
    /// Delay between timed refreshes; the loop skips a tick entirely while the app is not visible
    /// rather than queuing it.
    /// </summary>
    private const int AutoRefreshMs = 30_000;

    private readonly IGelistiriciService _service;
    private CancellationTokenSource? _autoRefreshCts;
    /// <summary>
    /// Non-null only while a load is running; YenileAsync uses it as its in-progress flag and
    /// clears it in finally.
    /// </summary>
    private CancellationTokenSource? _yukleCts;
    /// <summary>
    /// Captured in the constructor, so the view model must be created on a thread that owns a
    /// dispatcher queue; the background refresh loop posts its work through this.
    /// </summary>
    private readonly DispatcherQueue _ui;

    public NabizViewModel(IGelistiriciService service)
    {
        _service = service;
        OnlineKullanicilar = new BulkObservableCollection<NabizOnlineKullaniciGoruntu>();
        Surumler = new BulkObservableCollection<NabizSurumGoruntu>();
        CokCagrilan = new BulkObservableCollection<NabizEndpointGoruntu>();
        Yavas = new BulkObservableCollection<NabizEndpointGoruntu>();
        Hatalar = new BulkObservableCollection<NabizHataGoruntu>();
        GunlukAktiflik = new BulkObservableCollection<NabizGunlukGoruntu>();
        ApiCokmeKayitlari = new BulkObservableCollection<NabizApiCokmeKaydiGoruntu>();
        // Must come after the collections are created only by convention; nothing here reads them,
        // but the loop and events that use _ui start later in Baslat.
        _ui = DispatcherQueue.GetForCurrentThread();
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NabizYok), nameof(SurumlerBos), nameof(SurumlerVar),
        nameof(CokCagrilanBos), nameof(CokCagrilanVar), nameof(YavasBos), nameof(YavasVar),
        nameof(HatalarBos), nameof(HatalarVar), nameof(GunlukVar),
        nameof(EIrsaliye), nameof(EIrsaliyeVar), nameof(EIrsaliyeYasSorunu), nameof(EIrsaliyeHizaSorunu),
        nameof(IadeFiyatlama), nameof(IadeFiyatlamaVar), nameof(IadeKuyrukKapali))]
    public partial Nabiz? Nabiz { get; set; }

    /// <summary>
    /// Starts true and turns false after the first load finishes, whether it succeeded or failed; a
    /// cancelled load leaves it unchanged.
    /// </summary>
    [ObservableProperty] public partial bool IlkYukleme { get; set; } = true;
    [ObservableProperty] public partial bool Yenileniyor { get; set; }
    [ObservableProperty] public partial string? Hata { get; set; }
    [ObservableProperty] public partial string SonGuncellemeText { get; set; } = string.Empty;

    public bool NabizYok => Nabiz is null;

    [ObservableProperty] public partial int OnlineSayi { get; set; }
    [ObservableProperty] public partial bool OnlineKullanicilarBos { get; set; } = true;
    public BulkObservableCollection<NabizOnlineKullaniciGoruntu> OnlineKullanicilar { get; }

    [ObservableProperty] public partial string BugunAktifKullanici { get; set; } = "0";
    [ObservableProperty] public partial string BugunToplamCagri { get; set; } = "0";
    [ObservableProperty] public partial string BugunHataSayisi { get; set; } = "0";
    [ObservableProperty] public partial bool BugunHataVar { get; set; }

    public BulkObservableCollection<NabizSurumGoruntu> Surumler { get; }
    public bool SurumlerBos => Surumler.Count == 0;
    public bool SurumlerVar => Surumler.Count > 0;

    public BulkObservableCollection<NabizEndpointGoruntu> CokCagrilan { get; }
    public bool CokCagrilanBos => CokCagrilan.Count == 0;
    public bool CokCagrilanVar => CokCagrilan.Count > 0;

    public BulkObservableCollection<NabizEndpointGoruntu> Yavas { get; }
    public bool YavasBos => Yavas.Count == 0;
    public bool YavasVar => Yavas.Count > 0;

    public BulkObservableCollection<NabizHataGoruntu> Hatalar { get; }
    public bool HatalarBos => Hatalar.Count == 0;
    public bool HatalarVar => Hatalar.Count > 0;

    public BulkObservableCollection<NabizGunlukGoruntu> GunlukAktiflik { get; }
    public bool GunlukVar => GunlukAktiflik.Count > 0;
    [ObservableProperty] public partial bool GunlukKirilimVar { get; set; }

    private NabizCihazBolumu? _personelBolumu;
    /// <summary>
    /// Created lazily on first access and then reused; CihazGrupGoruntuleri is passed as a method
    /// group so the section can map its own fetched users into display groups.
    /// </summary>
    public NabizCihazBolumu PersonelBolumu =>
        _personelBolumu ??= new NabizCihazBolumu(
            NabizCihazGrubu.Personel, _service, CihazGrupGoruntuleri);

    private NabizCihazBolumu? _musteriBolumu;
    public NabizCihazBolumu MusteriBolumu =>
        _musteriBolumu ??= new NabizCihazBolumu(
            NabizCihazGrubu.Musteri, _service, CihazGrupGoruntuleri);

    [RelayCommand]
    private async Task ElleYenileAsync()
    {
        // YenileAsync returns at once if a load is already in flight, so pressing refresh during a
        // timed refresh adds no second request.
        var isler = new List<Task> { YenileAsync() };
        foreach (var bolum in new[] { PersonelBolumu, MusteriBolumu })
        {
            // Only sections that are expanded and have loaded before are reloaded, so a closed or
            // never-opened section triggers no fetch.
            if (bolum.Acik && bolum.Yuklendi) isler.Add(bolum.YukleAsync());
        }
        await Task.WhenAll(isler);
    }

    /// <summary>
    /// Shows the full name, falling back to the user name when it is blank; the device counter text
    /// appears only for more than one entry point, and platforms without a device record are listed
    /// before the recorded devices.
    /// </summary>
    internal static IEnumerable<NabizCihazGrupGoruntu> CihazGrupGoruntuleri(
        IEnumerable<NabizKullaniciCihazlari> kullanicilar) => kullanicilar.Select(c => new NabizCihazGrupGoruntu(
        AdSoyad: string.IsNullOrWhiteSpace(c.AdSoyad) ? c.KullaniciAdi : c.AdSoyad!,
        KullaniciAdi: c.KullaniciAdi,
        SayacText: c.ToplamGirisNoktasi > 1 ? $"{c.ToplamGirisNoktasi} cihaz" : "",
        Cihazlar: c.KayitsizPlatformlar.Select(p => new NabizCihazGoruntu(
                p.Platform, string.IsNullOrWhiteSpace(p.AppSurum) ? "surum bilinmiyor" : $"surum {p.AppSurum}",
                KisaTarihSaat(p.SonKullanimUtc)))
            .Concat(c.Cihazlar.Select(d => new NabizCihazGoruntu(
                d.Platform, CihazSatirMetni(d), KisaTarihSaat(d.SonGuncellemeUtc))))
            .ToList()));

    /// <summary>
    /// Strips a trailing "(API n)" suffix and surrounding spaces, e.g. "Android 14 (API 34)"
    /// becomes "Android 14".
    /// </summary>
    private static readonly Regex ApiEki = new(@"\s*\(API\s*\d+\)\s*$", RegexOptions.Compiled);

    /// <summary>
    /// Prefers the OS version, falls back to the device name, and combines it with the app version:
    /// OS "Android 14 (API 34)" and app "1.2.0" give "Android 14 (1.2.0)"; only an app version
    /// gives "surum 1.2.0"; neither gives a dash.
    /// </summary>
    internal static string CihazSatirMetni(NabizCihaz d)
    {
        var os = !string.IsNullOrWhiteSpace(d.OsSurum) ? ApiEki.Replace(d.OsSurum, string.Empty).Trim()
            : string.IsNullOrWhiteSpace(d.CihazAdi) ? null : d.CihazAdi.Trim();
        var surum = string.IsNullOrWhiteSpace(d.AppSurum) ? null : d.AppSurum.Trim();
        return (os, surum) switch
        {
            ({ } o, { } s) => $"{o} ({s})",
            ({ } o, null) => o,
            (null, { } s) => $"surum {s}",
            _ => "—",
        };
    }

    // Nabız'dan gelen sabit format: "2026-08-14T20:00:00" — her zaman UTC.
    private static readonly string[] IsoFormats = { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff",
        "yyyy-MM-ddTHH:mm:ssZ", "yyyy-MM-ddTHH:mm:ss.fffZ" };

    /// <summary>
    /// Converts the server's UTC value to local time; an empty or unparsable value shows a dash.
    /// </summary>
    private static string KisaSaat(string? iso) =>
        ParseUtc(iso)?.ToLocalTime().ToString("HH:mm:ss", TrCulture) ?? "—";

    private static string KisaTarihSaat(string? iso) =>
        ParseUtc(iso)?.ToLocalTime().ToString("dd.MM HH:mm", TrCulture) ?? "—";

    /// <summary>
    /// With a polling count the total is split into non-polling plus polling, e.g. total 1500 and
    /// polling 400 give "1.100+400 çağrı"; without one only the total is shown.
    /// </summary>
    private static string CagriKirilim(int toplam, int? polling) =>
        polling is { } p
            ? $"{(toplam - p).ToString("N0", TrCulture)}+{p.ToString("N0", TrCulture)} çağrı"
            : $"{toplam.ToString("N0", TrCulture)} çağrı";

    /// <summary>
    /// The index is the row's position in the server list, so the first two rows are labelled today
    /// and yesterday regardless of their date; later rows show a yyyy-MM-dd value as dd.MM.yyyy,
    /// and text that does not parse is shown as is.
    /// </summary>
    private static string GunEtiket(int index, string gun) => index switch
    {
        0 => "Bugün",
        1 => "Dün",
        _ => DateTime.TryParseExact(gun, "yyyy-MM-dd", CultureInfo.InvariantCulture,
                 DateTimeStyles.None, out var d)
            ? d.ToString("dd.MM.yyyy", TrCulture) : gun,
    };

    private static DateTime? ParseUtc(string? iso)
    {
        // AssumeUniversal makes strings without a Z count as UTC, and AdjustToUniversal keeps the
        // result in UTC instead of shifting it to local time.
        if (DateTime.TryParseExact(iso, IsoFormats, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var tutanak))
            return DateTime.SpecifyKind(tutanak, DateTimeKind.Utc);
        // sunucu daha ayrıntılı format üretmiş olursa (ör. mikrosaniye) da düşmesin
        if (DateTime.TryParse(iso, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var d))
            return DateTime.SpecifyKind(d, DateTimeKind.Utc);
        // Null or unparsable input lands here, and every caller turns it into a dash.
        return null;
    }

    public NabizApiCokme? ApiCokme => Nabiz?.ApiCokme;
    public bool ApiCokmeVar => ApiCokme is not null;
    public bool ApiCokme7Var => ApiCokme?.Son7GunVar == true;
    /// <summary>
    /// Unlike the other flags this is true when there is no crash section at all, since a null
    /// compared with != true also passes.
    /// </summary>
    public bool ApiCokme30Yok => ApiCokme?.Son30GunVar != true;
    public bool ApiMakineVar => ApiCokme?.MakineKapanmasiVar == true;
    public bool ApiSonCokmeVar => ApiCokme?.SonCokmeVar == true;
    /// <summary>
    /// True only when the crash section exists and reports no last crash; a missing section gives
    /// false.
    /// </summary>
    public bool ApiCokmeYok => ApiCokme is { SonCokmeVar: false };
    public bool ApiSonCokmeSebepVar => ApiCokme?.SonCokmeSebepVar == true;
    public bool ApiSonMakineVar => ApiCokme?.SonMakineKapanmasiGoster == true;
    public bool ApiUyariVar => ApiCokme?.UyariVar == true;
    public bool ApiKayitVar => ApiCokme?.KayitVar == true;
    [ObservableProperty] public partial string ApiCokmeAltYazi { get; set; } = string.Empty;
    [ObservableProperty] public partial string ApiSonCokmeMetni { get; set; } = string.Empty;
    [ObservableProperty] public partial string ApiSonMakineMetni { get; set; } = string.Empty;
    public BulkObservableCollection<NabizApiCokmeKaydiGoruntu> ApiCokmeKayitlari { get; }

    public NabizEIrsaliye? EIrsaliye => Nabiz?.EIrsaliye;
    public bool EIrsaliyeVar => EIrsaliye is not null;
    public bool EIrsaliyeYasSorunu => EIrsaliye?.YasSorunu == true;
    public bool EIrsaliyeHizaSorunu => EIrsaliye?.HizaSorunu == true;

    public NabizIadeFiyatlama? IadeFiyatlama => Nabiz?.IadeFiyatlama;
    public bool IadeFiyatlamaVar => IadeFiyatlama is not null;
    public bool IadeKuyrukKapali => IadeFiyatlama?.KuyrukKapali == true;
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(IadeSupurCommand))]
    public partial bool IadeSupurmeCalisiyor { get; set; }
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(IadeSupurmeMesajiVar))]
    public partial string? IadeSupurmeMesaji { get; set; }
    public bool IadeSupurmeMesajiVar => !string.IsNullOrWhiteSpace(IadeSupurmeMesaji);
    private bool IadeSupurulebilir => !IadeSupurmeCalisiyor;

    [RelayCommand(CanExecute = nameof(IadeSupurulebilir))]
    private async Task IadeSupurAsync()
    {
        // The command's CanExecute already blocks re-entry, but this check also covers a second
        // call arriving before the button state has updated.
        if (IadeSupurmeCalisiyor) return; // hizli cift tiklama
        IadeSupurmeCalisiyor = true;
        IadeSupurmeMesaji = null;
        try
        {
            IadeSupurmeMesaji = await _service.IadeFiyatlamaSupurAsync();
            // Reloads so the card shows the counters after the sweep; if a timed load is already
            // running this call is skipped and that load's result is used instead.
            await YenileAsync(); // yeni sayaç, yenilenen kut
        }
        catch (TaskCanceledException)
        {
            // A timeout does not mean the sweep failed, so the message says the server may still
            // be working and the card will update on a later refresh.
            IadeSupurmeMesaji =
                "Tur uzun surdu; sunucuda devam ediyor olabilir. Kart birazdan tazelenecek.";
        }
        catch (Exception ex)
        {
            IadeSupurmeMesaji = HataBildir.Mesaj(ex, nameof(IadeSupurAsync));
        }
        finally
        {
            // Resetting here re-enables the command through NotifyCanExecuteChangedFor, even when
            // the sweep threw.
            IadeSupurmeCalisiyor = false;
        }
    }

    public void Baslat()
    {
        // A second call while running would start a second loop and a second event subscription,
        // so it is ignored.
        if (_autoRefreshCts is not null) return;
        _autoRefreshCts = new CancellationTokenSource();
        // Loads once immediately instead of waiting for the first 30-second tick.
        _ = YenileAsync();
        _ = AutoRefreshLoopAsync(_autoRefreshCts.Token);
    }

    public void Durdur()
    {
        // Cancelling ends the delay in the loop, whose finally block removes the foreground
        // handler; a load already in flight is not cancelled.
        _autoRefreshCts?.Cancel();
        _autoRefreshCts = null;
    }

    [RelayCommand]
    private async Task YenileAsync()
    {
        // A concurrent call returns without waiting, so callers that await it do not see the
        // running load finish.
        if (_yukleCts is not null) return;
        _yukleCts = new CancellationTokenSource();
        var ct = _yukleCts.Token;
        Yenileniyor = true;
        Hata = null;

        try
        {
            var n = await _service.GetNabizAsync(ct);
            // Stops before applying data if the token was cancelled while the request was
            // completing.
            ct.ThrowIfCancellationRequested();
            ApplyNabiz(n);
            IlkYukleme = false;
            // Uses local wall-clock time of the client, not a server timestamp.
            SonGuncellemeText = $"Güncellendi: {DateTime.Now.ToString("HH:mm:ss", TrCulture)}";
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // İptal edilmiş yenileme uygulanmaz.
        }
        catch (Exception ex)
        {
            IlkYukleme = false;
            // The last good snapshot stays on screen; only the error text is set alongside it.
            Hata = HataBildir.Mesaj(ex, nameof(YenileAsync));
        }
        finally
        {
            Yenileniyor = false;
            _yukleCts = null;
        }
    }

    private async Task AutoRefreshLoopAsync(CancellationToken ct)
    {
        // Subscribed only for the lifetime of the loop, so foreground refreshes stop once Durdur
        // is called.
        UygulamaGorunurluk.OnPlanaDondu += OnPlanaDondu;
        try
        {
            while (!ct.IsCancellationRequested)
            {
                // ConfigureAwait(false) lets the loop continue off the UI thread, which is why
                // each refresh is posted through _ui rather than called directly.
                try { await Task.Delay(AutoRefreshMs, ct).ConfigureAwait(false); }
                catch (Exception) when (ct.IsCancellationRequested) { return; }
                if (ct.IsCancellationRequested) return;
                // While hidden the loop keeps ticking but does no work; the foreground event
                // triggers a refresh when the app returns.
                if (!UygulamaGorunurluk.Gorunur) continue;
                _ui.TryEnqueue(() => YenileAsync());
            }
        }
        finally
        {
            UygulamaGorunurluk.OnPlanaDondu -= OnPlanaDondu;
        }
    }

    /// <summary>
    /// Raised outside the view model, so the refresh is posted to the UI thread before touching
    /// bound properties.
    /// </summary>
    private void OnPlanaDondu(object? sender, EventArgs e) => _ui.TryEnqueue(() => YenileAsync());

    private void ApplyNabiz(Nabiz n)
    {
        // Setting this raises change notifications for the dependent properties right away, before
        // the collections below are rebuilt, so the count-based flags are raised again at the end.
        Nabiz = n;

        OnlineSayi = n.Simdi.OnlineSayi;
        // Display name falls back from full name to user name to "kullanıcı #" plus the id.
        OnlineKullanicilar.ReplaceAll(n.Simdi.Kullanicilar.Select(u => new NabizOnlineKullaniciGoruntu(
            u.AdSoyad ?? u.KullaniciAdi ?? $"kullanıcı #{u.KullaniciId}",
            u.KullaniciAdi ?? string.Empty,
            KisaSaat(u.SonAktiviteUtc))));
        OnlineKullanicilarBos = OnlineKullanicilar.Count == 0;

        BugunAktifKullanici = n.Bugun.AktifKullanici.ToString("N0", TrCulture);
        BugunToplamCagri = n.Bugun.ToplamCagri.ToString("N0", TrCulture);
        BugunHataSayisi = n.Bugun.HataSayisi.ToString("N0", TrCulture);
        BugunHataVar = n.Bugun.HataSayisi > 0;

        // Açık sürüm kartları yenilemeden sonra da açık kalsın.
        var acikSurumler = Surumler.Where(s => s.Acik).Select(s => s.Surum)
            .ToHashSet(StringComparer.Ordinal);
        // A version row is marked as a debug build when its name ends in "-debug", ignoring case;
        // expanded state is matched by exact version string.
        Surumler.ReplaceAll(n.Surumler.Select(s => new NabizSurumGoruntu(
            s.Surum,
            $"{s.Kullanici} kullanıcı",
            KisaTarihSaat(s.SonAktiviteUtc),
            s.Surum.EndsWith("-debug", StringComparison.OrdinalIgnoreCase),
            s.Kullanicilar.Select(u => new NabizSurumKullaniciGoruntu(
                u.AdSoyad ?? u.KullaniciAdi ?? $"kullanıcı #{u.KullaniciId}",
                $"{u.Cagri} çağrı",
                KisaTarihSaat(u.SonAktiviteUtc))).ToList(),
            acikSurumler.Contains(s.Surum))));

        CokCagrilan.ReplaceAll(n.CokCagrilan.Select(e => NabizEndpointGoruntu.From(e)));
        Yavas.ReplaceAll(n.Yavas.Select(e => NabizEndpointGoruntu.From(e, yavas: true)));
        Hatalar.ReplaceAll(n.Hatalar.Select(h => new NabizHataGoruntu(
            h.Method, h.Route, h.StatusCode, $"×{h.Adet}")));

        // Açık gün kartları korunur; ilk yüklemede yalnızca bugünün kartı açık gelir.
        var ilkGunlukYukleme = GunlukAktiflik.Count == 0;
        var acikGunler = GunlukAktiflik.Where(g => g.Acik).Select(g => g.Gun)
            .ToHashSet(StringComparer.Ordinal);
        // On the very first fill only the top row opens, and only if it has users; afterwards rows
        // keep the open state matched by their day string.
        GunlukAktiflik.ReplaceAll(n.GunlukAktiflik.Select((g, i) => new NabizGunlukGoruntu(
            g.Gun,
            GunEtiket(i, g.Gun),
            $"{g.AktifKullanici} kullanıcı",
            CagriKirilim(g.ToplamCagri, g.PollingCagri),
            g.Kullanicilar.Select(u => new NabizGunlukKullaniciGoruntu(
                u.AdSoyad ?? u.KullaniciAdi ?? $"kullanıcı #{u.KullaniciId}",
                CagriKirilim(u.Cagri, u.PollingCagri),
                KisaTarihSaat(u.SonAktiviteUtc))).ToList(),
            ilkGunlukYukleme ? i == 0 && g.Kullanicilar.Count > 0 : acikGunler.Contains(g.Gun))));
        // Computed from the server data, so the per-user breakdown toggle shows whenever any day
        // has users, even if none is expanded.
        GunlukKirilimVar = n.GunlukAktiflik.Any(g => g.Kullanicilar.Count > 0);

        // One timestamp is shared so the three crash texts describe elapsed time from the same
        // moment.
        var su = DateTime.UtcNow;
        ApiCokmeAltYazi = n.ApiCokme?.AltYazi(su) ?? string.Empty;
        ApiSonCokmeMetni = n.ApiCokme?.SonCokmeMetni(su) ?? string.Empty;
        ApiSonMakineMetni = n.ApiCokme?.SonMakineKapanmasiMetni(su) ?? string.Empty;
        var acikKayitlar = ApiCokmeKayitlari.Where(k => k.Acik).Select(k => k.Anahtar)
            .ToHashSet(StringComparer.Ordinal);
        // A missing crash section clears the list; open rows are matched by the key produced by
        // AnahtarOf.
        ApiCokmeKayitlari.ReplaceAll(
            (n.ApiCokme?.SonKayitlar ?? Array.Empty<NabizApiCokmeKaydi>())
            .Select(k => new NabizApiCokmeKaydiGoruntu(k, acikKayitlar.Contains(
                NabizApiCokmeKaydiGoruntu.AnahtarOf(k)))));

        // Raised again here because the first notification, from setting Nabiz, happened while the
        // collections still held the previous counts.
        OnPropertyChanged(nameof(SurumlerBos));
        OnPropertyChanged(nameof(SurumlerVar));
        OnPropertyChanged(nameof(CokCagrilanBos));
        OnPropertyChanged(nameof(CokCagrilanVar));
        OnPropertyChanged(nameof(YavasBos));
        OnPropertyChanged(nameof(YavasVar));
        OnPropertyChanged(nameof(HatalarBos));
        OnPropertyChanged(nameof(HatalarVar));
        OnPropertyChanged(nameof(GunlukVar));
        OnPropertyChanged(nameof(EIrsaliye));
        OnPropertyChanged(nameof(EIrsaliyeVar));
        OnPropertyChanged(nameof(EIrsaliyeYasSorunu));
        OnPropertyChanged(nameof(EIrsaliyeHizaSorunu));
        OnPropertyChanged(nameof(IadeFiyatlama));
        OnPropertyChanged(nameof(IadeFiyatlamaVar));
        OnPropertyChanged(nameof(IadeKuyrukKapali));
        // These crash flags are not in Nabiz's notification list, so this is their only change
        // notification.
        foreach (var ad in new[] { nameof(ApiCokme), nameof(ApiCokmeVar), nameof(ApiCokme7Var),
            nameof(ApiCokme30Yok), nameof(ApiMakineVar), nameof(ApiSonCokmeVar), nameof(ApiCokmeYok),
            nameof(ApiSonCokmeSebepVar), nameof(ApiSonMakineVar), nameof(ApiUyariVar), nameof(ApiKayitVar) })
            OnPropertyChanged(ad);
    }

    /// <summary>
    /// Only stops the timed loop; the service is injected and not disposed here.
    /// </summary>
    public void Dispose() => Durdur();
}
}
