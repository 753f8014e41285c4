/*
 * Loads and shows the detail rows, receipts and summary for one identifier over one month, taken
 * from the service for the first-to-last-day range of Ay. Initialize must run first to set the
 * identifier and month, then Yukle, Yenile or the month commands start a load. Each load replaces
 * _cts and cancels the one before it, so only the newest load may report errors or clear
 * IsLoading. A failure with no rows shown sets ErrorMessage, but with rows already shown it sets
 * YenilemeHatasi and keeps the old rows.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;
public sealed partial class PrimDetayViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;
    private readonly IPrimDonemState _donem;
    private string _plasiyer = string.Empty;
    /// <summary>
    /// Marks the newest load; an older load compares its own source with this field and, once
    /// replaced, no longer reports errors or clears IsLoading.
    /// </summary>
    private CancellationTokenSource? _cts;
    [ObservableProperty] private string tahsilatDokumText = "";
    [ObservableProperty] private string baslik = "Prim Detayı";
    [ObservableProperty] private string donemBaslik = "";
    [ObservableProperty] private MineDor.Core.Models.PrimPlasiyerOzet? ozet;
    [ObservableProperty] private bool isLoading;
    [ObservableProperty] private string? errorMessage;
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    [ObservableProperty] private string? yenilemeHatasi;
    public PrimDetayViewModel(IGelistiriciService service, IPrimDonemState donem)
    {
        _service = service;
        _donem = donem;
    }
    public BulkObservableCollection<PrimKalem> Kalemler { get; } = new();
    public BulkObservableCollection<PrimTahsilat> Tahsilatlar { get; } = new();
    // ReplaceAll notification yoludur; koleksiyon değişimi başka bildirim üretmez.
    public bool TahsilatlarVar => Tahsilatlar.Count > 0;
    /// <summary>
    /// Example: a failed refresh with 5 rows on screen gives true; with 0 rows the error goes to
    /// ErrorMessage and this stays false.
    /// </summary>
    public bool BayatUyari => YenilemeHatasi is { Length: > 0 } && Kalemler.Count > 0;
    public bool KalemlerVar => Kalemler.Count > 0;
    /// <summary>
    /// Computed from three values, so every change to rows, IsLoading or ErrorMessage is followed
    /// by a manual OnPropertyChanged for it.
    /// </summary>
    public bool KalemlerBos => Kalemler.Count == 0 && !IsLoading && ErrorMessage is null;
    // Dönem seçimi masaüstüne kalıcı (Ayarlar) — tıklamada korunur,
    // sayfadan çıkıp girince son seçilen ay açılır.
    public DateOnly Ay
    {
        // When the shared state holds no month, the current month is used and nothing is stored
        // until a set.
        get => _donem.Ay ?? PrimDonem.BuAy;
        private set => _donem.Ay = value;
    }
    /// <summary>
    /// Example: with Ay on the current month this is false, so Kaydir(1) returns without moving.
    /// </summary>
    public bool SonrakiyeGidilebilir => Ay < PrimDonem.BuAy;
    // Raporda kimlik (Plasiyer) ile etiket (PlasiyerAdi) ayrı; akış
    // kimliği taşır.
    public void Initialize(PrimDetayArg arg)
    {
        _plasiyer = arg.Plasiyer;
        Baslik = $"Prim Detayı — {arg.Plasiyer}";
        Ay = PrimDonem.AyinBasi(arg.Ay);
        DonemBaslik = PrimDonem.Baslik(Ay);
        // The Ay setter raises no notification, so this flag, which depends on Ay, is raised by
        // hand.
        OnPropertyChanged(nameof(SonrakiyeGidilebilir));
    }
    [RelayCommand]
    private void OncekiAy() => Kaydir(-1);
    [RelayCommand]
    private void SonrakiAy() => Kaydir(1);
    private void Kaydir(int yon)
    {
        // Only forward moves are limited; backward moves have no lower bound.
        if (yon > 0 && !SonrakiyeGidilebilir) return;
        Ay = Ay.AddMonths(yon);
        // Ay değişimi: eski veri ekranda durmaz (yeniden yükleme bitince gelir)
        Kalemler.Clear();
        Tahsilatlar.Clear();
        TahsilatDokumText = "";
        Ozet = null;
        YenilemeHatasi = null;
        DonemBaslik = PrimDonem.Baslik(Ay);
        OnPropertyChanged(nameof(KalemlerVar));
        OnPropertyChanged(nameof(TahsilatlarVar));
        OnPropertyChanged(nameof(KalemlerBos));
        OnPropertyChanged(nameof(BayatUyari));
        OnPropertyChanged(nameof(SonrakiyeGidilebilir));
        Yukle();
    }
    [RelayCommand]
    private void Yenile() => Yukle();
    /// <summary>
    /// The task is discarded; failures are caught inside YukleAsync, so none escape here.
    /// </summary>
    public void Yukle() => _ = YukleAsync();
    public void Iptal() => _cts?.Cancel();
    private async Task YukleAsync()
    {
        // Before Initialize the identifier is empty and no load starts.
        if (_plasiyer.Length == 0) return;
        _cts?.Cancel();
        // The source is kept locally and in the field, so later steps can tell whether a newer
        // load has replaced this one.
        var cts = _cts = new CancellationTokenSource();
        var ct = cts.Token;
        var start = Ay;
        var end = PrimDonem.SonGun(start);
        IsLoading = true;
        ErrorMessage = null;
        YenilemeHatasi = null;
        OnPropertyChanged(nameof(KalemlerBos));
        OnPropertyChanged(nameof(BayatUyari));
        try
        {
            // Gelistirici akışı (UI thread — _service dokunulmaz)
            var d = await _service.GetPrimDetayAsync(_plasiyer, start, end, ct).ConfigureAwait(true);
            // A cancel that arrives after the data returns still discards the result.
            ct.ThrowIfCancellationRequested();
            Ozet = d.Ozet;
            Kalemler.ReplaceAll(d.Kalemler);
            Tahsilatlar.ReplaceAll(d.Tahsilatlar);
            // Tahsilatsız: satırların Tahsilat alanı boş; makbuzlar
            // tüm satırlara kopyalanmaz, matrıs başlık şeridinde
            // toplanır (Codex 0.66 bulgusu).
            TahsilatDokumText = string.Join(" · ", System.Linq.Enumerable.Select(d.Tahsilatlar, t => t.Ozet));
            OnPropertyChanged(nameof(KalemlerVar));
            OnPropertyChanged(nameof(TahsilatlarVar));
        }
        catch when (ct.IsCancellationRequested) { /* aktif yükleme iptal/yenilendi */ }
        catch (Exception ex) when (ReferenceEquals(_cts, cts))
        {
            // Önceki döküm varsa (KalemlerVar — gerçek görünen durum;
            // ay listesi Codex 0.66 bulgusunda sapıyordu) onun üstüne
            // bayat; yoksa hero yerine normal hata.
            if (Kalemler.Count == 0)
                ErrorMessage = $"Prim detayı alınamadı: {HataBildir.Mesaj(ex)}";
            else
                YenilemeHatasi = $"Döküm yenilenemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            // A replaced load leaves IsLoading alone, so the newer load's spinner stays on.
            if (ReferenceEquals(_cts, cts))
            {
                IsLoading = false;
                OnPropertyChanged(nameof(KalemlerBos));
                OnPropertyChanged(nameof(BayatUyari));
            }
        }
    }
}
