/*
 * Two view models for a firm's responsibility centres and for one centre's account movements.
 * GRSorumlulukViewModel loads the firm's centres once into a private master list, then rebuilds
 * the bound collection and the debt/credit totals whenever the balance threshold, sort order or
 * search text changes. GRHareketlerViewModel fetches one centre's movements and the firm's centre
 * list concurrently. It anchors each movement's running balance to that centre's current balance
 * and hands the result to the base class. Initialize must run before LoadAsync on both, since
 * LoadAsync returns at once without a firm or account code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class GRSorumlulukViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    private readonly IFirmaService _service;
    /// <summary>
    /// Unfiltered master list: replaced on each successful load and cleared by Initialize;
    /// ApplyFilter only reads it and builds a new result each time.
    /// </summary>
    private List<SorumlulukMerkezi> _all = new();
    /// <summary>
    /// Drives both the case-insensitive code sort and the N0 formatting of the totals.
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    public GRSorumlulukViewModel(IFirmaService service)
    {
        _service = service;
        Merkezler = new BulkObservableCollection<SorumlulukMerkezi>();
    }

    public BulkObservableCollection<SorumlulukMerkezi> Merkezler { get; }

    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    public partial Firma? Firma { get; set; }
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty] public partial bool IsLoading { get; set; }
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty] public partial string? ErrorMessage { get; set; }

    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    [CommunityToolkit.Mvvm.ComponentModel.NotifyPropertyChangedFor(nameof(MinimumBakiyeLabel))]
    public partial MinimumBakiye MinimumBakiye { get; set; } = MinimumBakiye.SifirHaric;

    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    [CommunityToolkit.Mvvm.ComponentModel.NotifyPropertyChangedFor(nameof(SiralamaLabel))]
    public partial CariSiralama Siralama { get; set; } = CariSiralama.Borc;

    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty] public partial string SearchText { get; set; } = string.Empty;

    public string MinimumBakiyeLabel => MinimumBakiye.Label();
    public string SiralamaLabel => Siralama.Label();

    // KPI'lar — liste her yeniden belirlendiğinde toplu güncellenir.
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty] public partial int ToplamMerkez { get; set; }
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty] public partial string ToplamBorc { get; set; } = "₺0";
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty] public partial string ToplamAlacak { get; set; } = "₺0";
    public string FirmaUnvan => Firma?.Unvan ?? "Firma";

    public string Baslik => Firma != null ? $"{Firma.Unvan} — Sorumluluk Merkezleri" : "GR Hesaplar";

    public void Initialize(Firma firma)
    {
        Firma = firma;
        _all.Clear();
        // Clears the visible rows at once so the previous firm's centres are not shown before
        // LoadAsync runs.
        Merkezler.ReplaceAll(null);
        // The generated setter calls OnSearchTextChanged, and so ApplyFilter over the now-empty
        // list, only when the text actually changes.
        SearchText = string.Empty;
        // FirmaUnvan and Baslik are computed from Firma, so they need explicit change
        // notifications.
        OnPropertyChanged(nameof(FirmaUnvan));
        OnPropertyChanged(nameof(Baslik));
    }

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        if (Firma == null) return;
        IsLoading = true;
        ErrorMessage = null;
        // A cancelled load ends quietly; any other failure sets ErrorMessage and keeps the
        // previous list and rows; IsLoading is reset in every case.
        try
        {
            var list = await _service.GetSorumlulukMerkezleriAsync(Firma.CariKod, false, ct);
            // Stops a load cancelled during the await before it replaces _all.
            ct.ThrowIfCancellationRequested();
            _all = list.ToList();
            ApplyFilter();
        }
        catch (System.Exception) when (ct.IsCancellationRequested) { return; }
        catch (System.Exception ex) { ErrorMessage = $"Sorumluluk merkezleri yüklenemedi: {HataBildir.Mesaj(ex)}"; }
        finally { IsLoading = false; }
    }

    private void ApplyFilter()
    {
        var q = _all.AsEnumerable();

        // SifirHaric drops rows whose absolute balance is under 0.5, so 0.4 and -0.3 vanish while
        // 0.5 stays; BinUstu keeps only rows at or beyond ±1000; any other value leaves the rows
        // unfiltered.
        q = MinimumBakiye switch
        {
            MinimumBakiye.SifirHaric    => q.Where(m => Math.Abs(m.Bakiye) >= 0.5m),
            MinimumBakiye.BinUstu => q.Where(m => Math.Abs(m.Bakiye) >= 1000m),
            _ => q
        };

        // Blank search text yields no tokens and skips filtering; otherwise every token must occur
        // in the normalised centre code.
        var tokenlar = TurkceArama.Tokenize(SearchText);
        if (tokenlar.Length > 0)
            q = q.Where(m => TurkceArama.IcerirHepsi(TurkceArama.Normalize(m.SrmrkKodu), tokenlar));

        // Borc puts the largest positive balance first, Alacak puts the most negative first, and
        // Isim sorts codes case-insensitively under Turkish rules.
        q = Siralama switch
        {
            CariSiralama.Isim => q.OrderBy(m => m.SrmrkKodu, StringComparer.Create(TrCulture, true)),
            CariSiralama.Borc => q.OrderByDescending(m => m.Bakiye),
            CariSiralama.Alacak => q.OrderBy(m => m.Bakiye),
            _ => q
        };

        // Materialised once so the collection and the totals come from the same filtered, sorted
        // snapshot.
        var sonuc = q.ToList();
        Merkezler.ReplaceAll(sonuc);

        // KPI'lar her yeniden belirlemede (yükleme/filtre/sıralama) toplu güncellenir. Borç = pozitif bakiye toplamı,
        // Alacak = negatif bakiye toplamının mutlağı — pozitif değer.
        var borc = sonuc.Where(m => m.Bakiye > 0).Sum(m => m.Bakiye);
        // Totals cover only the visible rows: balances 300, -200 and -50 give a debt of 300 and a
        // credit of 250.
        var alacak = sonuc.Where(m => m.Bakiye < 0).Sum(m => -m.Bakiye);
        ToplamMerkez = sonuc.Count;
        // N0 under tr-TR rounds to whole units and groups with dots, so 1234567.6 shows as
        // ₺1.234.568.
        ToplamBorc = $"₺{borc.ToString("N0", TrCulture)}";
        ToplamAlacak = $"₺{alacak.ToString("N0", TrCulture)}";
    }

    /// <summary>
    /// Each of these three properties reruns ApplyFilter on change, so the list and totals always
    /// match the current criteria.
    /// </summary>
    partial void OnMinimumBakiyeChanged(MinimumBakiye value) => ApplyFilter();
    partial void OnSiralamaChanged(CariSiralama value) => ApplyFilter();
    partial void OnSearchTextChanged(string value) => ApplyFilter();
}

// ═══════════════════════════════════════════════════════════════════
// GR Hesap Hareketleri
// ═══════════════════════════════════════════════════════════════════

/// <summary>
/// GR hesap hareketleri ViewModel'i. Hareketleri <c>GetFirmaEkstreAsync</c> ile çeker ve seçili sorumluluk
/// merkezinin güncel bakiyesine demirler.
/// </summary>
public sealed partial class GRHareketlerViewModel : HareketFoyViewModelBase
{
    private readonly IFirmaService _service;
    private string? _cariKod;
    private string? _srmrkKodu;
    private string? _firmaUnvan;
    /// <summary>
    /// Starts as the value given to Initialize and is replaced by the matched centre's balance on
    /// every successful load.
    /// </summary>
    private decimal _srmrkBakiye;

    public GRHareketlerViewModel(IFirmaService service, ICariService cariService)
        : base(cariService)
    {
        _service = service;
    }

    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    public partial string? Baslik { get; set; }

    protected override string? FoyCariKod => _cariKod;
    /// <summary>
    /// The base class takes the account code and the current balance from these two overrides.
    /// </summary>
    protected override decimal? OzetGuncelBakiye => _srmrkBakiye;

    public string CariKodGosterim => _cariKod ?? string.Empty;
    public string SrmrkGosterim => !string.IsNullOrWhiteSpace(_srmrkKodu) ? _srmrkKodu! : string.Empty;
    /// <summary>
    /// Appends the centre code unless it is blank or "Tanımsız" in any letter case, giving for
    /// example "ABC Ltd / M01".
    /// </summary>
    public string EkstreUnvan =>
        !string.IsNullOrWhiteSpace(_srmrkKodu) && !string.Equals(_srmrkKodu, "Tanımsız", StringComparison.OrdinalIgnoreCase)
            ? $"{_firmaUnvan ?? "Firma"} / {_srmrkKodu}"
            : _firmaUnvan ?? "Firma";

    /// <summary>
    /// Ekstre için firma unvanı ve sorumluluk merkezi bakiyesiyle oluşturulan sentetik cari.
    /// </summary>
    public Cari SentetikCari() => new(
        _cariKod ?? string.Empty,
        EkstreUnvan,
        Unvan2: string.Empty, Email: string.Empty, CepTel: string.Empty,
        VergiNo: string.Empty, VergiDairesi: string.Empty, VergiDaireNo: string.Empty,
        Plasiyer: string.Empty,
        Bakiye: _srmrkBakiye,
        CariDetay: string.Empty, GrupKodu: string.Empty);

    /// <summary>Ekstre dosya adı için kod.</summary>
    public string EkstreDosyaKod => _cariKod ?? "GR";
    public string FirmaAdi => _firmaUnvan ?? "Firma";

    public void Initialize(string? cariKod, string? srmrkKodu, string baslik, string? firmaUnvan, decimal? srmrkBakiye)
    {
        _cariKod = cariKod;
        _srmrkKodu = srmrkKodu;
        _firmaUnvan = firmaUnvan;
        // A missing balance counts as zero.
        _srmrkBakiye = srmrkBakiye ?? 0;
        Baslik = baslik;
        OnPropertyChanged(nameof(FirmaAdi));
        OnPropertyChanged(nameof(CariKodGosterim));
        OnPropertyChanged(nameof(SrmrkGosterim));

        var guncel = _srmrkBakiye;
        // The balance's sign picks the status that FoyuSifirla resets the sheet with: positive is
        // Borclu, negative Alacakli, zero Sifir.
        var bakiyeDurumu = _srmrkBakiye > 0 ? BakiyeDurumu.Borclu : _srmrkBakiye < 0 ? BakiyeDurumu.Alacakli : BakiyeDurumu.Sifir;
        FoyuSifirla(guncel, bakiyeDurumu);
    }

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        if (_cariKod == null) return;
        IsLoadingHareketler = true;
        ErrorMessage = null;

        try
        {
            // Both requests start before the await so they run concurrently; WhenAll rethrows if
            // either one fails.
            var hareketlerTask = _service.GetFirmaEkstreAsync(_cariKod, _srmrkKodu, ct);
            var sorumlulukTask = _service.GetSorumlulukMerkezleriAsync(_cariKod, false, ct);
            await Task.WhenAll(hareketlerTask, sorumlulukTask);
            ct.ThrowIfCancellationRequested();

            // Güncel bakiye, seçili sorumluluk merkezinin bakiyesidir; merkez bulunamazsa 0.
            var hedef = _srmrkKodu?.Trim();
            // Codes are compared trimmed and ordinally; a null selected code matches a centre
            // whose code is also null.
            var sm = sorumlulukTask.Result.FirstOrDefault(m => string.Equals(m.SrmrkKodu?.Trim(), hedef, StringComparison.Ordinal))?.Bakiye;
            _srmrkBakiye = sm ?? 0m;

            var hareketler = hareketlerTask.Result;
            // Reversing the returned order yields the list that BakiyeyiDemirle walks from its
            // end.
            var artan = BakiyeyiDemirle(hareketler.Hareketler.Reverse().ToList());
            HareketleriUygula(artan, _srmrkBakiye, hareketler.Kesildi);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex) { ErrorMessage = $"Hareketler yüklenemedi: {HataBildir.Mesaj(ex)}"; }
        finally { IsLoadingHareketler = false; }
    }

    /// <summary>Güncel bakiyeyi en yeni harekete demirleyip yürüyen bakiyeyi geriye doğru hesaplar.</summary>
    private List<CariHareket> BakiyeyiDemirle(List<CariHareket> artan)
    {
        // With a current balance of 1000, a last movement of Borc 200 is stamped 1000 and the one
        // before it 800; if that one has Alacak 50, the movement preceding it gets 850.
        var calis = _srmrkBakiye;
        for (int j = artan.Count - 1; j >= 0; j--)
        {
            // Records are replaced via with, in the same list slot, and the list itself is
            // returned.
            artan[j] = artan[j] with { Bakiye = calis };
            calis -= artan[j].Borc - artan[j].Alacak;
        }
        return artan;
    }

    /// <summary>Ekstre için yüklü hareketlerin kopyası.</summary>
    public IReadOnlyList<CariHareket> EkstreHareketleri() => Hareketler.ToList();

    /// <summary>
    /// Başlangıç yılının ilk gününden bugüne kadar detaylı ekstre kalemleri.
    /// </summary>
    public Task<DetayliEkstreKalemleri> GetDetayliEkstreKalemleriAsync(int baslangicYili, CancellationToken ct = default)
    {
        // The range runs from 1 January of the given year through today and is sent with a copy of
        // the loaded movements; a missing code becomes an empty string.
        var fromD = new DateOnly(baslangicYili, 1, 1);
        var toD = DateOnly.FromDateTime(DateTime.Today);
        var hareketler = EkstreHareketleri().ToList();
        return CariService.GetDetayliEkstreKalemleriAsync(_cariKod ?? string.Empty, fromD, toD, hareketler, ct);
    }
}
