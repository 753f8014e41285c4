/*
 * Drives a vehicle dispatch report screen. It loads a plate list, then loads either a fleet
 * summary or a per-truck report for a day, month or year window chosen by tab, period and
 * navigation commands. Changing the tab, period or plate goes through the generated change hooks,
 * which recompute the period label and forward button and start `RaporuYukleAsync`. Clicking a
 * truck row opens a waybill list, and clicking a waybill opens its line items. Each of the three
 * loads keeps its own `CancellationTokenSource`, so a newer request cancels the older one and a
 * cancelled load never writes results or errors.
 */
#nullable enable

using System.Collections.Concurrent;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Araç-Sevk Raporu sayfasının orkestratörü.</summary>
/// <remarks>
/// Sekme (Filo/Kamyon) ve Dönem (Günlük/Aylık/Yıllık) seçimine göre rapor yüklenir.
/// </remarks>
public sealed partial class AracSevkRaporuViewModel : ObservableObject
{
    /// <summary>
    /// Fixed Turkish culture, so month names in the period label are Turkish whatever the machine
    /// culture is.
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    private readonly IRaporService _service;

    /// <summary>
    /// One token source per independent load (report, waybill list, line items), so closing or
    /// reloading one panel does not cancel the others.
    /// </summary>
    private CancellationTokenSource? _raporCts;
    private CancellationTokenSource? _irsaliyeCts;
    private CancellationTokenSource? _kalemCts;

    /// <summary>
    /// Fields are assigned directly here, so no change hooks run and the period label stays empty
    /// until `InitAsync` calls `TuretilenAlanlariGuncelle`.
    /// </summary>
    public AracSevkRaporuViewModel(IRaporService service)
    {
        _service = service;
        Plakalar  = new();
        RaporSatirlari = new();
        FiloRaporu     = new();
        Irsaliyeler    = new();
        // Varsayılan: içinde bulunulan gün
        _seciliGun   = DateOnly.FromDateTime(DateTime.Today);
        // The month and year selections start at the current month and year, so every period opens
        // on the window that contains today.
        _seciliAyYil = DateTime.Today.Year;
        _seciliAyAy  = DateTime.Today.Month;
        _seciliYil   = DateTime.Today.Year;
        // Label and KPI texts start empty rather than null, so the `...KarGoster` flags start
        // false and the KPIs stay hidden until a report produces a profit figure.
        _seciliDonemEtiket = string.Empty;
        _kamyonKarText     = string.Empty;
        _kamyonKarPozitif  = true;
        _filoKarText       = string.Empty;
        _filoKarPozitif    = true;
        _irsaliyeKarText   = string.Empty;
        _irsaliyeKarPozitif = true;
        // GF-9.8: Seçili irsaliyenin kalemleri (sheet).
        Kalemler = new();
    }

    // ── Koleksiyonlar ─────────────────────────────────────────────────────────
    public BulkObservableCollection<PlakaItem>      Plakalar      { get; }
    /// <summary>
    /// The truck and fleet tabs fill separate collections, so switching tabs leaves the other tab's
    /// last result in place until it is reloaded.
    /// </summary>
    public BulkObservableCollection<AracRaporSatir> RaporSatirlari { get; }
    public BulkObservableCollection<FiloOzet>       FiloRaporu     { get; }
    public BulkObservableCollection<AracIrsaliye>   Irsaliyeler    { get; }  // drill-down listesi

