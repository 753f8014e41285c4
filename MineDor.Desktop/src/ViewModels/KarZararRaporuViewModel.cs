/*
 * Drives a yearly profit/loss page. It loads one year's monthly net sales, cost and profit through
 * IRaporService and turns them into Turkish-formatted text for the grid. From there the user can
 * drill month → salesperson → customer → invoice. Year loads run through YukleAsync, which
 * replaces Rapor, clears the breakdown cache and rebuilds Satirlar. Drill clicks push nodes onto
 * DrillYolu, and DrillYukleAsync renders the top node either from _drillCache or from the service.
 * Separate cancellation sources for year loads and breakdown loads let a newer request silence an
 * older one. Invoice rows raise FaturaAcIstendi instead of drilling further.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// "Rapor" menüsü altındaki "Kar/Zarar" sayfasının VM'i. Seçili yılın aylık net satış, net maliyet ve
/// net kar/zarar verilerini rapor servisinden alır.
///
/// Aylık satıra tıklayınca sayfa kendi içinde 3 katmanlı drill'e geçer — aylar → plasiyer → müşteri
/// (cari) → fatura. Her seviye kırılım sorgusundan gelir ve önbelleğe alınır.
/// </summary>
public sealed partial class KarZararRaporuViewModel : ObservableObject
{
    /// <summary>
    /// Used for every amount, percentage and month name, so grouping and decimal separators follow
    /// tr-TR; for example 1234567.89 formats as "₺1.234.568" through Fmt.
    /// </summary>
    private static readonly System.Globalization.CultureInfo TrCulture = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Lower bound for year navigation: OncekiyeGidilebilir turns false once SeciliYil reaches this
    /// value.
    /// </summary>
    private const int EnEskiYil = 2020;

    private readonly IRaporService _dal;
    /// <summary>
    /// Owns only the breakdown request currently in flight; each new uncached drill load or level
    /// change cancels it.
    /// </summary>
    private CancellationTokenSource? _drillCts;
    /// <summary>
    /// Holds breakdowns keyed by DrillKey (date range + salesperson + customer). It is cleared
    /// whenever a year report loads successfully, and only the active entry is removed on refresh.
    /// </summary>
    private readonly Dictionary<string, KarZararKirilim> _drillCache;
    /// <summary>
    /// Linked to the caller's token; every YukleAsync cancels the previous source, so only the
    /// newest year load can write results.
    /// </summary>
    private CancellationTokenSource? _cts;

    public KarZararRaporuViewModel(IRaporService service)
    {
        _dal = service;
        // Assigning the year runs OnSeciliYilChanged, which sets both navigation flags; for the
        // current year SonrakiyeGidilebilir ends up false.
        SeciliYil = DateTime.Today.Year;
        OncekiyeGidilebilir = true;
        // Placeholder texts shown until the first report arrives and TuretilenleriGuncelle
        // overwrites them.
        DonemEtiket = "—";
        ToplamNetSatisText = "₺0";
        ToplamNetMaliyetText = "₺0";
        ToplamNetKarText = "₺0";
        ToplamNetKarYuzdeText = "%0,00";
        ToplamHareketSayisiText = "0 hareket";
        BeyazKagitNotu = string.Empty;
        KarPozitif = true;
        Satirlar = new BulkObservableCollection<KarZararSatirGoruntu>();
        DrillYolu = new List<KarZararDrillDugum>();
        DrillBreadcrumb = new BulkObservableCollection<BreadcrumbDugum>();
        DrillSatirlar = new BulkObservableCollection<KarZararKirilimSatirGoruntu>();
        DrillNetSatisText = "₺0";
        DrillNetMaliyetText = "₺0";
        DrillNetKarText = "₺0";
        DrillNetKarYuzdeText = "%0,00";
        DrillKarPozitif = true;
        DrillOzetAltText = string.Empty;
        DrillAdKolonBaslik = string.Empty;
        _drillCache = new Dictionary<string, KarZararKirilim>();
    }

    /// <summary>
    /// Changing the year also raises YilEtiket and runs OnSeciliYilChanged; it does not reload by
    /// itself, so the navigation commands call YukleAsync explicitly.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(YilEtiket))]
    public partial int SeciliYil { get; set; }

    [ObservableProperty] public partial KarZararRapor? Rapor { get; set; }

    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? ErrorMessage { get; set; }
    [ObservableProperty] public partial bool SonrakiyeGidilebilir { get; set; }
    [ObservableProperty] public partial bool OncekiyeGidilebilir { get; set; }

    [ObservableProperty] public partial string? DonemEtiket { get; set; }
    [ObservableProperty] public partial string? ToplamNetSatisText { get; set; }
    [ObservableProperty] public partial string? ToplamNetMaliyetText { get; set; }
    [ObservableProperty] public partial string? ToplamNetKarText { get; set; }
    [ObservableProperty] public partial string? ToplamNetKarYuzdeText { get; set; }
    [ObservableProperty] public partial string? ToplamHareketSayisiText { get; set; }
    [ObservableProperty] public partial string? BeyazKagitNotu { get; set; }
    [ObservableProperty] public partial bool BeyazKagitNotuGorunur { get; set; }
    [ObservableProperty] public partial bool KarPozitif { get; set; }

    public BulkObservableCollection<KarZararSatirGoruntu> Satirlar { get; }

    /// <summary>Boş durum göstergesi; yılın hiç satırı yoksa true.</summary>
    [ObservableProperty] public partial bool SatirlarBos { get; set; }

    /// <summary>
    /// A year of 0 shows a dash instead of "0".
    /// </summary>
    public string YilEtiket => SeciliYil == 0 ? "—" : SeciliYil.ToString();

    // --- Aylar → Plasiyer → Müşteri → Fatura drill

    /// <summary>Drill yığını; son eleman aktif seviye.</summary>
    public List<KarZararDrillDugum> DrillYolu { get; }

    /// <summary>Breadcrumb zinciri — Aylar → … → son katman.</summary>
    public BulkObservableCollection<BreadcrumbDugum> DrillBreadcrumb { get; }

    /// <summary>Drill altı grid kaynağı.</summary>
    public BulkObservableCollection<KarZararKirilimSatirGoruntu> DrillSatirlar { get; }

    /// <summary>
    /// Switches the page between the monthly grid and the drill grid; YillikGoster is its inverse
    /// and is notified together with it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(YillikGoster))]
    public partial bool Drillenmis { get; set; }

    /// <summary>Önbellekte bulunmayan yeni drill seviyesinin yüklenme göstergesi (Ay/Plasiyer/Cari yükleme spinner'ı).</summary>
    [ObservableProperty] public partial bool DrillYukleniyor { get; set; }

    /// <summary>Son geçilen seviyenin cache'te olmayıp yükleme hatası — sessiz geçilmez.</summary>
    [ObservableProperty] public partial string? DrillHata { get; set; }

    [ObservableProperty] public partial bool DrillSatirlarBos { get; set; }
    [ObservableProperty] public partial string? DrillNetSatisText { get; set; }
    [ObservableProperty] public partial string? DrillNetMaliyetText { get; set; }
    [ObservableProperty] public partial string? DrillNetKarText { get; set; }
    [ObservableProperty] public partial string? DrillNetKarYuzdeText { get; set; }
    [ObservableProperty] public partial bool DrillKarPozitif { get; set; }
    [ObservableProperty] public partial string? DrillOzetAltText { get; set; }

    /// <summary>"Plasiyer" / "Müşteri" / "Fatura" — drill seviyesine göre grid 2. kolon başlığı.</summary>
    [ObservableProperty] public partial string? DrillAdKolonBaslik { get; set; }

    public bool YillikGoster => !Drillenmis;

    /// <summary>
    /// Recomputes the navigation flags each time, but loads only while no report exists and none is
    /// loading, so returning to the page keeps the earlier result.
    /// </summary>
    [RelayCommand]
    private async Task InitAsync(CancellationToken ct = default)
    {
        SonrakiyeGidilebilir = SeciliYil < DateTime.Today.Year;
        OncekiyeGidilebilir = SeciliYil > EnEskiYil;

        if (Rapor == null && !IsLoading)
            await YukleAsync(ct).ConfigureAwait(true);
    }

    [RelayCommand]
    private async Task OncekiyeGitAsync()
    {
        // The command has no CanExecute, so the flag is checked here to stop moving before the
        // earliest year or past the current year.
        if (!OncekiyeGidilebilir) return;
        // The setter updates the flags before the load starts; CancellationToken.None means only a
        // newer YukleAsync can cancel this load.
        SeciliYil -= 1;
        await YukleAsync(CancellationToken.None).ConfigureAwait(true);
    }

    [RelayCommand]
    private async Task SonrakineGitAsync()
    {
        if (!SonrakiyeGidilebilir) return;
        SeciliYil += 1;
        await YukleAsync(CancellationToken.None).ConfigureAwait(true);
    }

    /// <summary>
    /// When drilled in, only the active level's cache entry is dropped and it is reloaded with
    /// koruVeri=true, so its rows stay visible meanwhile; otherwise the whole year is reloaded.
    /// </summary>
    [RelayCommand]
    private Task YenileAsync()
    {
        var son = DrillYolu.Count > 0 ? DrillYolu[^1] : null;
        if (son != null)
        {
            _drillCache.Remove(DrillKey(son)); // yenileme drill görünümünü de yeniden getirir
            return DrillYukleAsync(true);
        }
        return YukleAsync(CancellationToken.None);
    }

    private async Task YukleAsync(CancellationToken outer)
    {
        // Cancelling the older load makes its catch filter swallow the exception, so it leaves
        // Rapor and ErrorMessage alone.
        _cts?.Cancel();
        _cts = CancellationTokenSource.CreateLinkedTokenSource(outer);
        var ct = _cts.Token;

        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Cari yılsa bitiş = bugün, geçmiş yılsa o yılın son günü.
            var today = DateOnly.FromDateTime(DateTime.Today);
            // For a past year the range is Jan 1 to Dec 31; for the current year it runs from Jan
            // 1 to today.
            var baslangic = new DateOnly(SeciliYil, 1, 1);
            var bitis = SeciliYil == today.Year ? today : new DateOnly(SeciliYil, 12, 31);

            var rapor = await _dal.GetKarZararRaporuAsync(baslangic, bitis, ct).ConfigureAwait(true);
            // Drops a result that arrived after a newer load cancelled this one.
            ct.ThrowIfCancellationRequested();

            // A fresh report invalidates every cached breakdown, so later drills query the service
            // again.
            _drillCache.Clear();
            Rapor = rapor;
            TuretilenleriGuncelle(rapor);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // yutulur — overlap
        }
        catch (Exception ex)
        {
            // Rapor and Satirlar are assigned only on success, so a failure keeps the previous
            // data on screen and only fills ErrorMessage.
            ErrorMessage = $"Rapor alınamadı: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            // Runs for success, failure and cancellation alike.
            IsLoading = false;
        }
    }

    // ==================== AyDetayinaGir + DrillYukleAsync + DrillGeri + DrillSeviyeyeGitAsync ====================

    /// <summary>
    /// Grid'deki bir aya basıldı → o ayın plasiyer kırılımına inilir.
    /// </summary>
    public Task AyDetayinaGirAsync(KarZararSatirGoruntu? ay)
    {
        // Etiket carries the raw "yyyy-MM" value while AyEtiket carries the month name; an
        // unparseable label does nothing.
        if (ay == null) return Task.CompletedTask;
        var (baslangic, bitis) = AyAraligi(ay.Etiket);
        if (baslangic == null || bitis == null) return Task.CompletedTask;
        // The first drill level has no salesperson or customer filter; the month name becomes the
        // breadcrumb title.
        return PushDrillAsync(new KarZararDrillDugum("plasiyer", baslangic, bitis, null, null, ay.AyEtiket));
    }

    /// <summary>
    /// Drill grid'inde bir satıra basıldı — seviye plasiyerse → aynı aralıkla plasiyer=satir, cari
    /// null'la o plasiyerin müşteri kırılımına; müşteri ise aynı plasiyer+cari ile fatura kırılımına
    /// geçilir. Fatura seviyesi son katman — drill ilerlemez.
    /// </summary>
    public Task DrillSatirAsync(KarZararKirilimSatirGoruntu? satir)
    {
        if (satir == null) return Task.CompletedTask;
        var son = DrillYolu.Count > 0 ? DrillYolu[^1] : null;
        if (son == null) return Task.CompletedTask;

        // On a salesperson row the new node keeps the same date range, stores the row key as
        // Plasiyer and leaves Cari null.
        if (son.Seviye == "plasiyer")
        {
            // Rows without a key cannot be narrowed further and are ignored.
            if (string.IsNullOrEmpty(satir.Anahtar)) return Task.CompletedTask;
            return PushDrillAsync(new KarZararDrillDugum("cari", son.Baslangic, son.Bitis, satir.Anahtar, null, satir.Etiket));
        }
        if (son.Seviye == "cari")
        {
            if (string.IsNullOrEmpty(satir.Anahtar)) return Task.CompletedTask;
            // On a customer row the salesperson carries over from the current node and the row key
            // becomes Cari, giving the invoice level.
            return PushDrillAsync(new KarZararDrillDugum("fatura", son.Baslangic, son.Bitis, son.Plasiyer, satir.Anahtar, satir.Etiket));
        }
        // Fatura seviyesi: satır açılabilir bir faturaysa açılması istenir; drill ilerlemez.
        if (son.Seviye == "fatura" && satir.FaturaAcilabilir)
            FaturaAcIstendi?.Invoke(satir);
        // Rows on the invoice level that are not openable, or rows at any unknown level, do
        // nothing.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Fatura seviyesinde açılabilir bir faturaya basınca fırlar; dinleyen sayfa faturayı açar.
    /// Bu ViewModel hedef sayfayı bilmez, event'le konuşur.
    /// </summary>
    public event Action<KarZararKirilimSatirGoruntu>? FaturaAcIstendi;

    /// <summary>
    /// Push, flag and breadcrumb are updated before the load so the view switches at once and
    /// DrillYukleAsync reads the new top node.
    /// </summary>
    private async Task PushDrillAsync(KarZararDrillDugum dugum)
    {
        DrillYolu.Add(dugum);
        Drillenmis = true;
        BreadcrumbGuncelle();
        await DrillYukleAsync(false).ConfigureAwait(true);
    }

    /// <summary>Bir drill seviyesi geri gider; false = yığın zaten boş (Aylar seviyesi).</summary>
    public bool DrillGeri()
    {
        if (DrillYolu.Count == 0) return false;
        // Fire-and-forget pop of one level; with one node left the target depth is 0, which
        // returns to the monthly grid.
        _ = DrillSeviyeyeGitAsync(DrillYolu.Count - 1);
        return true;
    }

    /// <summary>Yığını istenen derinliğe düşürür; süren kırılım yüklemesi iptal edilir.</summary>
    public async Task DrillSeviyeyeGitAsync(int hedefDerinlik)
    {
        // Cancels a breakdown still loading for the level being left, so its result and errors are
        // discarded.
        _drillCts?.Cancel();
        // A negative depth is clamped to 0; a depth at or above the count leaves the stack as is
        // and just re-shows the top level.
        var hedef = Math.Max(0, hedefDerinlik);
        while (DrillYolu.Count > hedef)
            DrillYolu.RemoveAt(DrillYolu.Count - 1);

        // Back at the months level: hide the drill grid and clear spinner, error and rows.
        if (DrillYolu.Count == 0)
        {
            Drillenmis = false;
            DrillYukleniyor = false;
            DrillHata = null;
            DrillSatirlar.ReplaceAll(null);
            DrillSatirlarBos = false;
            BreadcrumbGuncelle();
            return;
        }
        Drillenmis = true;
        BreadcrumbGuncelle();
        await DrillYukleAsync(false).ConfigureAwait(true);
    }

    /// <summary>
    /// koruVeri decides whether current rows stay visible while an uncached level loads.
    /// </summary>
    private async Task DrillYukleAsync(bool koruVeri)
    {
        var dugum = DrillYolu.Count > 0 ? DrillYolu[^1] : null;
        if (dugum == null) return;
        // Set before any await so the column header matches the new level even while rows are
        // still loading.
        DrillAdKolonBaslik = SeviyeBaslik(dugum.Seviye);

        // A cache hit renders synchronously with no service call and clears any spinner or error
        // left by a previous level.
        if (_drillCache.TryGetValue(DrillKey(dugum), out var onbellekli))
        {
            DrillUygula(onbellekli);
            DrillYukleniyor = false;
            DrillHata = null;
            return;
        }
        _drillCts?.Cancel();
        _drillCts = new CancellationTokenSource();
        var ct = _drillCts.Token;
        DrillYukleniyor = true;
        DrillHata = null;
        // koruVeri=true: yükleme sürerken mevcut satırlar ekranda kalır (yenileme);
        // false: satırlar temizlenir.
        if (!koruVeri)
        {
            DrillSatirlar.ReplaceAll(null);
            DrillSatirlarBos = false;
        }
        try
        {
            // Node dates are stored as "yyyy-MM-dd" strings and parsed invariantly; Plasiyer and
            // Cari are passed as stored, null on the levels that do not set them.
            var kirilim = await _dal.GetKarZararKirilimAsync(
                DateOnly.Parse(dugum.Baslangic, System.Globalization.CultureInfo.InvariantCulture),
                DateOnly.Parse(dugum.Bitis, System.Globalization.CultureInfo.InvariantCulture),
                dugum.Plasiyer, dugum.Cari, ct).ConfigureAwait(true);
            ct.ThrowIfCancellationRequested();

            // The result is cached even if the user has moved on, so revisiting that level is
            // instant.
            _drillCache[DrillKey(dugum)] = kirilim;
            // Renders only if the top node is still the one this load started for; otherwise the
            // data waits in the cache.
            if (DrillYolu.Count > 0 && DrillYolu[^1] == dugum) // hâlâ kullanıcının bulunduğu seviye
            {
                DrillUygula(kirilim);
                DrillYukleniyor = false;
            }
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // yutulur — overlap (yükleme üstüne binme)
        }
        catch (Exception ex)
        {
            // Errors are shown only for the level still on screen, so a stale failure cannot
            // overwrite a newer view.
            if (DrillYolu.Count > 0 && DrillYolu[^1] == dugum)
            {
                DrillHata = $"Kırılım alınamadı: {HataBildir.Mesaj(ex)}";
                DrillYukleniyor = false;
            }
            // kullanıcı başka seviyeye geçtiyse hata gösterilmez
        }
    }

    private void DrillUygula(KarZararKirilim veri)
    {
        DrillNetSatisText = Fmt(veri.ToplamNetSatis);
        DrillNetMaliyetText = Fmt(veri.ToplamNetMaliyet);
        DrillNetKarText = Fmt(veri.ToplamNetKar);
        DrillNetKarYuzdeText = "%" + veri.ToplamNetKarYuzde.ToString("N2", TrCulture);
        // Zero profit counts as positive.
        DrillKarPozitif = veri.ToplamNetKar >= 0m;
        // Any level other than salesperson or customer gets the invoice hint.
        string isipucu = veri.Seviye switch
        {
            "plasiyer" => "Plasiyere basarak müşteri kırılımını görün",
            "cari" => "Müşteriye basarak fatura kırılımını görün",
            _ => "Fatura bazlı kar/zarar — faturaya basarak kalemleri görün",
        };
        // Gives e.g. "12 kayıt · 340 hareket · …" from the row count and the movement total.
        DrillOzetAltText = $"{veri.Satirlar.Count} kayıt · {veri.ToplamHareketSayisi} hareket · {isipucu}";
        DrillAdKolonBaslik = SeviyeBaslik(veri.Seviye);
        // Each row keeps its level plus the invoice fields (Seri, Sira, Tarih, FaturaGuid), so
        // DrillSatirAsync and FaturaAcIstendi listeners can act on it.
        var goruntular = veri.Satirlar.Select(s => new KarZararKirilimSatirGoruntu(
            s.Anahtar, s.Etiket, s.AltEtiket,
            Fmt(s.NetSatis), Fmt(s.NetMaliyet), Fmt(s.NetKar), "%" + s.NetKarYuzde.ToString("N2", TrCulture),
            s.NetKar >= 0m, veri.Seviye, s.Seri, s.Sira, s.Tarih, s.FaturaGuid));
        // Tüm satır takımı tek ReplaceAll ile değişir.
        DrillSatirlar.ReplaceAll(goruntular);
        // Empty state is computed after replacement, so it reflects the new rows.
        DrillSatirlarBos = DrillSatirlar.Count == 0;
    }

    /// <summary>Aylar → alt katmanlar — son eleman aktif.</summary>
    private void BreadcrumbGuncelle()
    {
        // The root crumb has depth 0 and is active only when the stack is empty. Node i gets depth
        // i+1, which is the count DrillSeviyeyeGitAsync needs to make that node the top. For
        // example, a stack of [month, salesperson] gives Aylar(0), month(1) and salesperson(2,
        // active).
        var birikmis = new List<BreadcrumbDugum> { new("Aylar", 0, DrillYolu.Count == 0) };
        for (int i = 0; i < DrillYolu.Count; i++)
            birikmis.Add(new BreadcrumbDugum(DrillYolu[i].Baslik, i + 1, i == DrillYolu.Count - 1));
        DrillBreadcrumb.ReplaceAll(birikmis); // ReplaceAll — 1 replace + toplu olay
    }

    // Anahtar 4 bileşen: başlangıç + bitiş + plasiyer + cari.
    private static string DrillKey(KarZararDrillDugum d) => $"{d.Baslangic}|{d.Bitis}|{d.Plasiyer ?? ""}|{d.Cari ?? ""}";
    /// <summary>
    /// Unknown levels yield an empty header.
    /// </summary>
    private static string SeviyeBaslik(string seviye) => seviye switch { "plasiyer" => "Plasiyer", "cari" => "Müşteri", "fatura" => "Fatura", _ => "" };

    /// <summary>"2026-05" etiketinden ay başı ve ay sonu (cari ay için bugün) ISO tarihleri; parse edilemezse null/null.</summary>
    private static (string? Baslangic, string? Bitis) AyAraligi(string ayEtiket)
    {
        // Only the first two dash-separated parts are read, so a longer ISO date still resolves to
        // its month.
        var parcalar = ayEtiket.Split('-');
        if (parcalar.Length < 2 || !int.TryParse(parcalar[0], out var yil) || !int.TryParse(parcalar[1], out var ay) || ay < 1 || ay > 12)
            return (null, null);
        var today = DateOnly.FromDateTime(DateTime.Today);
        var baslangic = new DateOnly(yil, ay, 1);
        // Adds DaysInMonth−1 days to the first day; for "yyyy-02" in a leap year that gives the
        // 1st to the 29th, while the current month stops at today.
        var bitis = (yil == today.Year && ay == today.Month) ? today : baslangic.AddDays(DateTime.DaysInMonth(yil, ay) - 1);
        return (
            baslangic.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
            bitis.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
    }

    private void TuretilenleriGuncelle(KarZararRapor r)
    {
        // The period bounds are shown exactly as the report returns them.
        DonemEtiket = $"Dönem: {r.Baslangic} → {r.Bitis}";
        ToplamNetSatisText = Fmt(r.ToplamNetSatis);
        ToplamNetMaliyetText = Fmt(r.ToplamNetMaliyet);
        ToplamNetKarText = Fmt(r.ToplamNetKar);
        ToplamNetKarYuzdeText = "%" + r.ToplamNetKarYuzde.ToString("N2", TrCulture);
        ToplamHareketSayisiText = $"{r.ToplamHareketSayisi} hareket";
        BeyazKagitNotu = r.BeyazKagitNotu;
        BeyazKagitNotuGorunur = r.BeyazKagitNotuGorunur;
        // Zero profit counts as positive.
        KarPozitif = r.ToplamNetKar >= 0m;

        // The raw "yyyy-MM" label is kept alongside the month name because AyDetayinaGirAsync
        // parses it back into the date range.
        var satirlar = r.Satirlar.Select(s => new KarZararSatirGoruntu(
            s.Etiket,
            AyEtiket(s.Etiket),
            Fmt(s.NetSatis),
            Fmt(s.NetMaliyet),
            Fmt(s.NetKar),
            "%" + s.NetKarYuzde.ToString("N2", TrCulture),
            s.NetKar >= 0m));
        // Tüm satır takımı tek ReplaceAll ile değişir.
        Satirlar.ReplaceAll(satirlar);
        // The flag is set after replacement so the empty state matches the new rows.
        SatirlarBos = Satirlar.Count == 0;
    }

    /// <summary>Tutarı "₺" önekiyle, kuruşsuz biçimler.</summary>
    private static string Fmt(decimal v) => "₺" + v.ToString("N0", TrCulture);

    /// <summary>"2026-05" → "Mayıs"; parse edilemezse girdi aynen döner.</summary>
    private static string AyEtiket(string yyyyMm)
    {
        // Appends "-01" so a "yyyy-MM" label parses as the first of that month; anything else is
        // returned unchanged.
        if (!DateTime.TryParseExact(yyyyMm + "-01", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out var dt))
            return yyyyMm;
        var ad = dt.ToString("MMMM", TrCulture);
        // Capitalizes only the first letter with Turkish casing rules, e.g. "mayıs" → "Mayıs"; an
        // empty name is returned as is.
        return ad.Length == 0 ? ad : char.ToUpper(ad[0], TrCulture) + ad[1..];
    }

    /// <summary>
    /// Keeps both flags consistent with any year change: the current year blocks "next", and the
    /// earliest allowed year blocks "previous".
    /// </summary>
    partial void OnSeciliYilChanged(int value)
    {
        SonrakiyeGidilebilir = value < DateTime.Today.Year;
        OncekiyeGidilebilir = value > EnEskiYil;
    }
}
