/*
 * Two view models for the card-collection screens. KartTahsilatViewModel holds a period (day,
 * month or year) and a date, and asks IGelistiriciService for a summary. It fills Bankalar and the
 * formatted totals from the result. Date navigation and tab changes move the date and reload.
 * Loads share _cts: each new load cancels the previous one, and only the most recent load may
 * clear the loading state. KartTahsilatMakbuzViewModel must get Initialize before its load command
 * does anything; it then fetches receipts for the argument's date range and bank code and shows
 * their summed net.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Kart tahsilatı ana ekranı: günlük / aylık / yıllık sekmeleri + tarih gezinme + banka indirgeme
/// özeti.
/// </summary>
public sealed partial class KartTahsilatViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;

    public KartTahsilatViewModel(IGelistiriciService service)
    {
        _service = service;
        // Tarih is the date being viewed; _bugun below records which day counted as today, for the
        // later comparison in EkranOneGeldi.
        Tarih = DateOnly.FromDateTime(DateTime.Today);
        Bankalar = new BulkObservableCollection<KartTahsilatBanka>();
        _baslik = "Kart Tahsilat";
        _brutToplamText = "—";
        _komisyonToplamText = "—";
        _netToplamText = "—";
        Baslangic = string.Empty;
        Bitis = string.Empty;
        _bugun = DateOnly.FromDateTime(DateTime.Today);
    }

    /// <summary>
    /// Periyot starts at the enum's default value, so PeriyotSec with that same value returns
    /// without loading anything.
    /// </summary>
    public KartPeriyot Periyot { get; private set; }
    public DateOnly Tarih { get; private set; }
    public BulkObservableCollection<KartTahsilatBanka> Bankalar { get; }

    [ObservableProperty] private string _baslik;
    [ObservableProperty] private string? _altBaslik;
    [ObservableProperty] private string _brutToplamText;
    [ObservableProperty] private string _komisyonToplamText;
    [ObservableProperty] private string _netToplamText;
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    private string? _yenilemeHatasi;
    /// <summary>
    /// True only when a refresh failed while rows from an earlier successful load are still shown.
    /// </summary>
    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Bankalar.Count > 0;

    public string Baslangic { get; private set; }
    public string Bitis { get; private set; }
    /// <summary>
    /// Setting IsLoading or ErrorMessage does not notify this property, so YukleAsync raises its
    /// change by hand.
    /// </summary>
    public bool BankalarBos => Bankalar.Count == 0 && !IsLoading && ErrorMessage == null;

    /// <summary>
    /// The latest load's source. A finishing load compares its own source with this one by
    /// reference to tell whether it is still the newest.
    /// </summary>
    private CancellationTokenSource? _cts;
    private DateOnly _bugun;
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Sekme değişimi — tarih bugüne döner.</summary>
    public void PeriyotSec(KartPeriyot p)
    {
        // Picking the tab that is already active keeps the current date and triggers no reload.
        if (Periyot == p) return;
        Periyot = p;
        Tarih = DateOnly.FromDateTime(DateTime.Today);
        Yukle();
    }

    public void Onceki() => Kaydir(-1);
    public void Sonraki() => Kaydir(1);

    /// <summary>
    /// Ekran ön plana geldiğinde bayat koruması: gün değiştiyse ve görüntülenen dönem
    /// önceki "bugün"ün dönemi (o gün / o ay / o yıl) ise, görüntü yeni bugüne taşınır.
    /// Baktığın bir geçmiş dönem (önceki gün, geçen ay vb.) asla sessizce güncellenmez.
    /// </summary>
    public void EkranOneGeldi()
    {
        var bugun = DateOnly.FromDateTime(DateTime.Today);
        if (bugun == _bugun) return;
        // For example, with _bugun on the 30th of a month, Periyot Ay and Tarih on the 5th of that
        // same month, the view counts as the stale same period. Once the month rolls over, Tarih
        // jumps to the new today and reloads. With Tarih in the previous month, nothing moves.
        bool bayatAyniDonem = Periyot switch
        {
            KartPeriyot.Gun => Tarih == _bugun,
            KartPeriyot.Ay => Tarih.Year == _bugun.Year && Tarih.Month == _bugun.Month,
            KartPeriyot.Yil => Tarih.Year == _bugun.Year,
            _ => false,
        };
        // _bugun is updated even when the view stays put, so a second call on the same day returns
        // early.
        _bugun = bugun;
        if (bayatAyniDonem)
        {
            Tarih = bugun;
            Yukle();
        }
    }

    private void Kaydir(int yon)
    {
        // AddMonths clamps the day. Moving forward from January 31 lands on the last day of
        // February, and moving back from there gives January 28, not 31. An unknown period leaves
        // the date unchanged but still reloads.
        Tarih = Periyot switch
        {
            KartPeriyot.Gun => Tarih.AddDays(yon),
            KartPeriyot.Ay => Tarih.AddMonths(yon),
            KartPeriyot.Yil => Tarih.AddYears(yon),
            _ => Tarih,
        };
        Yukle();
    }

    [RelayCommand]
    private void Yenile() => Yukle();

    /// <summary>
    /// Fire-and-forget yükleme — çağrı yeri için (UI/event handler). Hata/iptal
    /// <see cref="YukleAsync"/> içinde yakalanır; bu metot hiçbir şey döndürmez.
    /// </summary>
    public void Yukle() => _ = YukleAsync();

    /// <summary>
    /// Periyoda göre özeti çeker. Yarışan eski/yeni sonuçta sonuncunun kazanması için her çağrı
    /// kendi CancellationTokenSource'unu kurar (eski olanı iptal eder + finally'de yalnızca
    /// "bu hâlâ en son başlatılan yükleme" ise IsLoading'i bırakır).
    /// </summary>
    private async Task YukleAsync()
    {
        // Cancelling the previous load makes its token report cancellation, so its result is
        // dropped by the cancellation filter below.
        _cts?.Cancel();
        var cts = _cts = new CancellationTokenSource();
        var ct = cts.Token;
        IsLoading = true;
        ErrorMessage = null;
        YenilemeHatasi = null;
        OnPropertyChanged(nameof(BankalarBos));
        OnPropertyChanged(nameof(BayatUyari));
        try
        {
            if (Periyot == KartPeriyot.Gun)
            {
                // ConfigureAwait(true) resumes on the captured context, so the property and
                // collection updates after the await run where the load started.
                KartTahsilatGun g = await _service.GetKartTahsilatGunlukAsync(Tarih, ct).ConfigureAwait(true);
                // A response that arrives after a newer load has started is thrown away here
                // rather than overwriting the newer data.
                ct.ThrowIfCancellationRequested();
                Baslik = $"{TrGun(g.IslemTarihi)} geçilen";
                AltBaslik = $"→ {TrGun(g.YatisTarihi)} bankaya yatacak";
                // The daily view passes IslemTarihi as both start and end, so Baslangic and Bitis
                // describe a single day.
                Uygula(g.Bankalar, g.BrutToplam, g.KomisyonToplam, g.NetToplam,
                    g.IslemTarihi, g.IslemTarihi);
            }
            else
            {
                // The service receives the literal strings "ay" or "yil"; any period other than Ay
                // goes down the yearly path.
                var tip = Periyot == KartPeriyot.Ay ? "ay" : "yil";
                KartTahsilatOzet g = await _service.GetKartTahsilatOzetAsync(tip, Tarih, ct)
                    .ConfigureAwait(true);
                ct.ThrowIfCancellationRequested();
                Baslik = string.IsNullOrWhiteSpace(g.DonemBaslik) ? "Kart Tahsilat" : g.DonemBaslik;
                AltBaslik = "komisyon sonrası net yatış";
                Uygula(g.Bankalar, g.BrutToplam, g.KomisyonToplam, g.NetToplam, g.Baslangic, g.Bitis);
            }
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // bayat yükleme — sonuncusu her şeyi sürer.
        }
        catch (Exception e) when (_cts == cts)
        {
            // İlk yükleme hatası (Bankalar boş) → ErrorMessage. Zaten veri varken yenileme
            // başarısız olursa son başarılı yüklenen durum korunur ve YenilemeHatasi ile
            // yumuşak uyarı verilir.
            if (Bankalar.Count == 0)
                ErrorMessage = "Kart tahsilat alınamadı: " + HataBildir.Mesaj(e);
            else
                YenilemeHatasi = "Liste yenilenemedi: " + HataBildir.Mesaj(e);
        }
        finally
        {
            // Only the newest load clears IsLoading. Otherwise a superseded load finishing late
            // would hide the spinner while a newer load is still running.
            if (_cts == cts)
            {
                IsLoading = false;
                OnPropertyChanged(nameof(BankalarBos));
                OnPropertyChanged(nameof(BayatUyari));
            }
        }
    }

    /// <summary>
    /// Rows and all three totals are replaced together. Baslangic and Bitis are plain properties
    /// and raise no change notification.
    /// </summary>
    private void Uygula(IReadOnlyList<KartTahsilatBanka> bankalar, decimal brut, decimal kom,
        decimal net, string bas, string bit)
    {
        Bankalar.ReplaceAll(bankalar);
        BrutToplamText = KartTahsilatFormat.Para(brut);
        KomisyonToplamText = KartTahsilatFormat.Para(kom);
        NetToplamText = KartTahsilatFormat.Para(net);
        Baslangic = bas;
        Bitis = bit;
    }

    /// <summary>2026-06-19 → "19 Haziran Cuma".</summary>
    private static string TrGun(string iso)
        => DateTime.TryParseExact(iso, "yyyy-MM-dd", CultureInfo.InvariantCulture,
            DateTimeStyles.None, out var d) ? d.ToString("d MMMM dddd", Tr) : iso;
}

/// <summary>Makbuz döküm sayfası yaşam döngüsü — Baslik/Baslangic/Bitis/BankaKod tek kaynaktan.</summary>
public sealed partial class KartTahsilatMakbuzViewModel : ObservableObject
{
    private readonly IGelistiriciService _service;
    /// <summary>
    /// Stays null until Initialize runs. Until then, the load command returns immediately.
    /// </summary>
    private KartMakbuzArg? _arg;

    public KartTahsilatMakbuzViewModel(IGelistiriciService service)
    {
        _service = service;
        Makbuzlar = new BulkObservableCollection<KartMakbuz>();
        _baslik = "Makbuzlar";
        _netToplamText = "—";
    }

    public BulkObservableCollection<KartMakbuz> Makbuzlar { get; }
    [ObservableProperty] private string _baslik;
    [ObservableProperty] private string _netToplamText;
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;
    public bool MakbuzlarBos => Makbuzlar.Count == 0 && !IsLoading && ErrorMessage == null;

    /// <summary>Ekrana geldiğinde kart verisiyle kurulur; başlık argümandan alınır.</summary>
    public void Initialize(KartMakbuzArg arg)
    {
        _arg = arg;
        Baslik = arg.Baslik;
    }

    /// <summary>
    /// The generated async command supplies the token, so cancelling the command ends a pending
    /// load through the cancellation catch.
    /// </summary>
    [RelayCommand]
    private async Task YukleAsync(CancellationToken ct = default)
    {
        if (_arg is null) return;
        IsLoading = true;
        ErrorMessage = null;
        OnPropertyChanged(nameof(MakbuzlarBos));
        try
        {
            // A start or end string not in yyyy-MM-dd form throws here and is reported by the
            // general catch like a service error.
            var bas = DateOnly.ParseExact(_arg.Baslangic, "yyyy-MM-dd",
                CultureInfo.InvariantCulture, DateTimeStyles.None);
            var bit = DateOnly.ParseExact(_arg.Bitis, "yyyy-MM-dd",
                CultureInfo.InvariantCulture, DateTimeStyles.None);
            IReadOnlyList<KartMakbuz> liste = await _service
                .GetKartTahsilatMakbuzlarAsync(bas, bit, _arg.BankaKod, ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();
            Makbuzlar.ReplaceAll(liste);
            // An empty list sums to zero, which is then formatted as the net total.
            NetToplamText = KartTahsilatFormat.Para(liste.Sum(m => m.Net));
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // sayfa ekrandan gitti — bekleyen yükleme iptal edilir.
        }
        catch (Exception e)
        {
            // When receipts are already shown, a failed reload leaves them in place and sets no
            // message.
            if (Makbuzlar.Count == 0)
                ErrorMessage = "Makbuzlar alınamadı: " + HataBildir.Mesaj(e);
        }
        finally
        {
            // Unlike the main screen, there is no check for a newer load here, so any finishing
            // load clears IsLoading.
            IsLoading = false;
            OnPropertyChanged(nameof(MakbuzlarBos));
        }
    }
}