    // ── Seçim ─────────────────────────────────────────────────────────────────
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsFiloSekmesi), nameof(IsKamyonSekmesi),
                              nameof(FiloKarGoster), nameof(KamyonKarGoster))]
    private AracRaporSekme _secimSekme;

    /// <summary>
    /// Only the label is notified from here; the period label, forward flag and reload come from
    /// `OnSecimDonemChanged`.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SecimDonemLabel))]
    private AracRaporDonemi _secimDonem;

    /// <summary>
    /// Setting this while on the truck tab reloads the report through `OnSeciliPlakaChanged`.
    /// </summary>
    [ObservableProperty] private PlakaItem? _seciliPlaka;

    // ── Yükleme / hata ────────────────────────────────────────────────────────
    [ObservableProperty] private bool    _isLoading;
    [ObservableProperty] private string? _errorMessage;

    // ── İrsaliye drill-down (kamyon tablosundaki ◀ butonundan tetiklenir) ────
    [ObservableProperty] private bool    _irsaliyelerYukleniyor;
    [ObservableProperty] private string? _irsaliyelerHata;

    // ── GF-9.8: Kalem-bazlı drill (irsaliyeye tıklayınca orta pane sheet) ─────
    /// <summary>Sheet başlığı: "Plaka · Seri-Sıra" — null iken sheet açılmaz.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KalemlerSheetAcik))]
    private string? _kalemBaslik;

    /// <summary>Seçili irsaliyenin kalemleri.</summary>
    public BulkObservableCollection<FaturaSatir> Kalemler { get; }

    [ObservableProperty] private bool _kalemlerYukleniyor;
    [ObservableProperty] private string? _kalemlerHata;

    /// <summary>Seçili irsaliyenin kalem sonucu ve toplamları.</summary>
    [ObservableProperty] private FaturaSatirlar? _kalemToplam;

    /// <summary>Kalemler sheet'i açık mı? Toplam satırı yalnız yükleme bittiğinde çizilsin.</summary>
    public bool KalemlerSheetAcik => KalemBaslik is not null;
    /// <summary>
    /// Depends on two properties, so it is re-raised by both `OnKalemlerYukleniyorChanged` and
    /// `OnKalemToplamChanged` at the end of the file.
    /// </summary>
    public bool KalemToplamGoster => KalemToplam is not null && !KalemlerYukleniyor;

    // ── Filo / kamyon KPI ─────────────────────────────────────────────────────
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KamyonKarGoster))]
    private string? _kamyonKarText;
    /// <summary>
    /// The sign flags start true, and `KarOzeti` also returns true for an empty result, so a
    /// missing profit never shows as a loss.
    /// </summary>
    [ObservableProperty] private bool _kamyonKarPozitif;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FiloKarGoster))]
    private string? _filoKarText;
    [ObservableProperty] private bool _filoKarPozitif;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IrsaliyeKarGoster))]
    private string? _irsaliyeKarText;
    [ObservableProperty] private bool _irsaliyeKarPozitif;

    /// <summary>
    /// These also depend on the tab, which is why `_secimSekme` lists them in its change
    /// notifications.
    /// </summary>
    public bool FiloKarGoster     => IsFiloSekmesi    && !string.IsNullOrEmpty(FiloKarText);
    public bool KamyonKarGoster   => IsKamyonSekmesi  && !string.IsNullOrEmpty(KamyonKarText);
    public bool IrsaliyeKarGoster => !string.IsNullOrEmpty(IrsaliyeKarText);

    // ── Donem / navigasyon ───────────────────────────────────────────────────

    [ObservableProperty] private DateOnly _seciliGun;
    [ObservableProperty] private int      _seciliAyYil;
    [ObservableProperty] private int      _seciliAyAy;
    [ObservableProperty] private int      _seciliYil;
    [ObservableProperty] private string   _seciliDonemEtiket;
    /// <summary>
    /// Recomputed by `TuretilenAlanlariGuncelle`, and checked by `SonrakineGit` so that navigation
    /// never moves past the period containing today.
    /// </summary>
    [ObservableProperty] private bool     _sonrakiyeGidilebilir;

    /// <summary>Seçili drill-down bağlamı (başlık/filtre). Null iken panel gizli.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IrsaliyelerSheetAcik))]
    private AracIrsaliyeBaglam? _irsaliyeBaglam;

    public bool IsFiloSekmesi     => SecimSekme == AracRaporSekme.Filo;
    public bool IsKamyonSekmesi   => SecimSekme == AracRaporSekme.Kamyon;
    public bool IrsaliyelerSheetAcik => IrsaliyeBaglam is not null;
    public string SecimDonemLabel => AracRaporDonemiHelpers.Label(SecimDonem);

    // ── Komutlar ──────────────────────────────────────────────────────────────

    [RelayCommand]
    private async Task InitAsync(CancellationToken ct = default)
    {
        // Computes the label and forward flag that the constructor skipped.
        TuretilenAlanlariGuncelle();
        // Plates are fetched only on the first init; a repeated init keeps the existing list and
        // selection.
        if (Plakalar.Count == 0)
        {
            await PlakalariYukleAsync(ct).ConfigureAwait(false);
        }
    }

    [RelayCommand]
    private async Task PlakalariYukleAsync(CancellationToken ct = default)
    {
        try
        {
            // Resumes on the captured context, so the observable collection below is updated on
            // the thread that started the call.
            var liste = await _service.GetAracSevkPlakalariAsync(ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            Plakalar.ReplaceAll(liste);
            // Keeps an existing selection. When the first plate is picked on the truck tab, the
            // plate hook starts a load, and the call below then cancels that load and starts its
            // own.
            if (SeciliPlaka is null) SeciliPlaka = Plakalar.FirstOrDefault();

            // Not awaited; errors from the report load end up in `ErrorMessage` inside
            // `RaporuYukleAsync`, not here.
            _ = RaporuYukleAsync();  // fire-and-forget — Init sırasını bloklama
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            // A cancelled token is caught by the filter above and leaves no message; any other
            // failure is shown here.
            ErrorMessage = $"Plakalar yüklenemedi: {HataBildir.Mesaj(ex)}";
        }
    }

    [RelayCommand]
    private void SekmeSec(string? sekmeStr)
    {
        // Any value other than "Kamyon", including null, selects the fleet tab.
        var yeni = sekmeStr == "Kamyon" ? AracRaporSekme.Kamyon : AracRaporSekme.Filo;
        if (SecimSekme != yeni) SecimSekme = yeni;
    }

    [RelayCommand]
    private void DonemSec(string? donemStr)
    {
        // Unknown or null strings fall back to the daily period.
        var yeni = donemStr switch
        {
            "BuAy"  => AracRaporDonemi.BuAy,
            "BuYil" => AracRaporDonemi.BuYil,
            _       => AracRaporDonemi.Gunluk
        };
        if (SecimDonem != yeni) SecimDonem = yeni;
    }

    [RelayCommand]
    private void OncekineGit()
    {
        switch (SecimDonem)
        {
            case AracRaporDonemi.Gunluk:
                // Assigning a selected property runs its change hook, which refreshes the label
                // and forward flag before the reload below.
                SeciliGun = SeciliGun.AddDays(-1); break;
            case AracRaporDonemi.BuAy:
            {
                // Works through the first day of the month, so going back from month 1 gives month
                // 12 of the previous year. Year is assigned before month, and each assignment
                // refreshes the label, so the last refresh sees both values.
                var prev = new DateTime(SeciliAyYil, SeciliAyAy, 1).AddMonths(-1);
                SeciliAyYil = prev.Year; SeciliAyAy = prev.Month;
                break;
            }
            case AracRaporDonemi.BuYil:
                SeciliYil--; break;
        }
        _ = RaporuYukleAsync();
    }

    [RelayCommand]
    private void SonrakineGit()
    {
        // Guards against a command invocation that arrives while the button state says the period
        // is current or in the future.
        if (!SonrakiyeGidilebilir) return;
        switch (SecimDonem)
        {
            case AracRaporDonemi.Gunluk:
                SeciliGun = SeciliGun.AddDays(1); break;
            case AracRaporDonemi.BuAy:
            {
                var next = new DateTime(SeciliAyYil, SeciliAyAy, 1).AddMonths(1);
                SeciliAyYil = next.Year; SeciliAyAy = next.Month;
                break;
            }
            case AracRaporDonemi.BuYil:
                SeciliYil++; break;
        }
        _ = RaporuYukleAsync();
    }

    /// <summary>Kamyon satırındaki ◀ butonu: o plaka+dönem için irsaliye listesini açar.</summary>
    public async Task IrsaliyeleriGosterAsync(string plaka, DateOnly baslangic, DateOnly bitis, string baslik)
    {
        // The context is set before loading, so the panel opens at once with an empty list and a
        // loading flag.
        IrsaliyeBaglam = new AracIrsaliyeBaglam(plaka, baslangic, bitis, baslik);
        Irsaliyeler.Clear();
        IrsaliyelerHata = null;
        IrsaliyelerYukleniyor = true;

        // Eskiyi iptal et + yeni CTS
        _irsaliyeCts?.Cancel();
        // Cancelling the previous source makes any earlier waybill request still in flight drop
        // its result in its own cancellation filter.
        _irsaliyeCts = new CancellationTokenSource();
        var ct = _irsaliyeCts.Token;

        try
        {
            var liste = await _service
                .GetAracSevkIrsaliyelerAsync(plaka, baslangic, bitis, ct)
                .ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            Irsaliyeler.ReplaceAll(liste);

            (string t, bool p) = KarOzeti(liste.Select(s => (s.Kar, s.NetTutar)));
            // The waybill KPI is computed from the loaded rows, the same way as the truck and
            // fleet totals.
            IrsaliyeKarText     = t;
            IrsaliyeKarPozitif  = p;
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            IrsaliyelerHata = HataBildir.Mesaj(ex);
        }
        finally
        {
            // Runs on success, failure and cancellation alike.
            IrsaliyelerYukleniyor = false;
        }
    }

    [RelayCommand]
    private void IrsaliyeleriKapat()
    {
        // Cancels any pending request so that a late result cannot refill the list after closing.
        _irsaliyeCts?.Cancel();
        IrsaliyeBaglam = null;
        Irsaliyeler.Clear();
        IrsaliyelerHata = null;
        IrsaliyelerYukleniyor = false;
        KalemleriKapat();  // Bayat kalemleri sıfırla; rail tekrar açıldığında önceki plakanın kalemleri gösterilmesin
    }

    /// <summary>GF-9.8: İrsaliye satırına tıklanınca seçili irsaliyenin kalem sheet'ini açar.</summary>
    public async Task KalemleriGosterAsync(string plaka, AracIrsaliye irsaliye)
    {
        // A non-null title is what opens the line-item sheet (`KalemlerSheetAcik`).
        KalemBaslik = $"{plaka} · {irsaliye.SeriSira}";
        Kalemler.Clear();
        KalemToplam = null;
        KalemlerHata = null;
        KalemlerYukleniyor = true;

        _kalemCts?.Cancel();
        _kalemCts = new CancellationTokenSource();
        var ct = _kalemCts.Token;

        try
        {
            // A null series is sent as an empty string; the sequence number is passed as it is.
            var result = await _service
                .GetAracSevkIrsaliyeKalemleriAsync(plaka, irsaliye.Seri ?? string.Empty, irsaliye.Sira, ct)
                .ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            // Rows go into the list and the whole result is kept for its totals; setting
            // `KalemToplam` after the rows lets the totals row appear only once the loading flag
            // clears.
            Kalemler.ReplaceAll(result.Satirlar);
            KalemToplam = result;
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            KalemlerHata = HataBildir.Mesaj(ex);
        }
        finally
        {
            KalemlerYukleniyor = false;
        }
    }

    [RelayCommand]
    private void KalemleriKapat()
    {
        // Same cancel-then-reset order as `IrsaliyeleriKapat`, so closing never leaves a stale
        // request able to fill the sheet.
        _kalemCts?.Cancel();
        KalemBaslik = null;
        Kalemler.Clear();
        KalemToplam = null;
        KalemlerHata = null;
        KalemlerYukleniyor = false;
    }

    /// <summary>
    /// Re-raise the derived visibility whenever either of its inputs changes.
    /// </summary>
    partial void OnKalemlerYukleniyorChanged(bool value) => OnPropertyChanged(nameof(KalemToplamGoster));
    partial void OnKalemToplamChanged(FaturaSatirlar? value) => OnPropertyChanged(nameof(KalemToplamGoster));

    // ── Rapor Yükleme ─────────────────────────────────────────────────────────

    private async Task RaporuYukleAsync()
    {
        // The window and granularity are read before any await, so a load uses the selection as it
        // stood when the load started.
        var (tarBaslangic, tarBitis) = DonemTarihAraligi();
        var gran = AracRaporDonemiHelpers.Granularite(SecimDonem);

        // Eskiyi iptal et + yeni CTS — son tıklama her zaman kazanır
        _raporCts?.Cancel();
        // The newest call always owns `_raporCts`; older calls see their token cancelled and skip
        // the rest.
        _raporCts = new CancellationTokenSource();
        var ct = _raporCts.Token;

        IsLoading    = true;
        ErrorMessage = null;
        try
        {
            if (SecimSekme == AracRaporSekme.Kamyon)
            {
                // On the truck tab with no plate, the rows are cleared and the method returns
                // without a request; the `finally` still clears `IsLoading`, while the earlier KPI
                // text is kept.
                if (SeciliPlaka is null)
                {
                    RaporSatirlari.Clear();
                    return;
                }
                // Truck reports take a plate and a granularity; fleet reports take only the date
                // window.
                var result = await _service
                    .GetAracSevkRaporuAsync(SeciliPlaka.Plaka, tarBaslangic, tarBitis, gran, ct)
                    .ConfigureAwait(true);
                ct.ThrowIfCancellationRequested();
                RaporSatirlari.ReplaceAll(result);

                (string k, bool p) = KarOzeti(
                    result.Select(s => (s.Kar, s.NetTutar)));
                KamyonKarText    = k;
                KamyonKarPozitif = p;
            }
            else
            {
                var result = await _service
                    .GetAracSevkFiloRaporuAsync(tarBaslangic, tarBitis, ct)
                    .ConfigureAwait(true);
                ct.ThrowIfCancellationRequested();
                FiloRaporu.ReplaceAll(result);

                (string f, bool fp) = KarOzeti(
                    result.Select(s => (s.Kar, s.NetTutar)));
                FiloKarText    = f;
                FiloKarPozitif = fp;
            }
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            // Failures keep the earlier rows and KPI and add a prefixed message; cancellations
            // show nothing.
            ErrorMessage = $"Rapor alınamadı: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            // Cleared by every call that finishes, including a cancelled one.
            IsLoading = false;
        }
    }

    /// <summary>Seçili dönem penceresi. Gunluk = 1 gün; BuAy = ayın ilk günü..son günü (içindeki ay ise bugün);
    /// BuYil = yılın ilk günü..son günü (içindeki yıl ise bugün).</summary>
    public (DateOnly Baslangic, DateOnly Bitis) DonemTarihAraligi()
    {
        // Today is read on each call, so the end of the current month or year moves forward as the
        // date changes.
        var bugun = DateOnly.FromDateTime(DateTime.Today);
        // For a past month the end is the real last day, for example the 29th for February of a
        // leap year; for the current month or year the end is cut to today.
        return SecimDonem switch
        {
            AracRaporDonemi.Gunluk =>
                (SeciliGun, SeciliGun),

            AracRaporDonemi.BuAy =>
                (new DateOnly(SeciliAyYil, SeciliAyAy, 1),
                 bugun.Year == SeciliAyYil && bugun.Month == SeciliAyAy
                     ? bugun
                     : new DateOnly(SeciliAyYil, SeciliAyAy, DateTime.DaysInMonth(SeciliAyYil, SeciliAyAy))),

            AracRaporDonemi.BuYil =>
                (new DateOnly(SeciliYil, 1, 1),
                 bugun.Year == SeciliYil ? bugun : new DateOnly(SeciliYil, 12, 31)),

            _ => (bugun, bugun),
        };
    }

    /// <summary>(toplamKar, karPozitif): tüm satırların Kar alanı toplamı → KPI metni.</summary>
    private static (string Text, bool Pozitif) KarOzeti(
        IEnumerable<(decimal? Kar, decimal NetTutar)> satirlar)
    {
        // Profit and net are summed separately because rows may lack a profit value but always
        // carry a net amount.
        decimal karToplam = 0m;
        decimal netToplam = 0m;
        bool hasKar = false;
        foreach (var (kar, net) in satirlar)
        {
            // Only rows with a profit count toward the total. With profits 100 and null and net
            // amounts 400 and 600, the profit total is 100, the net total is 1000 and the margin
            // is 100/1000×100 = 10.
            if (kar is decimal k) { karToplam += k; hasKar = true; }
            netToplam += net;
        }
        // No row had a profit, so the KPI text is empty, which hides it.
        if (!hasKar) return (string.Empty, true);
        // A zero net total leaves the margin null instead of dividing by zero.
        decimal? oran = netToplam == 0m ? null : karToplam / netToplam * 100m;
        // A total of exactly zero counts as positive.
        return (AracKarBicim.Etiket(karToplam, oran), karToplam >= 0m);
    }

    /// <summary>Seçili dönemi TR formatıyla derle (günlük: "15 Mayıs 2026" / aylık: "Haziran 2026" / yıllık: "2026")
    /// + ileri butonu yalnız bugünden önceki dönemlerde etkin.</summary>
    private void TuretilenAlanlariGuncelle()
    {
        // All three cases compare against today, so a period is "current" by the local machine
        // date.
        var bugun = DateOnly.FromDateTime(DateTime.Today);

        switch (SecimDonem)
        {
            case AracRaporDonemi.Gunluk:
                // For example, day 15 of month 5 renders with the "d MMMM yyyy" pattern as the
                // day, the Turkish month name and the year.
                SeciliDonemEtiket    = SeciliGun.ToDateTime(TimeOnly.MinValue).ToString("d MMMM yyyy", TrCulture);
                SonrakiyeGidilebilir = SeciliGun < bugun;
                break;

            case AracRaporDonemi.BuAy:
            {
                // Forward is allowed only when the selected month starts before the current
                // month's first day, so the current month and any later month disable it.
                var ayIlk        = new DateOnly(SeciliAyYil, SeciliAyAy, 1);
                SeciliDonemEtiket    = ayIlk.ToDateTime(TimeOnly.MinValue).ToString("MMMM yyyy", TrCulture);
                bool bugunde       = bugun.Year == SeciliAyYil && bugun.Month == SeciliAyAy;
                SonrakiyeGidilebilir = !bugunde &&
                    ayIlk < new DateOnly(bugun.Year, bugun.Month, 1);
                break;
            }

            case AracRaporDonemi.BuYil:
                // Formatted with the default culture, unlike the day and month labels, which use
                // `TrCulture`.
                SeciliDonemEtiket    = SeciliYil.ToString();
                SonrakiyeGidilebilir = SeciliYil < bugun.Year;
                break;
        }
    }

    // ── Dönem Değişim Kancaları ───────────────────────────────────────────────

    partial void OnSecimSekmeChanged(AracRaporSekme value)
    {
        // Switching tabs always reloads, even though the other tab's collection still holds its
        // earlier result.
        _ = RaporuYukleAsync();
    }

    partial void OnSecimDonemChanged(AracRaporDonemi value)
    {
        // The label is refreshed first, because the period change itself does not touch the day,
        // month or year values whose hooks would do it.
        TuretilenAlanlariGuncelle();
        _ = RaporuYukleAsync();
    }

    /// <summary>
    /// On the fleet tab a plate change is ignored, since the fleet report has no plate filter.
    /// </summary>
    partial void OnSeciliPlakaChanged(PlakaItem? value)
    {
        // Kamyon sekmesindeyken plaka değişirse yeniden yükle
        if (SecimSekme == AracRaporSekme.Kamyon)
            _ = RaporuYukleAsync();
    }

    /// <summary>
    /// These hooks only refresh the label and forward flag; the navigation commands start the
    /// reload themselves.
    /// </summary>
    partial void OnSeciliGunChanged(DateOnly value) => TuretilenAlanlariGuncelle();
    partial void OnSeciliAyYilChanged(int value)    => TuretilenAlanlariGuncelle();
    partial void OnSeciliAyAyChanged(int value)     => TuretilenAlanlariGuncelle();
    partial void OnSeciliYilChanged(int value)      => TuretilenAlanlariGuncelle();
}
