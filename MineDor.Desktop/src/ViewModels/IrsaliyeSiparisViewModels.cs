/*
 * Backs the pending-waybill screen, which shows sales and return waybills in one list and switches
 * between them by type. Each type's results are cached in its own bucket, so switching tabs
 * refills the list at once and loads a type from the service only if it has not loaded yet. The
 * eight column filters call back into the view model on every edit, and each edit rebuilds the
 * visible list from the active bucket and refreshes the count and total properties. Cancelling a
 * sales waybill is the only write; it then reloads the sales bucket. Small filter, chip and
 * district-item classes hand user actions back to their owner through delegates.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bekleyen irsaliyeler (tek ekran): SATIS ve IADE türleri aynı ekranda seçilir. Servisin
/// <c>GetBekleyenIrsaliyelerAsync</c> çağrısından okur; tek yazma işlemi <c>IrsaliyeIptalAsync</c>
/// (yalnızca satış türünde).
/// </summary>
public sealed partial class BekleyenIrsaliyeViewModel : ObservableObject
{
    /// <summary>
    /// Used for the "N0" total, which rounds to whole lira with Turkish grouping, e.g. 1234567.8
    /// becomes "1.234.568".
    /// </summary>
    private static readonly System.Globalization.CultureInfo TrCulture = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    private readonly IIrsaliyeService _service;

    public BekleyenIrsaliyeViewModel(IIrsaliyeService service)
    {
        _service = service;
        // Each key must match a case in KolonMetni; an unmatched key is searched against an empty
        // string.
        Filtreler =
        [
            new KolonFiltre("Tarih",    "Tarih",        FiltreDegisti),
            new KolonFiltre("Id",       "Seri/Sıra",     FiltreDegisti),
            new KolonFiltre("BelgeNo",  "Belge No",     FiltreDegisti),
            new KolonFiltre("Cari",     "Cari",         FiltreDegisti),
            new KolonFiltre("Plasiyer", "Plasiyer",     FiltreDegisti),
            new KolonFiltre("Srmrk",    "Sor. Mer.",    FiltreDegisti),
            new KolonFiltre("Kalem",    "Kalem",        FiltreDegisti),
            new KolonFiltre("Tutar",    "Toplam",       FiltreDegisti),
        ];
    }

    // Sekme geçişinde liste anında yer değiştirsin diye (bkz. TurSecAsync): her iki türün kataloğu
    // ayrı ayrı önbelleklenir ve sekme değişince yalnızca önbellek değiştirilir. Aynı tür tekrar
    // yüklenmez (_yuklendi).
    private readonly Dictionary<BekleyenIrsaliyeTuru, IReadOnlyList<BekleyenIrsaliye>> _kovalar = new()
    {
        [BekleyenIrsaliyeTuru.Satis] = Array.Empty<BekleyenIrsaliye>(),
        [BekleyenIrsaliyeTuru.Iade]  = Array.Empty<BekleyenIrsaliye>(),
    };

    /// <summary>
    /// Only Satis and Iade are seeded in _kovalar, so any other Tur value would make this indexer
    /// throw.
    /// </summary>
    private IReadOnlyList<BekleyenIrsaliye> AktifKova => _kovalar[Tur];

    public BulkObservableCollection<BekleyenIrsaliye> Irsaliyeler { get; } = new();

    public IReadOnlyList<KolonFiltre> Filtreler { get; }

    /// <summary>
    /// Set while FiltreleriTemizle clears the boxes, so FiltreDegisti skips its per-box rebuilds.
    /// </summary>
    private bool _filtreUygulamaDurduruldu;

    /// <summary>
    /// _yuklendi records types with a completed load; _yukleniyor blocks a second concurrent load
    /// of the same type.
    /// </summary>
    private readonly HashSet<BekleyenIrsaliyeTuru> _yuklendi = [];
    private readonly HashSet<BekleyenIrsaliyeTuru> _yukleniyor = [];

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _iptalYukleniyor;
    [ObservableProperty] private string? _errorMessage;
    [ObservableProperty] private string? _statusMessage;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(SatisSecili), nameof(IadeSecili), nameof(Baslik),
        nameof(ToplamEtiketi), nameof(IptalKullanilabilir))]
    private BekleyenIrsaliyeTuru _tur = BekleyenIrsaliyeTuru.Satis;

    public bool SatisSecili => Tur == BekleyenIrsaliyeTuru.Satis;
    public bool IadeSecili => Tur == BekleyenIrsaliyeTuru.Iade;
    /// <summary>
    /// The count is the filtered row count, not the size of the cached bucket.
    /// </summary>
    public string Baslik => Tur == BekleyenIrsaliyeTuru.Iade
        ? $"Bekleyen İade İrsaliyeleri ({Irsaliyeler.Count})"
        : $"Bekleyen İrsaliyeler ({Irsaliyeler.Count})";
    public string ToplamEtiketi => Tur == BekleyenIrsaliyeTuru.Iade ? "Toplam Tutar (KDV hariç)" : "Toplam Tutar";
    public bool IptalKullanilabilir => Tur == BekleyenIrsaliyeTuru.Satis;

    public int ToplamAdet { get { return Irsaliyeler.Count; } }

    public decimal ToplamGenelToplam
    {
        // Recomputed on every read from the visible rows, so it follows the active filters.
        get { return Irsaliyeler.Sum(i => i.GenelToplam); }
    }

    public string FormatlanmisToplamTutar
    {
        get { return "₺" + ToplamGenelToplam.ToString("N0", TrCulture); }
    }

    public bool FiltreAktif { get { return Filtreler.Any(f => f.FiltreAktif); } }

    private void FiltreDegisti()
    {
        if (_filtreUygulamaDurduruldu) return;
        FiltreyiUygula();
        OnPropertyChanged("FiltreAktif");
    }

    public void FiltreleriTemizle()
    {
        // Returns early when no box has text, so nothing is rebuilt for nothing.
        if (!FiltreAktif) return;
        _filtreUygulamaDurduruldu = true;
        // Without the flag, clearing eight boxes would rebuild the list up to eight times; here it
        // rebuilds once below.
        foreach (var f in Filtreler) f.Filtre = string.Empty;
        _filtreUygulamaDurduruldu = false;
        FiltreyiUygula();
        OnPropertyChanged("FiltreAktif");
    }

    private void FiltreyiUygula()
    {
        // Starts from the active bucket only, so rows of the other type never appear.
        IEnumerable<BekleyenIrsaliye> kaynak = AktifKova;

        foreach (var f in Filtreler)
        {
            var tokenlar = TurkceArama.Tokenize(f.Filtre);
            // Blank boxes add no condition. Each non-blank box adds a Where, so columns combine
            // with AND: Cari "ali" plus Plasiyer "veli" keeps only rows matching both.
            if (tokenlar.Length == 0) continue;
            // Copied to a local so each lazy Where lambda keeps its own column.
            var kolon = f.Kolon;
            kaynak = kaynak.Where(i => TurkceArama.IcerirHepsi(KolonMetni(i, kolon), tokenlar));
        }

        // The lazy query runs once here; the derived properties are raised by hand because the
        // collection was replaced.
        Irsaliyeler.ReplaceAll(kaynak.ToList());
        OnPropertyChanged("Baslik");
        OnPropertyChanged("ToplamAdet");
        OnPropertyChanged("ToplamGenelToplam");
        OnPropertyChanged("FormatlanmisToplamTutar");
    }

    private static string KolonMetni(BekleyenIrsaliye i, string kolon)
    {
        switch (kolon)
        {
            case "Tarih":    return TurkceArama.Normalize(i.Tarih);
            case "Id":       return TurkceArama.Normalize(i.Id);
            case "BelgeNo":  return TurkceArama.Normalize(i.BelgeNoGosterim);
            // Title and code are joined with blanks dropped, so one box matches either: "Unvan"
            // and "K1" give "Unvan K1".
            case "Cari":     return TurkceArama.Normalize(string.Join(" ", new[] { i.CariUnvan, i.CariKodu }.Where(x => !string.IsNullOrWhiteSpace(x))));
            case "Plasiyer": return TurkceArama.Normalize(i.Plasiyer);
            case "Srmrk":    return TurkceArama.Normalize(i.SrmrkGosterim);
            // The line count is matched as text, so "1" also matches 10 or 12.
            case "Kalem":    return TurkceArama.Normalize(i.SatirSayisi.ToString());
            case "Tutar":    return TurkceArama.Normalize(i.FormatlanmisGenelToplam);
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Reloads only the selected type; it returns at once if that type is already loading.
    /// </summary>
    [RelayCommand]
    private Task LoadAsync(CancellationToken ct = default) => YukleAsync(Tur, ct);

    /// <summary>
    /// Sekme seçimi (sayfa kod-behind'ı): türü değiştirir, ekranı ANINDA o türün (önbellekteki ya da
    /// boş) kataloğuyla doldurur. Tür henüz yüklenmediyse yükler; yükleme bittiğinde yalnızca o an
    /// HÂLÂ seçili türse yansır. Aynı tura tekrar basılırsa hiçbir şey yapılmaz.
    /// </summary>
    public async Task TurSecAsync(BekleyenIrsaliyeTuru tur, CancellationToken ct = default)
    {
        // The list is filled first from the cache, which is empty for an unloaded type, then the
        // load runs.
        if (Tur == tur) return;
        Tur = tur;
        FiltreyiUygula();
        ErrorMessage = null;
        if (!_yuklendi.Contains(tur))
            await YukleAsync(tur, ct);
    }

    public async Task YukleAsync(BekleyenIrsaliyeTuru tur, CancellationToken ct = default)
    {
        // HashSet.Add returns false if this type is already loading, so the second caller returns
        // without waiting.
        if (!_yukleniyor.Add(tur)) return;
        var ilkYukleme = !_yuklendi.Contains(tur);
        // The spinner is raised only for the selected type's first load; reloads keep the old rows
        // visible.
        var spinnerAcildi = ilkYukleme && tur == Tur;
        if (spinnerAcildi)
            IsLoading = true;
        if (tur == Tur) ErrorMessage = null;
        try
        {
            IReadOnlyList<BekleyenIrsaliye> sonuc =
                await _service.GetBekleyenIrsaliyelerAsync(null, tur, ct);
            // A cancellation that arrives after the response leaves the bucket unchanged.
            ct.ThrowIfCancellationRequested();

            // Stored even if the user switched tabs, so a later switch shows it at once.
            _kovalar[tur] = sonuc;
            _yuklendi.Add(tur);
            // Yükleme bittiğinde HÂLÂ aynı tür seçiliyse liste güncellenir; gösterim yalnızca AKTİF
            // kovayla sınırlanır.
            if (tur == Tur)
                FiltreyiUygula();
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            // Cancellations were swallowed above; failures are shown only if their type is still
            // selected.
            if (tur == Tur)
                ErrorMessage = "İrsaliyeler yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // Removed first so the spinner check below no longer sees this load as running.
            _yukleniyor.Remove(tur);
            // The load that raised the spinner settles it, even if the user switched tabs
            // mid-load: it stays on only while the selected type's first load still runs.
            if (spinnerAcildi)
                IsLoading = _yukleniyor.Contains(Tur) && !_yuklendi.Contains(Tur);
        }
    }

    public async Task IptalEtAsync(BekleyenIrsaliye irsaliye, CancellationToken ct = default)
    {
        // Ignores a second cancel while one is running.
        if (IptalYukleniyor) return;
        IptalYukleniyor = true;
        StatusMessage = null;
        ErrorMessage = null;
        try
        {
            await _service.IrsaliyeIptalAsync(irsaliye.Sira, ct);
            ct.ThrowIfCancellationRequested();
            StatusMessage = "İrsaliye iptal edildi.";
            // Reloads the sales bucket; the list changes only if sales is still selected.
            await YukleAsync(BekleyenIrsaliyeTuru.Satis, ct);
        }
        catch (Exception) when (ct.IsCancellationRequested) { }
        catch (Exception ex)
        {
            ErrorMessage = "İptal başarısız: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            // Cleared even on failure or cancellation, so the next cancel is accepted.
            IptalYukleniyor = false;
        }
    }
}

/// <summary>Kolon-filtre nesnesi: her kolonda bağımsız metin filtresi, isteğe bağlı sıralama.</summary>
public sealed partial class KolonFiltre : ObservableObject
{
    /// <summary>
    /// Owner callback run on every filter text change; _siralandi is optional and enables sorting.
    /// </summary>
    private readonly Action _degisti;
    private readonly Action<KolonFiltre>? _siralandi;

    public KolonFiltre(string kolon, string baslik, Action degisti, Action<KolonFiltre>? siralandi = null)
    {
        Kolon = kolon; Baslik = baslik; _degisti = degisti; _siralandi = siralandi;
    }

    public string Kolon { get; }
    [ObservableProperty] private string _baslik = string.Empty;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(FiltreAktif))]
    private string _filtre = string.Empty;
    /// <summary>
    /// The toolkit calls this only when the value really changes, including FiltreleriTemizle
    /// setting it to empty.
    /// </summary>
    partial void OnFiltreChanged(string value) => _degisti();
    public bool FiltreAktif => !string.IsNullOrWhiteSpace(Filtre);

    public bool Siralanabilir => _siralandi != null;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(SiraliMi), nameof(SiralamaGlifi))]
    private KolonSiralama _siralama = KolonSiralama.Yok;
    public bool SiraliMi => Siralama != KolonSiralama.Yok;
    /// <summary>
    /// Azalan has its own glyph; every other value, Yok included, shares the other one.
    /// </summary>
    public string SiralamaGlifi => Siralama == KolonSiralama.Azalan ? "\uE70D" : "\uE70E";

    [RelayCommand]
    private void Sirala() => _siralandi?.Invoke(this);
}

/// <summary>
/// Holds a label and the action that removes its filter.
/// </summary>
public sealed class AktifFiltreChip(string etiket, Action kaldir)
{
    public string Etiket { get; } = etiket;
    public void Kaldir() => kaldir();
}

/// <summary>İlçe filtresindeki seçilebilir ilçe maddesi.</summary>
public sealed partial class IlceFiltreIlce(string ad, string anahtar, Action<IlceFiltreIlce> degisti) : ObservableObject
{
    public string Ad { get; } = ad;
    public string Anahtar { get; } = anahtar;

    [ObservableProperty] private bool _secili;
    /// <summary>
    /// Reports each selection change, on or off, to the owner.
    /// </summary>
    partial void OnSeciliChanged(bool value) => degisti(this);
}
