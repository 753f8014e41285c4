/*
 * Loads one year's VAT tracking data from the service and exposes it to a view as a month table,
 * newest first, plus summary cards for the filing period, the current month and unpaid accruals.
 * Year changes, the refresh command and external calls all go through Yukle, which starts an async
 * load that cancels any earlier one. Each load owns the UI only while its token source is still
 * the one in _cts, so a slow, superseded load never overwrites newer results or clears the busy
 * flag. Computed flags are not tied to change notification, so each place that affects them raises
 * their change events by hand.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// "KDV Takibi" sekmesi.
/// Aylık tablonun üstüne özet kartları koyar:
/// bu ay beyannameye ne çıkacak, bu ayın başlangıcından beri durum, muhasebede hâlâ
/// ödenmemiş tahakkuk. Özet burada hesaplanmaz; Api'nin Ozet'i hazır getirilir ve
/// "son ödeme gününe kaç gün" de Api'nin verdiği değerdir.
/// </summary>
public sealed partial class KdvTakipViewModel : ObservableObject
{
    /// <summary>
    /// Below this amount a previous carryover counts as zero and is left out of the formula text,
    /// e.g. 0.004 is hidden and 0.01 is shown.
    /// </summary>
    private const decimal KurusEsigi = 0.005m;

    private readonly IGelistiriciService _service;
    /// <summary>
    /// Token source of the newest load; identity comparison against it decides whether a finishing
    /// load may still touch state.
    /// </summary>
    private CancellationTokenSource? _cts;

    public KdvTakipViewModel(IGelistiriciService service)
    {
        _service = service;
        Aylar = new BulkObservableCollection<KdvTakipAy>();
        // Starts at the current year, which is also the upper bound SonrakiYilGidilebilir
        // enforces.
        _yil = DateTime.Today.Year;
        _beyanBaslik = "";
        _beyanEtiket = "";
        _beyanTutarText = "—";
        _beyanFormulText = "";
        _beyanSonGunText = "";
        _beyanFisText = "";
        _cariBaslik = "";
        _cariEtiket = "";
        _cariTutarText = "—";
        _cariFormulText = "";
        _odenmemisText = "";
    }

    public BulkObservableCollection<KdvTakipAy> Aylar { get; }

    [ObservableProperty]
    private int _yil;

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private string? _errorMessage;

    /// <summary>Toolbar'daki yenilemenin uyarısı; tablo doluyken gösterilir.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    private string? _yenilemeHatasi;

    [ObservableProperty]
    private bool _beyanVar;

    /// <summary>True ise "ödenecek" (kırmızı), false ise "devreden" (mavi).</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BeyanIyi))]
    private bool _beyanOdenecek;

    [ObservableProperty]
    private string _beyanBaslik;

    [ObservableProperty]
    private string _beyanEtiket;

    [ObservableProperty]
    private string _beyanTutarText;

    [ObservableProperty]
    private string _beyanFormulText;

    [ObservableProperty]
    private string _beyanSonGunText;

    [ObservableProperty]
    private string _beyanFisText;

    [ObservableProperty]
    private bool _cariVar;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CariIyi))]
    private bool _cariOdenecek;

    [ObservableProperty]
    private string _cariBaslik;

    [ObservableProperty]
    private string _cariEtiket;

    [ObservableProperty]
    private string _cariTutarText;

    [ObservableProperty]
    private string _cariFormulText;

    [ObservableProperty]
    private bool _odenmemisVar;

    [ObservableProperty]
    private string _odenmemisText;

    public bool BeyanIyi => !BeyanOdenecek;
    public bool CariIyi => !CariOdenecek;

    public bool OzetVar => BeyanVar || CariVar;

    /// <summary>
    /// True only while rows from an earlier successful load are still shown after a failed refresh.
    /// </summary>
    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Aylar.Count > 0;

    /// <summary>
    /// Separates a truly empty result from the empty table seen during loading or after an error.
    /// </summary>
    public bool AylarBos => Aylar.Count == 0 && !IsLoading && ErrorMessage is null;

    public bool SonrakiYilGidilebilir => Yil < DateTime.Today.Year;

    public void OncekiYil() => YilKaydir(-1);
    public void SonrakiYil() => YilKaydir(1);

    /// <summary>
    /// Moving forward stops at the current year, while moving back has no lower bound here.
    /// Clearing first means a failure for the new year shows ErrorMessage rather than a stale-data
    /// warning over the previous year's rows.
    /// </summary>
    private void YilKaydir(int yon)
    {
        if (yon > 0 && !SonrakiYilGidilebilir) return;
        Yil += yon;
        Temizle();
        Yukle();
    }

    /// <summary>
    /// Aylar.Clear and the flag setters do not notify the derived properties, so they are raised
    /// explicitly.
    /// </summary>
    private void Temizle()
    {
        Aylar.Clear();
        BeyanVar = false;
        CariVar = false;
        OdenmemisVar = false;
        YenilemeHatasi = null;
        ErrorMessage = null;
        OnPropertyChanged(nameof(OzetVar));
        OnPropertyChanged(nameof(BayatUyari));
        OnPropertyChanged(nameof(AylarBos));
        OnPropertyChanged(nameof(SonrakiYilGidilebilir));
    }

    [RelayCommand]
    private void Yenile() => Yukle();

    /// <summary>
    /// The task is discarded on purpose because YukleAsync catches its own failures.
    /// </summary>
    public void Yukle() => _ = YukleAsync();

    private async Task YukleAsync()
    {
        _cts?.Cancel();
        // The local copy is kept so the catch and finally blocks can tell whether a newer load has
        // replaced this one.
        var cts = _cts = new CancellationTokenSource();
        var ct = cts.Token;

        IsLoading = true;
        ErrorMessage = null;
        YenilemeHatasi = null;
        OnPropertyChanged(nameof(AylarBos));
        OnPropertyChanged(nameof(BayatUyari));

        try
        {
            var kdv = await _service.GetKdvTakipAsync(Yil, ct).ConfigureAwait(true);
            // A cancellation that arrives after the service has returned still drops the result.
            ct.ThrowIfCancellationRequested();
            Aylar.ReplaceAll(kdv.Aylar.OrderByDescending(a => a.Ay));
            OzetiYaz(kdv);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex) when (_cts == cts)
        {
            // This runs only for a load that was neither cancelled nor superseded. With no rows,
            // the failure replaces the table; otherwise the old rows stay and a warning appears.
            if (Aylar.Count == 0) ErrorMessage = "KDV bilgisi alınamadı: " + HataBildir.Mesaj(ex);
            else YenilemeHatasi = "Tablo yenilenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // A superseded load leaves IsLoading alone because its successor is still running.
            if (_cts == cts)
            {
                IsLoading = false;
                OnPropertyChanged(nameof(AylarBos));
                OnPropertyChanged(nameof(BayatUyari));
                OnPropertyChanged(nameof(SonrakiYilGidilebilir));
            }
        }
    }

    /// <summary>
    /// If Ozet is null, both cards are hidden.
    /// </summary>
    private void OzetiYaz(KdvTakip kdv)
    {
        var ozet = kdv.Ozet;
        var beyan = ozet?.BeyanDonemi;
        if (beyan is not null)
        {
            BeyanVar = true;
            BeyanOdenecek = beyan.OdenecekVar;
            BeyanBaslik = $"{beyan.DonemText} dönemi KDV — bu ay ödenir";
            BeyanEtiket = beyan.OdenecekVar ? "Ödenecek KDV" : "Ödeme çıkmıyor";
            // When nothing is payable, the amount shows as zero and the formula text adds the
            // amount carried to the next month.
            BeyanTutarText = beyan.OdenecekVar ? TrBicim.Para(beyan.Odenecek) : "₺0,00";
            BeyanFormulText = Formul(beyan) +
                (beyan.OdenecekVar ? "" : $"  →  sonraki aya devreden {TrBicim.Para(beyan.Devreden)}");
            // The null-forgiving operator holds because a non-null beyan implies a non-null ozet.
            BeyanSonGunText = SonGun(beyan.SonOdemeTarihi, ozet!.KalanGun);
            BeyanFisText = beyan.TahakkukVar
                ? $"Muhasebe tahakkuk fişi atılmış — {beyan.TahakkukText}"
                : "Muhasebe tahakkuk fişi henüz atılmadı: rakam hesaplanandır, " +
                  "alış faturaları işlendikçe değişebilir.";
        }
        else BeyanVar = false;

        var cari = ozet?.CariAy;
        if (cari is not null)
        {
            CariVar = true;
            CariOdenecek = cari.OdenecekVar;
            CariBaslik = $"{cari.DonemText} — şimdiye kadar";
            CariEtiket = cari.OdenecekVar ? "Ödenecek görünüyor" : "Devreden görünüyor";
            // The amount shown is the payable amount or the carryover, whichever matches
            // OdenecekVar.
            CariTutarText = TrBicim.Para(cari.OdenecekVar ? cari.Odenecek : cari.Devreden);
            CariFormulText = Formul(cari) +
                "\nAy bitmedi; alış faturaları işlendikçe sonuç değişir.";
        }
        else CariVar = false;

        // Unpaid accruals of 1 lira or less are treated as none, e.g. 0.80 stays hidden while 1.50
        // is shown.
        OdenmemisVar = kdv.OdenmemisTahakkuk > 1m;
        OdenmemisText = OdenmemisVar
            ? $"Mikro'da tahakkuk etmiş, henüz ödenmemiş KDV: {TrBicim.Para(kdv.OdenmemisTahakkuk)} (360.03.0010)"
            : "";

        // OzetVar depends on BeyanVar and CariVar but is not listed in their notifications.
        OnPropertyChanged(nameof(OzetVar));
    }

    /// <summary>
    /// For example, Hesaplanan 1000, Indirilecek 600 and OncekiDevreden 0.004 produce only the
    /// first two terms.
    /// </summary>
    private static string Formul(KdvTakipAy a) =>
        $"Hesaplanan {TrBicim.Para(a.Hesaplanan)} − indirilecek {TrBicim.Para(a.Indirilecek)}" +
        (a.OncekiDevreden > KurusEsigi ? $" − önceki devreden {TrBicim.Para(a.OncekiDevreden)}" : "");

    /// <summary>
    /// Positive days count down, zero means today, and negative days are shown as elapsed, e.g. -3
    /// gives "3 gün geçti".
    /// </summary>
    private static string SonGun(DateOnly tarih, int kalanGun)
    {
        if (kalanGun > 0) return $"Son ödeme günü {TrBicim.Tarih(tarih)} · {kalanGun} gün kaldı";
        return kalanGun == 0
            ? $"Son ödeme günü BUGÜN ({TrBicim.Tarih(tarih)})"
            : $"Son ödeme günü {TrBicim.Tarih(tarih)} · {-kalanGun} gün geçti";
    }
}
