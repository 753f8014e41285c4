/*
 * Drives a per-month prim screen. The selected month lives in the shared IPrimDonemState, so it is
 * kept when this view model is rebuilt. Each load fetches the month's PrimPlasiyerOzet rows from
 * IGelistiriciService, replaces Plasiyerler and fills the formatted total texts. Changing the
 * month clears the shown data and, for step navigation, reloads at once. Each load cancels the one
 * before it, and only the newest load may set errors or clear IsLoading. Properties computed from
 * the collection do not notify on their own, so they are raised by hand after each change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Prim hesaplama ekranı.
/// </summary>
public sealed partial class PrimHesaplamaViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;
    private readonly IPrimDonemState _donem;

    public PrimHesaplamaViewModel(IGelistiriciService service, IPrimDonemState donem)
    {
        _service = service;
        _donem = donem;
    }

    public BulkObservableCollection<PrimPlasiyerOzet> Plasiyerler { get; } = new();

    /// <summary>Prim ayı — paylaşılan dönem durumunda tutulur.</summary>
    public DateOnly Ay { get => _donem.Ay ?? PrimDonem.BuAy; private set => _donem.Ay = value; }
    /// <summary>
    /// The forward step is allowed only while Ay is before PrimDonem.BuAy, so SonrakiAy can never
    /// move past it.
    /// </summary>
    public bool SonrakiyeGidilebilir => Ay < PrimDonem.BuAy;

    [ObservableProperty] private string _donemBaslik = "";
    [ObservableProperty] private string _toplamPrimText = "—";
    [ObservableProperty] private string _toplamMatrahText = "—";
    [ObservableProperty] private string _plasiyerSayisiText = "—";
    [ObservableProperty] private string _toplamTahsilatText = "—";
    [ObservableProperty] private string _toplamTahsilatPrimiText = "—";
    [ObservableProperty] private string _primKaynakText = "";

    private CancellationTokenSource? _cts;

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;

    /// <summary>Önceki veri üzerinde bayat modda gösterilen yenileme hatası.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    private string? _yenilemeHatasi;

    /// <summary>
    /// True only when a refresh failed while earlier rows are still on screen.
    /// </summary>
    public bool BayatUyari => YenilemeHatasi is { Length: > 0 } && Plasiyerler.Count > 0;
    /// <summary>
    /// This is computed and not observable, so every place that changes its inputs raises it by
    /// hand.
    /// </summary>
    public bool PlasiyerlerBos => Plasiyerler.Count == 0 && !IsLoading && ErrorMessage == null;

    public bool GrupVar => Plasiyerler.Any(p => p.GrupUyesi);
    public bool YeniSistemVar => Plasiyerler.Any(p => p.YeniSistemVar);
    public bool EskiSistemVar => Plasiyerler.Any(p => p.EskiSistemVar);

    public void OncekiAy() => Kaydir(-1);
    public void SonrakiAy()
    {
        if (!SonrakiyeGidilebilir) return;
        Kaydir(1);
    }

    /// <summary>
    /// If Ay is already this month, the current data is kept. Otherwise the screen is cleared but
    /// not reloaded, unlike Kaydir, so the caller must call Yukle.
    /// </summary>
    public void DonemiBuAyaAl()
    {
        if (Ay == PrimDonem.BuAy) return;
        Ay = PrimDonem.BuAy;
        Temizle();
    }

    private void Kaydir(int yon)
    {
        Ay = Ay.AddMonths(yon);
        Temizle();
        Yukle();
    }

    private void Temizle()
    {
        Plasiyerler.Clear();
        ToplamPrimText = "—";
        ToplamMatrahText = "—";
        PlasiyerSayisiText = "—";
        ToplamTahsilatText = "—";
        ToplamTahsilatPrimiText = "—";
        PrimKaynakText = "";
        YenilemeHatasi = null;   // eski ayın hatası yeni ayda bayat gösterilmez
        DonemBaslik = PrimDonem.Baslik(Ay);
        OnPropertyChanged(nameof(PlasiyerlerBos));
        OnPropertyChanged(nameof(BayatUyari));   // YenilemeHatasi null ise birleşik alan false; NPC kaçar
        OnPropertyChanged(nameof(SonrakiyeGidilebilir));   // seçili ay geri düşünce ileri-ok buna bağlı
        OnPropertyChanged(nameof(GrupVar));
        OnPropertyChanged(nameof(YeniSistemVar));
        OnPropertyChanged(nameof(EskiSistemVar));
    }

    [RelayCommand]
    private void Yenile() => Yukle();

    /// <summary>
    /// Runs without awaiting. Failures are caught inside YukleAsync.
    /// </summary>
    public void Yukle() => _ = YukleAsync();

    private async Task YukleAsync()
    {
        // Cancels any load still running. The local cts is compared with _cts later to tell
        // whether this call is still the newest.
        _cts?.Cancel();
        var cts = _cts = new CancellationTokenSource();
        var ct = cts.Token;
        // Captures the month so that a change during the await does not mix months in one request.
        var ay = Ay;
        var tasti = PrimDonem.SonGun(ay);

        DonemBaslik = PrimDonem.Baslik(ay);
        IsLoading = true;
        ErrorMessage = null;
        YenilemeHatasi = null;
        OnPropertyChanged(nameof(PlasiyerlerBos));
        OnPropertyChanged(nameof(BayatUyari));

        try
        {
            // Resuming on the captured context keeps the property and collection updates below on
            // the same thread.
            var ozet = await _service.GetPrimOzetAsync(ay, tasti, ct).ConfigureAwait(true);
            // Catches a cancellation that arrives after the service has already returned, so stale
            // rows are not written over the newer load.
            ct.ThrowIfCancellationRequested();

            Plasiyerler.ReplaceAll(ozet);

            ToplamPrimText = PrimFormat.Para(ozet.Sum(p => p.ToplamPrim));
            ToplamMatrahText = PrimFormat.Para(ozet.Sum(p => p.NetMatrah));
            PlasiyerSayisiText = ozet.Count.ToString(PrimDonem.Tr);
            var tahsilat = ozet.Sum(p => p.TahsilatToplam);
            var tahsilatPrimi = ozet.Sum(p => p.TahsilatPrimi);
            ToplamTahsilatText = PrimFormat.Para(tahsilat);
            ToplamTahsilatPrimiText = PrimFormat.Para(tahsilatPrimi);
            // The breakdown is shown only when a tahsilat primi exists. For example, a sum of 0
            // leaves the text empty.
            PrimKaynakText = tahsilatPrimi == 0 ? ""
                : $"Ürün {PrimFormat.Para(ozet.Sum(p => p.UrunPrimi))} + Tahsilat {PrimFormat.Para(tahsilatPrimi)}";

            OnPropertyChanged(nameof(GrupVar));
            OnPropertyChanged(nameof(YeniSistemVar));
            OnPropertyChanged(nameof(EskiSistemVar));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // yeni bir istek başladı; onu bekle
        }
        catch (Exception ex) when (ReferenceEquals(_cts, cts))
        {
            // With no rows to show, the failure becomes the main error. With rows, they stay on
            // screen and a stale warning is shown instead.
            if (Plasiyerler.Count == 0)
                ErrorMessage = $"Prim verisi alınamadı: {HataBildir.Mesaj(ex)}";
            else
                YenilemeHatasi = $"Liste yenilenemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            // Only the newest load turns off IsLoading, so an older load that finishes late cannot
            // hide a newer load's progress.
            if (ReferenceEquals(_cts, cts))
            {
                IsLoading = false;
                OnPropertyChanged(nameof(PlasiyerlerBos));
                OnPropertyChanged(nameof(BayatUyari));
            }
        }
    }
}
