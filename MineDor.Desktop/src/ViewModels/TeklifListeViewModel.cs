/*
 * Backs a list screen of quotes (Teklif). The full list is kept in _tumTeklifler: the service
 * cache fills it first, then a sync query narrowed by the date filter replaces it. FiltreUygula
 * projects that list by tab and by local search into Teklifler. The view pushes its selected items
 * in through SecimleriYenile, which refreshes the button states and the commands' CanExecute. The
 * order actions ask for confirmation, send row references of the selection to the order service
 * and then reload the list. Search text and date filter are written back to the service so they
 * survive, and a date filter change triggers a reload.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

public sealed partial class TeklifListeViewModel : ObservableObject
{
    /// <summary>
    /// The saved search text and date filter are assigned to the backing fields, so the generated
    /// change hooks do not run here: nothing is filtered or reloaded until LoadCommand runs.
    /// </summary>
    public TeklifListeViewModel(ITeklifService service, ISiparisService siparisService)
    {
        _teklifService = service;
        _siparisService = siparisService;
        _tumTeklifler = new List<Teklif>();
        Teklifler = new BulkObservableCollection<Teklif>();
        Secimler = new ObservableCollection<Teklif>();
        _searchText = service.SonAramaMetni;
        _tarihFiltresi = service.SonTarihFiltresi;
    }

    // ── Veri ──
    public BulkObservableCollection<Teklif> Teklifler { get; }
    public ObservableCollection<Teklif> Secimler { get; }

    /// <summary>
    /// The two indicators also depend on the count of _tumTeklifler, so FiltreUygula raises them
    /// again whenever that list changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TamEkranYukleme))]
    [NotifyPropertyChangedFor(nameof(ArkaPlanYenileme))]
    private bool _isLoading;

    /// <summary>Tam ekran yükleme göstergesi: yalnız liste boşken yükleme sürerken.</summary>
    public bool TamEkranYukleme => IsLoading && _tumTeklifler.Count == 0;
    /// <summary>Liste doluyken arka planda yenileme göstergesi.</summary>
    public bool ArkaPlanYenileme => IsLoading && _tumTeklifler.Count > 0;

    [ObservableProperty]
    private string? _errorMessage;

    [ObservableProperty]
    private string? _statusMessage;

    /// <summary>Ekranda eski veri dururken yenilemenin başarısız olma sebebi.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    private string? _yenilemeHatasi;

    /// <summary>
    /// Depends on the visible count, so it is re-raised both when YenilemeHatasi changes and after
    /// each FiltreUygula.
    /// </summary>
    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Teklifler.Count > 0;

    [ObservableProperty]
    private int _sekme;

    [ObservableProperty]
    private string _searchText;

    [ObservableProperty]
    private TeklifTarihFiltresi _tarihFiltresi;

    // ── İç ──
    private readonly ITeklifService _teklifService;
    private readonly ISiparisService _siparisService;
    /// <summary>
    /// Unfiltered source list, replaced only as a whole in LoadAsync; Teklifler is always a
    /// filtered copy of it.
    /// </summary>
    private readonly List<Teklif> _tumTeklifler;

    /// <summary>Listeyi yeniden yükler: süren yüklemeyi iptal edip bitmesini bekler, sonra yeniden başlatır.</summary>
    public async Task YenidenYukleAsync()
    {
        // Set before waiting on the cancelled run, so the indicator appears even while the old
        // load is still finishing.
        IsLoading = true; // anında geri bildirim
        LoadCommand.Cancel();
        // Awaiting the cancelled run lets its finally block reset IsLoading before the new run
        // starts; its exceptions are ignored because its result is discarded.
        var prev = LoadCommand.ExecutionTask;
        if (prev is not null) { try { await prev; } catch { } }
        // An async relay command refuses a second concurrent execution by default. If another
        // caller has already restarted the load, CanExecute is false and IsLoading just mirrors
        // whether that run is active.
        if (LoadCommand.CanExecute(null)) await LoadCommand.ExecuteAsync(null);
        else IsLoading = LoadCommand.IsRunning;
    }

    // ── Görünüm hesaplamaları ──
    public string Baslik => $"Teklifler ({Teklifler.Count})";

    public string SecimBaslik => Secimler.Count > 0 ? $"{Secimler.Count} teklif seçili" : "Teklif seçin";

    public bool SecimVar => Secimler.Count > 0;

    public bool SiparisButonGorunur => Sekme != 2;
    public bool GeriAcButonGorunur => true;
    public bool KapatButonGorunur => Sekme != 2;

    /// <summary>
    /// True if any selected quote still has unapproved rows; with three selected and two fully
    /// approved it is still true.
    /// </summary>
    public bool SiparisButonEnable =>
        SecimVar && Secimler.Any(t => !t.TumSatirlarOnayli);
    public bool GeriAcButonEnable =>
        SecimVar && Secimler.Any(t => t.ManuelKapatma == true);
    public bool KapatButonEnable =>
        SecimVar && Secimler.Any(t => !t.Tamamlandi);

    /// <summary>
    /// Rebuilds Secimler from the view's selection, skipping non-Teklif items; null clears it. The
    /// derived properties are not tracked automatically, so they are raised by hand and the three
    /// commands re-query CanExecute.
    /// </summary>
    public void SecimleriYenile(System.Collections.IList? selected)
    {
        Secimler.Clear();
        if (selected != null)
        {
            foreach (var item in selected)
                if (item is Teklif t) Secimler.Add(t);
        }
        OnPropertyChanged(nameof(SecimBaslik));
        OnPropertyChanged(nameof(SecimVar));
        OnPropertyChanged(nameof(SiparisButonEnable));
        OnPropertyChanged(nameof(GeriAcButonEnable));
        OnPropertyChanged(nameof(KapatButonEnable));
        SiparisAlCommand.NotifyCanExecuteChanged();
        GeriAcCommand.NotifyCanExecuteChanged();
        KapatTumCommand.NotifyCanExecuteChanged();
    }

    // ── Yükleme ──
    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        // Önbellek önce: önbellekte veri varsa ekran hemen dolu gelir.
        var kesit = _teklifService.CachedTeklifler;
        // A null or empty cache leaves the current list untouched instead of blanking the screen.
        if (kesit is { Count: > 0 })
        {
            _tumTeklifler.Clear();
            _tumTeklifler.AddRange(kesit);
            FiltreUygula();
        }
        // When the cache had data, _tumTeklifler is non-empty here, so the background refresh
        // indicator shows instead of the full-screen one.
        IsLoading = true;
        ErrorMessage = null;
        StatusMessage = null;
        YenilemeHatasi = null;
        try
        {
            // Tarih filtresi sorguya gider; arama yerelde (FiltreUygula) uygulanır.
            var liste = await _teklifService.SenkronizeTekliflerAsync(
                null,
                TarihFiltresi.BaslangicParametresi(),
                ct);
            // Guards against a service call that returns normally after cancellation, so a stale
            // result does not overwrite the list of a newer load.
            ct.ThrowIfCancellationRequested();

            _tumTeklifler.Clear();
            _tumTeklifler.AddRange(liste);
            FiltreUygula();
            // The reloaded objects replace the old ones, so the selection is dropped.
            // SecimleriYenile(null) then re-raises every selection-dependent state.
            Secimler.Clear();
            SecimleriYenile(null);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // son istek kazandı, eskisi sessiz biter
        }
        catch (Exception ex)
        {
            // With nothing on screen the failure becomes the main error; otherwise the cached rows
            // stay and only the stale-data warning is set.
            if (_tumTeklifler.Count == 0)
                ErrorMessage = "Teklifler yüklenemedi: " + Services.HataBildir.Mesaj(ex);
            else
                // Ekranda önbellekten eski veri var — yenileme hatası ayrıca bildirilir.
                YenilemeHatasi = "Liste yenilenemedi: " + Services.HataBildir.Mesaj(ex);
        }
        finally
        {
            // Runs on cancellation too; YenidenYukleAsync relies on this before it starts the next
            // run.
            IsLoading = false;
        }
    }

    // ── Filtre ──
    private void FiltreUygula()
    {
        IEnumerable<Teklif> src = _tumTeklifler;

        // Sekme filtresi
        src = Sekme switch
        {
            1 => _tumTeklifler.Where(t => !t.Tamamlandi),          // Açık
            2 => _tumTeklifler.Where(t => t.Tamamlandi),            // Kapalı
            _ => _tumTeklifler                                       // Tümü
        };

        // Arama
        var tokens = TurkceArama.Tokenize(SearchText);
        // With no search tokens the search filter is skipped; otherwise a quote stays only if
        // IcerirHepsi accepts its AramaIndeksi against every token.
        if (tokens.Length > 0)
            src = src.Where(t => TurkceArama.IcerirHepsi(t.AramaIndeksi, tokens));

        // ToList evaluates the filters once, so ReplaceAll receives a fixed snapshot. The header
        // and indicator properties depending on the counts are raised afterwards.
        Teklifler.ReplaceAll(src.ToList());
        OnPropertyChanged(nameof(Baslik));
        OnPropertyChanged(nameof(BayatUyari));
        OnPropertyChanged(nameof(TamEkranYukleme));
        OnPropertyChanged(nameof(ArkaPlanYenileme));
    }

    // ── Sipariş Aksiyonları ──

    /// <summary>Onay diyalogunu gösterir; true dönerse devam. null ise onay atlanır.</summary>
    public Func<string, string, Task<bool>>? OnayIsteyici { get; set; }

    private enum TeklifAksiyon { Onayla, Kapat, GeriAc }

    /// <summary>
    /// Builds the dialog text from counts over the current selection. For Kapat with five selected
    /// and two already Tamamlandi, it produces "3 açık teklif …" plus "(2 teklif zaten kapalı,
    /// atlanacak.)".
    /// </summary>
    private (string onayBaslik, string onayMetin) OnayMetni(TeklifAksiyon aksiyon)
    {
        var sb = new System.Text.StringBuilder();
        string baslik;

        switch (aksiyon)
        {
            case TeklifAksiyon.Onayla:
                var onayliOlmayan = Secimler.Count(t => !t.TumSatirlarOnayli);
                var tamOnayli = Secimler.Count(t => t.TumSatirlarOnayli);
                baslik = "Teklifi siparişe çevir";
                sb.Append($"{onayliOlmayan} teklif siparişe çevrilecek — onaysız satırlar bekleyen sipariş listesine düşer.");
                if (tamOnayli > 0)
                    sb.Append($"\n({tamOnayli} teklif zaten tam onaylı, atlanacak.)");
                break;

            case TeklifAksiyon.Kapat:
                var kenarKapat = Secimler.Count(t => !t.Tamamlandi);
                var zatenKapali = Secimler.Count(t => t.Tamamlandi);
                baslik = "Teklifi kapat";
                sb.Append($"{kenarKapat} açık teklif manuel olarak kapatılacak.");
                if (zatenKapali > 0)
                    sb.Append($"\n({zatenKapali} teklif zaten kapalı, atlanacak.)");
                break;

            default: // GeriAc
                // A quote with ManuelKapatma true falls in the first group whatever its Tamamlandi
                // value; the other two groups exclude it.
                var kapatmasiOlan = Secimler.Count(t => t.ManuelKapatma == true);
                var tamTeslim = Secimler.Count(t => t.Tamamlandi && t.ManuelKapatma != true);
                var zatenAcik = Secimler.Count(t => !t.Tamamlandi && t.ManuelKapatma != true);
                baslik = "Teklifi geri aç";
                sb.Append($"{kapatmasiOlan} teklifin manuel kapatması kaldırılacak.");
                if (tamTeslim > 0)
                    sb.Append($"\n({tamTeslim} teklif tam teslim edildiği için açılamaz, atlanacak.)");
                if (zatenAcik > 0)
                    sb.Append($"\n({zatenAcik} teklif zaten açık, atlanacak.)");
                break;
        }

        sb.Append("\n\nDevam edilsin mi?");
        return (baslik, sb.ToString());
    }

    /// <summary>
    /// CanExecute reads the enable property, which SecimleriYenile re-evaluates through
    /// NotifyCanExecuteChanged.
    /// </summary>
    [RelayCommand(CanExecute = nameof(SiparisButonEnable))]
    private async Task SiparisAlAsync(CancellationToken ct = default)
        => await EvrakAksiyonAsync(TeklifAksiyon.Onayla, "siparişe al", refs => _siparisService.SiparisOnaylaAsync(refs, ct), ct);

    [RelayCommand(CanExecute = nameof(GeriAcButonEnable))]
    private async Task GeriAcAsync(CancellationToken ct = default)
        => await EvrakAksiyonAsync(TeklifAksiyon.GeriAc, "geri aç", refs => _siparisService.SiparisGeriAcAsync(refs, ct), ct);

    [RelayCommand(CanExecute = nameof(KapatButonEnable))]
    private async Task KapatTumAsync(CancellationToken ct = default)
        => await EvrakAksiyonAsync(TeklifAksiyon.Kapat, "kapat", refs => _siparisService.SiparisKapatAsync(refs, ct), ct);

    /// <summary>
    /// Shared flow for the three actions: confirm, build refs from the selection, run the service
    /// call, reload, then report the changed row count.
    /// </summary>
    private async Task EvrakAksiyonAsync(TeklifAksiyon aksiyon, string aciklama,
        Func<IReadOnlyList<SiparisSatirRef>, Task<int>> action, CancellationToken ct)
    {
        if (Secimler.Count == 0) return;

        if (OnayIsteyici is not null)
        {
            var (onayBaslik, onayMetin) = OnayMetni(aksiyon);
            // If the user declines, nothing is sent and no messages are cleared.
            if (!await OnayIsteyici(onayBaslik, onayMetin)) return;

            // Onay beklenirken seçim boşalmış olabilir.
            if (Secimler.Count == 0) return;
        }

        StatusMessage = null;
        ErrorMessage = null;

        // Every selected quote is sent by Seri and Sira, with null as the third reference value.
        var refs = Secimler
            .Select(t => new SiparisSatirRef(t.Seri, t.Sira, null))
            .ToList();

        try
        {
            var degisen = await action(refs);
            ct.ThrowIfCancellationRequested();
            // The verb stem is joined to the suffix. With aciklama "kapat" and degisen 4 this
            // gives "4 satır kapatıldı."; with 0 it gives "Hiçbir satır kapatılmadı (zaten o
            // durumdaydı).".
            var mesaj = degisen == 0
                ? $"Hiçbir satır {aciklama}lmadı (zaten o durumdaydı)."
                : $"{degisen} satır {aciklama}ldı.";
            // LoadAsync clears StatusMessage when it starts, so the result message is set only
            // after the reload finishes.
            await LoadAsync(ct);
            StatusMessage = mesaj;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // son istek kazandı, eskisi sessiz biter
        }
        catch (Exception ex)
        {
            ErrorMessage = "İşlem başarısız: " + Services.HataBildir.Mesaj(ex);
        }
    }


    // ── Partial property generator hook'ları ──
    partial void OnSekmeChanged(int value) { FiltreUygula(); OnPropertyChanged(nameof(SiparisButonGorunur)); OnPropertyChanged(nameof(GeriAcButonGorunur)); OnPropertyChanged(nameof(KapatButonGorunur)); }
    /// <summary>
    /// Search is applied locally, so a change only re-filters the loaded list and never queries the
    /// service.
    /// </summary>
    partial void OnSearchTextChanged(string value) { _teklifService.SonAramaMetni = value; FiltreUygula(); }
    partial void OnTarihFiltresiChanged(TeklifTarihFiltresi value)
    {
        // The reload is fire-and-forget. Because YenidenYukleAsync cancels any running load first,
        // rapid filter changes end with the load for the last value.
        _teklifService.SonTarihFiltresi = value;
        // Tarih filtresi sorguya gittiği için süre değişince liste yeniden yüklenir.
        _ = YenidenYukleAsync();
    }
}
