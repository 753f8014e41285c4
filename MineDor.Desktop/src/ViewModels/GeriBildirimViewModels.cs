/*
 * Loads feedback requests, either all of them or only the user's own depending on Initialize, and
 * exposes empty, error and stale-list states for the view. Loads run in two modes: a command load
 * with a spinner and visible errors, and a silent refresh that keeps the current list on failure.
 * A generation counter lets only the most recently started load apply its result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Geri bildirim ekranı için gezinti argümanı.
/// </summary>
public sealed record GeriBildirimThreadArg(long Id, bool GelistiriciMi);

/// <summary>
/// Geri bildirim talepleri listesi. Yönetim modunda
/// (<see cref="Yonetim"/> = true) <c>GetYonetimAsync</c>, değilse
/// <c>GetListemAsync</c> kullanır.
/// </summary>
public sealed partial class GeriBildirimListeViewModel : ObservableObject
{
    private readonly IGeriBildirimService _service;
    /// <summary>
    /// Incremented at the start of each load, and a load whose number is no longer current drops
    /// its result. E.g. a spinner load gets 1, a poll then gets 2, and when load 1 finishes later
    /// its list is discarded.
    /// </summary>
    private int _nesil;

    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? ErrorMessage { get; set; }

    public bool Yonetim { get; private set; }
    public string Baslik => Yonetim ? "Geri Bildirimler" : "Geri Bildirim";
    public string AltBaslik => Yonetim ? "Tüm destek talepleri" : "Destek talepleriniz";
    public bool YeniGoster => !Yonetim;

    public BulkObservableCollection<GeriBildirimOzet> Talepler { get; } = [];
    /// <summary>
    /// It has no automatic notification, so the load routine raises it by hand before and after
    /// loading.
    /// </summary>
    public bool TaleplerBos => Talepler.Count == 0 && !IsLoading && ErrorMessage is null;

    // Yenileme hatası: mevcut liste ekranda kalır, başlıkta uyarı gösterilir.
    [ObservableProperty, NotifyPropertyChangedFor(nameof(BayatUyari))]
    public partial string? YenilemeHatasi { get; set; }

    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Talepler.Count > 0;

    public GeriBildirimListeViewModel(IGeriBildirimService service)
    {
        _service = service;
    }

    /// <summary>Yönetim (tüm talepler) ya da kullanıcı görünümünü seçer.</summary>
    public void Initialize(bool yonetim)
    {
        // Call before loading, because Yonetim picks which service method YukleEtAsync uses; the
        // derived titles are raised here since Yonetim is not observable.
        Yonetim = yonetim;
        OnPropertyChanged(nameof(Baslik));
        OnPropertyChanged(nameof(AltBaslik));
        OnPropertyChanged(nameof(YeniGoster));
    }

    [RelayCommand]
    private Task YukleAsync(CancellationToken ct = default) => YukleEtAsync(spinner: true, ct);

    /// <summary>Poll/otomatik-yenileme: spinner yok, hata sessizce geçilir.</summary>
    public Task SessizYenileAsync(CancellationToken ct = default) => YukleEtAsync(spinner: false, ct);

    private async Task YukleEtAsync(bool spinner, CancellationToken ct)
    {
        var nesil = ++_nesil;
        if (spinner)
        {
            IsLoading = true;
            ErrorMessage = null;
            YenilemeHatasi = null;
            OnPropertyChanged(nameof(TaleplerBos));
            OnPropertyChanged(nameof(BayatUyari));
        }
        try
        {
            var liste = Yonetim
                ? await _service.GetYonetimAsync(ct).ConfigureAwait(true)
                : await _service.GetListemAsync(ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            if (nesil != _nesil)
                return;
            Talepler.ReplaceAll(liste);
            ErrorMessage = null;
            YenilemeHatasi = null;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // Sekme değişti/iptal — sessiz.
        }
        catch (Exception ex)
        {
            if (!spinner)
                return; // Sessiz yenileme: poll bir sonraki turda tekrar dener.
            if (nesil != _nesil)
                return;
            // With no rows on screen the failure becomes ErrorMessage; otherwise the old list
            // stays and only the stale warning appears.
            if (Talepler.Count == 0)
                ErrorMessage = "Talepler alınamadı: " + HataBildir.Mesaj(ex, nameof(YukleEtAsync));
            else
                YenilemeHatasi = "Liste yenilenemedi: " + HataBildir.Mesaj(ex, nameof(YukleEtAsync));
        }
        finally
        {
            // This also runs for superseded or cancelled loads, so a spinner load overtaken by a
            // newer one still clears IsLoading.
            if (spinner)
                IsLoading = false;
            OnPropertyChanged(nameof(TaleplerBos));
            OnPropertyChanged(nameof(BayatUyari));
        }
    }
}
