/*
 * Loads order action log rows from a developer service, keeps the full result in memory and
 * narrows it on the client with per-column text filters into a bulk collection the page binds to.
 * The server-side filters (action, user, series, sequence) trigger a reload: a new action reloads
 * at once, while the text boxes wait out a 350 ms debounce that cancels any earlier wait. Each
 * reload cancels the one before it, and only the latest call clears the loading flag or reports an
 * error. Single and bulk reopen share one path: confirm, call the order service, then reload.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Geliştirici araçları — Sipariş Aksiyon Log. Kayıtları sunucudan yükler, kolon filtreleriyle süzer
/// ve manuel kapatılmış sipariş satırlarını tekli ya da toplu olarak geri açar
/// (ikisi de aynı <c>SiparisGeriAcAsync</c> akışı).
/// </summary>
public sealed partial class SiparisAksiyonLogViewModel : ObservableObject
{
    /// <summary>
    /// Quiet time after the last keystroke in a server-side text filter before a reload is queued.
    /// </summary>
    private const int DebounceMs = 350;

    private readonly IGelistiriciService _service;
    private readonly ISiparisService _siparisService;
    /// <summary>
    /// Captured during construction, so the view model must be created on the UI thread; debounced
    /// reloads are sent back through it.
    /// </summary>
    private readonly Microsoft.UI.Dispatching.DispatcherQueue _ui =
        Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread();
    private CancellationTokenSource? _yukleCts;
    private CancellationTokenSource? _debounceCts;
    /// <summary>
    /// Last server result before column filtering; Baslik compares its count with Loglar to show
    /// "shown/total".
    /// </summary>
    private IReadOnlyList<SiparisAksiyonLog> _tumSatirlar = Array.Empty<SiparisAksiyonLog>();
    /// <summary>
    /// Set while FiltreleriTemizle empties every box, so each box's change callback skips
    /// refiltering; a single pass runs afterwards.
    /// </summary>
    private bool _filtreUygulamaDurduruldu;

    /// <summary>Kolon-başı Excel-tarzı filtreler.</summary>
    public IReadOnlyList<KolonFiltre> Filtreler { get; }

    public BulkObservableCollection<SiparisAksiyonLog> Loglar { get; } = new();

    public SiparisAksiyonLogViewModel(IGelistiriciService service, ISiparisService siparisService)
    {
        _service = service;
        _siparisService = siparisService;
        // The first argument is the key that KolonMetni switches on; a key missing there is
        // matched against empty text and never matches a non-empty filter.
        Filtreler = new List<KolonFiltre>
        {
            new("Zaman",          "Zaman",          FiltreDegisti),
            new("Kullanici",      "Kullanıcı",      FiltreDegisti),
            new("Aksiyon",        "Aksiyon",        FiltreDegisti),
            new("Referans",       "Referans",       FiltreDegisti),
            new("Stok",           "Stok",           FiltreDegisti),
            new("Urun",           "Ürün",           FiltreDegisti),
            new("Cari",           "Cari",           FiltreDegisti),
            new("OncekiOnayci",  "Önceki Onaycı",  FiltreDegisti),
        };
    }

    /// <summary>
    /// For example, 500 loaded rows with 12 left after column filters gives "(12/500)"; when
    /// nothing is filtered out, only one number is shown.
    /// </summary>
    public string Baslik => Loglar.Count == _tumSatirlar.Count
        ? $"Sipariş Aksiyon Log ({Loglar.Count})"
        : $"Sipariş Aksiyon Log ({Loglar.Count}/{_tumSatirlar.Count})";

    /// <summary>Onay diyalogu (başlık, mesaj → onaylandı mı); Page bağlar.</summary>
    public Func<string, string, Task<bool>>? OnayIsteyici { get; set; }

    [ObservableProperty] private bool isLoading;
    [ObservableProperty] private string? errorMessage;
    [ObservableProperty] private string? statusMessage;

    /// <summary>Geri alma sürerken true.</summary>
    [ObservableProperty] private bool isleniyor;

    [ObservableProperty] private string? aksiyonFiltresi;
    [ObservableProperty] private string? kullaniciFiltresi;
    [ObservableProperty] private string? seriFiltresi;
    [ObservableProperty] private string? siraFiltresi;

    /// <summary>
    /// TopluGeriAlEnable depends on Isleniyor, so the bulk state is re-announced.
    /// </summary>
    partial void OnIsleniyorChanged(bool value) => TopluDurumuBildir();

    partial void OnAksiyonFiltresiChanged(string? value) => YeniBoyutlaIste();

    partial void OnKullaniciFiltresiChanged(string? value) => Debounce();

    /// <summary>
    /// Series and sequence also choose the bulk targets, so the bulk state updates at once while
    /// the reload waits for the debounce.
    /// </summary>
    partial void OnSeriFiltresiChanged(string? value)
    {
        TopluDurumuBildir();
        Debounce();
    }

    partial void OnSiraFiltresiChanged(string? value)
    {
        TopluDurumuBildir();
        Debounce();
    }

    private void Debounce()
    {
        // Cancelling the previous source ends its pending delay, so only the newest keystroke
        // leads to a reload.
        _debounceCts?.Cancel();
        _debounceCts = new CancellationTokenSource();
        var ct = _debounceCts.Token;
        _ = Task.Run(async () =>
        {
            try
            {
                await Task.Delay(DebounceMs, ct).ConfigureAwait(false);
                // Checked again after the delay so that a cancel arriving just as the wait ends
                // does not queue a stale reload.
                if (!ct.IsCancellationRequested)
                    _ui.TryEnqueue(YeniBoyutlaIste);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                // yeni harf geldi
            }
        }, ct);
    }

    /// <summary>
    /// Fire-and-forget; YukleAsync catches and reports its own errors.
    /// </summary>
    public void YeniBoyutlaIste() => _ = YukleAsync(default);

    // ---- Kolon filtreleri ----

    public bool FiltreAktif => Filtreler.Any(f => f.FiltreAktif);

    private void FiltreDegisti()
    {
        // Suppresses per-box refiltering during a bulk clear.
        if (_filtreUygulamaDurduruldu)
            return;
        FiltreyiUygula();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>Başlıktaki ✕ — tüm kutuları temizle, sunucudan tekrar yükleme.</summary>
    public void FiltreleriTemizle()
    {
        if (!FiltreAktif)
            return;
        _filtreUygulamaDurduruldu = true;
        foreach (var f in Filtreler)
            f.Filtre = string.Empty;
        _filtreUygulamaDurduruldu = false;
        FiltreyiUygula();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    private void FiltreyiUygula()
    {
        IEnumerable<SiparisAksiyonLog> goster = _tumSatirlar;
        foreach (var f in Filtreler)
        {
            // A box with no tokens is skipped; within a column every token must appear, and the
            // chained Where calls make the columns combine with AND.
            var tokenlar = TurkceArama.Tokenize(f.Filtre);
            if (tokenlar.Length == 0)
                continue;
            var kolon = f.Kolon;
            goster = goster.Where(l => TurkceArama.IcerirHepsi(KolonMetni(l, kolon), tokenlar));
        }
        // ToList runs the whole lazy chain once, and the collection is swapped in one bulk
        // replace.
        Loglar.ReplaceAll(goster.ToList());
        OnPropertyChanged(nameof(Baslik));
        TopluDurumuBildir();
    }

    /// <summary>
    /// Each column's text goes through the same normalization as the tokens; Cari joins the title
    /// and code, leaving out blank ones, so either can be searched.
    /// </summary>
    private static string KolonMetni(SiparisAksiyonLog l, string kolon) => kolon switch
    {
        "Zaman" => TurkceArama.Normalize(l.ZamanGosterimi),
        "Kullanici" => TurkceArama.Normalize(l.KullaniciAdi),
        "Aksiyon" => TurkceArama.Normalize(l.AksiyonEtiketi),
        "Referans" => TurkceArama.Normalize(l.Referans),
        "Stok" => TurkceArama.Normalize(l.StokKodu),
        "Urun" => TurkceArama.Normalize(l.StokIsim),
        "Cari" => TurkceArama.Normalize(string.Join(" ", new[] { l.CariUnvan, l.CariKodu }.Where(x => !string.IsNullOrWhiteSpace(x)))),
        "OncekiOnayci" => TurkceArama.Normalize(l.OncekiOnayciAdi),
        _ => string.Empty
    };

    [RelayCommand]
    public async Task YukleAsync(CancellationToken externalCt = default)
    {
        // Cancels the previous load so its result is discarded; the linked token also honours the
        // caller's token.
        _yukleCts?.Cancel();
        var cts = _yukleCts = new CancellationTokenSource();
        var ct = CancellationTokenSource.CreateLinkedTokenSource(externalCt, cts.Token).Token;

        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Limited to 500 rows; SiraDegeri is null when the sequence text is not an integer.
            // ConfigureAwait(true) keeps the continuation on the UI thread, which FiltreyiUygula
            // needs for the bound collection.
            var liste = await _service.GetSiparisAksiyonLogAsync(
                AksiyonFiltresi, KullaniciFiltresi, SeriFiltresi, SiraDegeri, 500, ct).ConfigureAwait(true);
            // Prevents a list from a superseded call from replacing a newer one.
            ct.ThrowIfCancellationRequested();
            _tumSatirlar = liste;
            FiltreyiUygula();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // yeni sorgu geldi
        }
        catch (Exception ex) when (_yukleCts == cts)
        {
            // Reached only when this call is still the current load and was not cancelled.
            ErrorMessage = HataBildir.Mesaj(ex, nameof(YukleAsync));
        }
        finally
        {
            // A superseded call leaves the loading flag to the newer load.
            if (_yukleCts == cts) IsLoading = false;
        }
    }

    /// <summary>
    /// "12" gives 12; empty or non-numeric text gives null, which means no sequence filter on the
    /// server and no bulk targets.
    /// </summary>
    private int? SiraDegeri => int.TryParse(SiraFiltresi, System.Globalization.NumberStyles.Integer,
        System.Globalization.CultureInfo.InvariantCulture, out var n) ? n : null;

    // ---- Toplu geri al ----

    /// <summary>Şu an ekranda listelenen, seri+sira filtresine göre geri alınabilir kapat kayıtları.</summary>
    public int GeriAlinabilirSayi => TopluHedefler().Count;

    public bool TopluGeriAlEnable => !Isleniyor && GeriAlinabilirSayi > 0;

    public string TopluGeriAlMetni => $"Hepsini Geri Al ({GeriAlinabilirSayi})";

    private void TopluDurumuBildir()
    {
        OnPropertyChanged("TopluGeriAlGorunur");
        OnPropertyChanged(nameof(GeriAlinabilirSayi));
        OnPropertyChanged(nameof(TopluGeriAlEnable));
        OnPropertyChanged(nameof(TopluGeriAlMetni));
        // Makes the command re-read TopluGeriAlEnable.
        HepsiniGeriAlCommand.NotifyCanExecuteChanged();
    }

    /// <summary>Sıra filtresi girilmemişse boş liste — yanlışlıkla hepsini geri almayı önler.</summary>
    private List<SiparisAksiyonLog> TopluHedefler()
    {
        // Without a valid sequence number the bulk action has no targets.
        if (SiraDegeri is not { } sira)
            return new List<SiparisAksiyonLog>();
        var seri = SeriFiltresi?.Trim();
        // Considers only rows visible after column filtering. The series is trimmed and compared
        // ignoring case, and an empty series matches any; for example, sequence 12 with series "a"
        // matches a reopenable row with series "A" and sequence 12.
        return Loglar.Where(l => l.GeriAlinabilir && l.SipSira == sira
            && (string.IsNullOrEmpty(seri) || string.Equals(l.SipSeri ?? "", seri, StringComparison.OrdinalIgnoreCase)))
            .ToList();
    }

    public async Task GeriAlAsync(SiparisAksiyonLog kayit)
    {
        // Rows that are not reopenable are ignored without a prompt.
        if (!kayit.GeriAlinabilir)
            return;
        await GeriAcUygulaAsync(new[] { kayit }, "Kapatmayı geri al",
            kayit.Referans + " satırının manuel kapatması kaldırılacak — satır tekrar açılır ve bekleyen sipariş listesine döner.\n\nDevam edilsin mi?");
    }

    [RelayCommand(CanExecute = nameof(TopluGeriAlEnable))]
    public async Task HepsiniGeriAlAsync()
    {
        var hedefler = TopluHedefler();
        if (hedefler.Count == 0)
            return;
        // Counted after Distinct over line references, so repeated log rows for the same line can
        // make this smaller than hedefler.Count.
        var satirSayisi = Referanslar(hedefler).Count;
        var evrakSayisi = hedefler.Select(k => $"{k.SipSeri}-{k.SipSira}").Distinct().Count();
        // A single document shows the Referans text before its first '/'; several show a count,
        // for example "3 evrak".
        var evrak = evrakSayisi == 1 ? hedefler[0].Referans.Split('/')[0] : $"{evrakSayisi} evrak";
        await GeriAcUygulaAsync(hedefler, "Hepsini geri al",
            $"{evrak} için ekranda listelenen {satirSayisi} kapatılmış satırın manuel kapatması " +
            "kaldırılacak.\n\nSonradan zaten geri açılmış satırlar sunucuda atlanır.\n\nDevam edilsin mi?");
    }

    /// <summary>
    /// Reduces log rows to series, sequence and line number references (fourth value null) and
    /// removes duplicates before sending.
    /// </summary>
    private static List<SiparisSatirRef> Referanslar(IEnumerable<SiparisAksiyonLog> kayitlar) =>
        kayitlar.Select(k => new SiparisSatirRef(k.SipSeri, k.SipSira, k.SipSatirNo, null)).Distinct().ToList();

    private async Task GeriAcUygulaAsync(IReadOnlyList<SiparisAksiyonLog> kayitlar, string baslik, string mesaj)
    {
        // Isleniyor stops a second reopen from starting while one is still running.
        if (kayitlar.Count == 0 || Isleniyor)
            return;
        // If the page has not set a confirmation delegate, the reopen goes ahead without asking.
        var onay = OnayIsteyici;
        if (onay != null && !await onay(baslik, mesaj))
            return;

        StatusMessage = null;
        ErrorMessage = null;
        Isleniyor = true;
        try
        {
            // Returns how many lines were reopened; 0 when all of them were already open.
            var acilan = await _siparisService.SiparisGeriAcAsync(Referanslar(kayitlar), default);
            StatusMessage = acilan == 0
                ? "Hiçbir satır geri açılmadı — satır(lar) zaten açık."
                : $"{acilan} satır geri açıldı.";
            // Reloads so GeriAlinabilir flags and the bulk count match the server.
            await YukleAsync(default);
        }
        catch (Exception ex)
        {
            ErrorMessage = "Geri alma başarısız: " + HataBildir.Mesaj(ex, nameof(GeriAcUygulaAsync));
        }
        finally
        {
            // Cleared in finally so the buttons become enabled again after a failure as well.
            Isleniyor = false;
        }
    }
}
