using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Sayfanın sıralama kolonu — HeaderRow başlıkları için.</summary>
public enum CariSiraKolon
{
    Kod,
    Isim,
    Baglanti,
    Tutar,
}

/// <summary>Cari hesaplar sayfası view‑model'i. Tüm cariler önbellekten gelir; filtre, arama
/// ve sıralama istemci tarafında uygulanır.</summary>
public sealed partial class CariListeViewModel : ObservableObject
{
    /// <summary>Özet ızgarada gösterilecek en fazla cari grubu kartı.</summary>
    private const int GrupOzetMax = 4;

    /// <summary>"320'li Hesaplar" sanal plasiyer seçeneği: kodu 320 ile başlayan cariler.</summary>
    public const string PlasiyerFiltresi320 = "__320__";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FiltreAktif))]
    private string _searchText = string.Empty;

    /// <summary>Asgari bakiye eşiği (default Hepsi = filtre yok).</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MinimumBakiyeLabel))]
    [NotifyPropertyChangedFor(nameof(MinimumBakiyeAktif))]
    [NotifyPropertyChangedFor(nameof(FiltreAktif))]
    [NotifyPropertyChangedFor(nameof(MinBakiyeHepsi))]
    [NotifyPropertyChangedFor(nameof(MinBakiyeSifirHaric))]
    [NotifyPropertyChangedFor(nameof(MinBakiyeBinUstu))]
    private MinimumBakiye _minimumBakiye;

    private const CariSiraKolon SiraKolonVarsayilan = CariSiraKolon.Tutar;
    private const bool SiraAzalanVarsayilan = true;   // Tutar: en yüksek önce (büyük-bakiye-ilk)

    /// <summary>Hangi kolona göre sıralı (HeaderRow başlık toggle).</summary>
    [ObservableProperty]
    private CariSiraKolon _siraKolon = SiraKolonVarsayilan;

    /// <summary>Sıralama yönü — true: azalan.</summary>
    [ObservableProperty]
    private bool _siraAzalan = SiraAzalanVarsayilan;

    /// <summary>Kolon/yön → Core sıralama enum'u (Isim/Borc/Alacak); karşılığı yoksa null.</summary>
    public CariSiralama? Siralama => SiraKolon switch
    {
        CariSiraKolon.Isim => SiraAzalan ? null : CariSiralama.Isim,
        CariSiraKolon.Tutar => SiraAzalan ? CariSiralama.Borc : CariSiralama.Alacak,
        _ => null,
    };

    /// <summary>Sıralama göstergelerinin (etiket, başlık vurguları, glif) değişiklik
    /// bildirimlerini yayar.</summary>
    private void SiralamaGostergeleriniTazele()
    {
        OnPropertyChanged(nameof(Siralama));
        OnPropertyChanged(nameof(SiralamaLabel));
        OnPropertyChanged(nameof(SiralaIsim));
        OnPropertyChanged(nameof(SiralaBorc));
        OnPropertyChanged(nameof(SiralaAlacak));
        OnPropertyChanged(nameof(KodSirali));
        OnPropertyChanged(nameof(IsimSirali));
        OnPropertyChanged(nameof(BaglantiSirali));
        OnPropertyChanged(nameof(TutarSirali));
        OnPropertyChanged(nameof(SiraGlifi));
        OnPropertyChanged(nameof(FiltreAktif));
    }

    private void SiralamaDegisti()
    {
        SiralamaGostergeleriniTazele();
        if (!_suppressApply)
        {
            ApplyFilter();
        }
    }

    /// <summary>Başlık tıklandı: aynı kolona tekrar → yön çevrilir; farklı kolon →
    /// kolon değişir, yön Tutar'da azalan, diğerlerinde artan.</summary>
    public void BasligaGoreSirala(CariSiraKolon kolon)
    {
        // While _suppressApply is set, the change handlers for SiraKolon and SiraAzalan skip
        // ApplyFilter. Without it, changing the column and then the direction would filter twice.
        // The single SiralamaDegisti call after the finally block then applies the filter once.
        _suppressApply = true;
        try
        {
            if (SiraKolon == kolon)
            {
                SiraAzalan = !SiraAzalan;
            }
            else
            {
                SiraKolon = kolon;
                SiraAzalan = kolon == CariSiraKolon.Tutar;  // Tutar varsayılanı: büyük-ilk
            }
        }
        finally
        {
            _suppressApply = false;
        }

        SiralamaDegisti();
    }

    /// <summary>Alt menü: Core sıralama seçeneğine göre kolon ve yönü ayarlar.</summary>
    public void SiralamayiAyarla(CariSiralama v)
    {
        // The flag is set for the same reason as in BasligaGoreSirala: column and direction change
        // together and are applied once. Alacak maps to Tutar ascending, and Isim maps to
        // Isim ascending.
        _suppressApply = true;
        try
        {
            SiraKolon = v == CariSiralama.Isim ? CariSiraKolon.Isim : CariSiraKolon.Tutar;
            SiraAzalan = v == CariSiralama.Borc;
        }
        finally
        {
            _suppressApply = false;
        }

        SiralamaDegisti();
    }

    /// <summary>
    /// When no Core ordering matches, the label falls back to the column's own label.
    /// </summary>
    public string SiralamaLabel => Siralama?.Label() ?? SiraKolon.Label();

    public bool SiralaIsim => Siralama == CariSiralama.Isim;

    public bool SiralaBorc => Siralama == CariSiralama.Borc;

    public bool SiralaAlacak => Siralama == CariSiralama.Alacak;

    public bool KodSirali => SiraKolon == CariSiraKolon.Kod;

    public bool IsimSirali => SiraKolon == CariSiraKolon.Isim;

    public bool BaglantiSirali => SiraKolon == CariSiraKolon.Baglanti;

    public bool TutarSirali => SiraKolon == CariSiraKolon.Tutar;

    /// <summary>Aktif sıra kolonundaki yön göstergesi — Segoe MDL2 chevron.</summary>
    public string SiraGlifi => SiraAzalan ? "\uE70D" : "\uE70E";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PlasiyerFiltresiAktif))]
    [NotifyPropertyChangedFor(nameof(PlasiyerLabel))]
    [NotifyPropertyChangedFor(nameof(FiltreAktif))]
    private string? _plasiyerFiltresi;

    /// <summary>Plasiyer filtresi açık mı.</summary>
    public bool PlasiyerFiltresiAktif => !string.IsNullOrEmpty(PlasiyerFiltresi);

    public string PlasiyerLabel => PlasiyerFiltresi switch
    {
        null or "" => "Plasiyer",
        PlasiyerFiltresi320 => "320'li Hesaplar",
        _ => PlasiyerFiltresi,
    };

    /// <summary>Müdür modunda kullanıcının tüm plasiyer kodları; plasiyer filtresi bu kümeye
    /// eşitse 320'li hesaplar da listelenir.</summary>
    private HashSet<string>? _mudurTumKodlari;

    public void SetMudurModu(bool mudur, string? tumKodlari)
    {
        // An empty or null CSV in manager mode produces an empty set, not null. That set never
        // equals a non-empty filter set, so 320 accounts are not added.
        var yeni = mudur ? PlasiyerKodSeti(tumKodlari) : null;
        // When the effective code set is unchanged, the method returns early, so calling it again
        // with the same codes does not re-filter. The comparison is by set, ignoring case and
        // order: "a, B" equals "b,a".
        if ((_mudurTumKodlari is null && yeni is null)
            || (_mudurTumKodlari is not null && yeni is not null && _mudurTumKodlari.SetEquals(yeni)))
        {
            return;
        }

        _mudurTumKodlari = yeni;
        if (!_suppressApply)
        {
            ApplyFilter();
        }
    }

    /// <summary>
    /// Items are trimmed, and empty and duplicate items are dropped. For example, " A ,,a, B" gives
    /// {A, B}.
    /// </summary>
    private static HashSet<string> PlasiyerKodSeti(string? csv)
    {
        var kume = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        if (string.IsNullOrEmpty(csv))
        {
            return kume;
        }

        foreach (var k in csv.Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            var t = k.Trim();
            if (t.Length > 0)
            {
                kume.Add(t);
            }
        }

        return kume;
    }

    public bool MinBakiyeHepsi => MinimumBakiye == MinimumBakiye.Hepsi;

    public bool MinBakiyeSifirHaric => MinimumBakiye == MinimumBakiye.SifirHaric;

    public bool MinBakiyeBinUstu => MinimumBakiye == MinimumBakiye.BinUstu;

    /// <summary>Seçili grup kodları (varsayılan PEŞİN/VADELİ/__BOS__); __BOS__ grup kodu
    /// olmayan carileri temsil eder.</summary>
    public HashSet<string> GrupKoduFiltresi { get; } = new(
        ["PEŞİN", "VADELİ", "__BOS__"],
        StringComparer.OrdinalIgnoreCase);

    /// <summary>Grup kodu seçenekleri (chip'ler).</summary>
    public BulkObservableCollection<GrupKoduSecim> GrupKoduSecimleri { get; } = new();

    /// <summary>Varsayılan grup kodu seçimi.</summary>
    private static readonly string[] GrupKoduVarsayilan = ["PEŞİN", "VADELİ", "__BOS__"];

    /// <summary>
    /// The default selection counts as inactive. Any difference, including an extra or a missing
    /// code, turns the label into "Grup (N)".
    /// </summary>
    public bool GrupFiltreAktif => !GrupKoduFiltresi.SetEquals(GrupKoduVarsayilan);

    public string GrupLabel => GrupFiltreAktif
        ? $"Grup ({GrupKoduFiltresi.Count})"
        : "Grup";

    /// <summary>
    /// The value is added if it was absent and removed if it was present. The comparer ignores
    /// case, so "peşin" toggles "PEŞİN".
    /// </summary>
    public void ToggleGrupKodu(string grupKodu)
    {
        if (!GrupKoduFiltresi.Remove(grupKodu))
        {
            GrupKoduFiltresi.Add(grupKodu);
        }

        foreach (var secim in GrupKoduSecimleri)
        {
            secim.RefreshChecked(GrupKoduFiltresi);
        }

        NotifyGrupDegisti();
        ApplyFilter();
    }

    private void NotifyGrupDegisti()
    {
        OnPropertyChanged(nameof(GrupFiltreAktif));
        OnPropertyChanged(nameof(GrupLabel));
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>Tüm filtreleri ve sıralamayı varsayılana döndürür; filtre bir kez uygulanır.</summary>
    public void FiltreyiSifirla()
    {
        // Every setter below fires its change handler. With the flag set, none of them filters.
        // Clearing the flag in finally means a throwing setter cannot leave filtering switched off
        // for good.
        _suppressApply = true;
        try
        {
            SearchText = string.Empty;
            MinimumBakiye = MinimumBakiye.Hepsi;
            SiraKolon = SiraKolonVarsayilan;
            SiraAzalan = SiraAzalanVarsayilan;
            PlasiyerFiltresi = null;
            GrupKoduFiltresi.Clear();
            GrupKoduFiltresi.UnionWith(GrupKoduVarsayilan);
            foreach (var secim in GrupKoduSecimleri)
            {
                secim.RefreshChecked(GrupKoduFiltresi);
            }
        }
        finally
        {
            _suppressApply = false;
        }

        // The indicators and group labels are refreshed explicitly because the ordering handlers
        // ran while filtering was suppressed. A reset that changes nothing still applies the
        // filter exactly once here.
        SiralamaGostergeleriniTazele();
        NotifyGrupDegisti();
        ApplyFilter();
    }

    /// <summary>En az bir filtre aktif mi (panel özet etiketi).</summary>
    public bool FiltreAktif =>
        MinimumBakiye != MinimumBakiye.Hepsi ||
        !VarsayilanSirada ||
        !string.IsNullOrEmpty(PlasiyerFiltresi) ||
        !string.IsNullOrEmpty(SearchText) ||
        GrupFiltreAktif;

    /// <summary>Sıralama varsayılan konumunda mı (Tutar ↓ — fabrika değeri).</summary>
    private bool VarsayilanSirada => SiraKolon == CariSiraKolon.Tutar && SiraAzalan;

    /// <summary>Filtre özeti değişince tetikler (panel etiket tazeleme).</summary>
    public event EventHandler? FiltreDegisti;

    /// <summary>Sayfa başlığı: "Cari Hesaplar (N)" — görünür kayıt sayısı</summary>
    public string Baslik => $"Cari Hesaplar ({Cariler.Count})";

    /// <summary>Oturumdaki kullanıcının tam adı.</summary>
    public string? KullaniciAdi => _authService.CurrentUser?.TamAd;

    /// <summary>Oturumdaki kullanıcı yönetici mi.</summary>
    public bool IsYonetici => _authService.CurrentUser?.IsYonetici == true;

    /// <summary>Kullanıcının rolü özet kartlarını görmeye izin veriyor mu.</summary>
    public bool OzetKartlariGorunur => RolKapilari.CariOzetKartlariGorunur(_authService.CurrentUser?.Rol);

    /// <summary>Grup özet kartları — filtrelenmiş cariler üzerinden, en fazla GrupOzetMax kart.</summary>
    public BulkObservableCollection<CariGrupOzet> GrupOzetleri { get; } = new();

    public bool GrupOzetVar => GrupOzetleri.Count > 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NetOzetGorunur))]
    [NotifyPropertyChangedFor(nameof(NetDurumu))]
    [NotifyPropertyChangedFor(nameof(NetTutarMetni))]
    [NotifyPropertyChangedFor(nameof(NetDurumLabel))]
    private CariNetOzet? _netOzet;

    /// <summary>Net kart: özet kartları görünür ve NetOzet.AyniCari ise gösterilir.</summary>
    public bool NetOzetGorunur => OzetKartlariGorunur && NetOzet is { AyniCari: true };

    /// <summary>
    /// With no summary, the state is Sifir and the texts are empty, so the net card bindings never
    /// see null.
    /// </summary>
    public BakiyeDurumu NetDurumu => NetOzet?.NetDurumu ?? BakiyeDurumu.Sifir;

    public string NetTutarMetni => NetOzet?.FormatlanmisNet ?? string.Empty;

    public string NetDurumLabel => NetOzet?.NetDurumLabel ?? string.Empty;

    /// <summary>Önbellekte kodu 320 ile başlayan cari var mı (sanal plasiyer seçeneği için).</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PlasiyerFiltresiGoster))]
    private bool _kod320Var;

    /// <summary>
    /// The salesperson picker is shown only when there is something to choose: manager mode, two or
    /// more salespeople, or a 320-code account.
    /// </summary>
    public bool PlasiyerFiltresiGoster => IsYonetici || PlasiyerListesi.Count > 1 || Kod320Var;

    /// <summary>Görünür cariler (sıralı+filtreli snapshot).</summary>
    public BulkObservableCollection<Cari> Cariler { get; } = new();

    /// <summary>Plasiyer seçenekleri (önbellekten, tam metin).</summary>
    public BulkObservableCollection<string> PlasiyerListesi { get; } = new();

    private CariTaslakToplamlari _taslak = CariTaslakToplamlari.Bos;
    private Task? _taslakIsi;

    /// <summary>Taslak toplamlarını arka planda yükler; çalışırken ikinci çağrı atlanır.</summary>
    public async Task TaslakToplamlariYukleAsync(CancellationToken ct = default)
    {
        // Only one draft load runs at a time. A call made while a load is in flight returns at
        // once and does not wait for that load to finish.
        if (_taslakIsi is not null && !_taslakIsi.IsCompleted)
        {
            return;
        }

        _taslakIsi = TaslaklariCozAsync(ct);
        await _taslakIsi.ConfigureAwait(true);
    }

    private async Task TaslaklariCozAsync(CancellationToken ct)
    {
        try
        {
            var toplamlar = await _gelenBelgeService.GetCariTaslakToplamlariAsync(ct).ConfigureAwait(true);
            // A cancelled load never replaces _taslak or _all, even if the service returned a
            // result.
            ct.ThrowIfCancellationRequested();
            // When both the new and the current totals are empty, nothing has changed, so the meta
            // and the filter are not recomputed.
            if (toplamlar.Toplamlar.Count == 0 && _taslak.Toplamlar.Count == 0)
            {
                return;
            }

            _taslak = toplamlar;
            // TaslakBindir is applied on top of _all, which may already carry older draft amounts.
            // A code whose new total is zero, or which is missing, has its TaslakTutari cleared.
            _all = TaslakBindir(_all);
            RecomputeMeta();
            ApplyFilter();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch
        {
        }
    }

    private List<Cari> TaslakBindir(IEnumerable<Cari> kaynak)
    {
        if (_taslak.Toplamlar.Count == 0)
        {
            return kaynak.Select(c => c.TaslakTutari == default ? c : c with { TaslakTutari = default }).ToList();
        }

        // Only codes with a non-zero draft total get a copy with TaslakTutari set. All other
        // records have any previous TaslakTutari cleared.
        return kaynak.Select(c =>
                _taslak.Toplamlar.TryGetValue(c.Kod, out var tutar) && tutar != 0
                    ? c with { TaslakTutari = tutar }
                    : c.TaslakTutari == default ? c : c with { TaslakTutari = default })
            .ToList();
    }

    /// <summary>Tam (filtre/bakiyesiz) önbellek girdisi — türetilmemiş snapshot.</summary>
    private List<Cari> _all = [];
    /// <summary>
    /// This captures the dispatcher of the constructing thread, so the view-model must be created
    /// on the UI thread. On a thread with no dispatcher this is null, and cache-change and badge
    /// callbacks are then silently dropped.
    /// </summary>
    private readonly DispatcherQueue? _ui = DispatcherQueue.GetForCurrentThread();

    public CariListeViewModel(ICariService cariService, IAuthService authService, IGelenBelgeService gelenBelgeService)
    {
        _cariService = cariService;
        _authService = authService;
        _gelenBelgeService = gelenBelgeService;

        // Önbellek doluysa arka plan yenilemesini beklemeden hemen göster
        var onbellek = _cariService.CachedCariler;
        if (onbellek is { Count: > 0 })
        {
            _all = TaslakBindir(onbellek);
            RecomputeMeta();
            ApplyFilter();
        }

        _cariService.CarilerChanged += OnCacheChanged;
    }

    private readonly ICariService _cariService;
    private readonly IAuthService _authService;
    private readonly IGelenBelgeService _gelenBelgeService;

    /// <summary>
    /// CarilerChanged may be raised off the UI thread, so all work is marshalled through _ui before
    /// it touches the bound collections.
    /// </summary>
    private void OnCacheChanged(object? sender, EventArgs e) =>
        _ui?.TryEnqueue(() =>
        {
            var yeni = TaslakBindir(_cariService.CachedCariler ?? []);
            // İçerik aynıysa meta ve filtre yeniden hesaplanmaz; yalnızca rozet gösterilir
            var degisti = !CariListEsit(_all, yeni);
            _all = yeni;
            if (degisti)
            {
                RecomputeMeta();
                ApplyFilter();
            }

            RozetGoster("Güncellendi");
        });

    /// <summary>Kısa süreli bilgi rozeti gösterir.</summary>
    public void RozetGoster(string metin)
    {
        RozetMetni = metin;
        FlashGuncellendiRozeti();
    }

    private CancellationTokenSource? _rozetCts;

    private void FlashGuncellendiRozeti()
    {
        // Cancelling the previous token stops an older timer from hiding a badge that a newer
        // flash has just shown.
        _rozetCts?.Cancel();
        _rozetCts = new CancellationTokenSource();
        var ct = _rozetCts.Token;
        GuncellendiRozetiGoster = true;
        _ = Task.Run(async () =>
        {
            try
            {
                // For example, "Güncellendi" disappears about 1.6 seconds after the most recent
                // flash. Repeated flashes keep extending the time it stays visible.
                await Task.Delay(1600, ct).ConfigureAwait(false);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                // Yeni flash başladı — onun durumunu bozma
                return;
            }

            _ui?.TryEnqueue(() =>
            {
                // The token is checked again on the UI thread. A flash that starts after the delay
                // ends but before this callback runs must keep its badge visible.
                if (!ct.IsCancellationRequested)
                {
                    GuncellendiRozetiGoster = false;
                }
            });
        }, ct);
    }

    [ObservableProperty]
    private bool _guncellendiRozetiGoster;

    [ObservableProperty]
    private string _rozetMetni = "Güncellendi";

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private string? _errorMessage;

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        // Önbellek varsa spinner gösterilmez; yenileme sonucu CarilerChanged ile gelir
        var onbellek = _cariService.CachedCariler;
        // The spinner appears only on a cold load. With a cache present, the new data arrives
        // later through OnCacheChanged, not from this call.
        if (!(onbellek is { Count: > 0 }))
        {
            IsLoading = true;
        }

        ErrorMessage = null;
        try
        {
            await _cariService.RefreshCarilerAsync(ct: ct);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            ErrorMessage = "Cariler yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    private bool _suppressApply;

    /// <summary>Seçili bakiye eşiğinin etiketi.</summary>
    public string MinimumBakiyeLabel => MinimumBakiye.Label();

    public bool MinimumBakiyeAktif => MinimumBakiye != MinimumBakiye.Hepsi;

    partial void OnSearchTextChanged(string value)
    {
        if (!_suppressApply)
        {
            ApplyFilter();
        }
    }

    partial void OnMinimumBakiyeChanged(MinimumBakiye value)
    {
        if (!_suppressApply)
        {
            ApplyFilter();
        }
    }

    partial void OnSiraKolonChanged(CariSiraKolon value) => SiralamaDegisti();

    partial void OnSiraAzalanChanged(bool value) => SiralamaDegisti();

    partial void OnPlasiyerFiltresiChanged(string? value)
    {
        if (!_suppressApply)
        {
            ApplyFilter();
        }
    }

    /// <summary>Önbellek değişince plasiyer listesi, grup kodu seçenekleri ve 320'li bayrağını
    /// yeniden hesaplar.</summary>
    private void RecomputeMeta()
    {
        // Names are trimmed and de-duplicated ignoring case. The first spelling encountered is
        // kept, and the list is sorted by Turkish culture rules.
        var plasiyerler = _all
            .Where(c => !string.IsNullOrEmpty(c.Plasiyer))
            .Select(c => c.Plasiyer!.Trim())
            .Where(p => p.Length > 0)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(p => p, StringComparer.Create(TrCulture, ignoreCase: true))
            .ToList();
        PlasiyerListesi.ReplaceAll(plasiyerler);

        // Grup kodu seçenekleri: CariGrupKodu sırası, sonra ada göre; grup kodu olmayanlar "Diğer"
        var gruplar = _all
            .Select(c => c.GrupKodu?.Trim())
            .Where(g => !string.IsNullOrEmpty(g))
            .Select(g => g!)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(CariGrupKodu.SiraIndex)
            .ThenBy(g => g, StringComparer.Create(TrCulture, ignoreCase: true))
            .ToList();
        bool bosVar = _all.Any(c => string.IsNullOrEmpty(c.GrupKodu));
        var secimler = gruplar
            .Select(g => new GrupKoduSecim(g, CariGrupKodu.GosterimAdi(g), GrupKoduFiltresi.Contains(g)))
            .ToList();
        if (bosVar)
        {
            // The "Diğer" chip is added only when some account has no group code. Its checked
            // state comes from the current selection, so a reload does not reset it.
            secimler.Add(new GrupKoduSecim("__BOS__", "Diğer",
                GrupKoduFiltresi.Contains("__BOS__")));
        }

        GrupKoduSecimleri.ReplaceAll(secimler);

        // This is an ordinal prefix test on Kod, the same one ApplyFilter uses for the 320 option,
        // so the flag and the filter always agree.
        Kod320Var = _all.Any(c => c.Kod.StartsWith("320", StringComparison.Ordinal)); // 320'li sanal filtre
        OnPropertyChanged(nameof(PlasiyerFiltresiGoster));
    }

    /// <summary>
    /// Filters run in a fixed order: salesperson, group, search text, minimum balance, then sort.
    /// The result goes into Cariler only when its contents differ, so an unchanged list never
    /// rebuilds the summaries or the header.
    /// </summary>
    private void ApplyFilter()
    {
        IEnumerable<Cari> q = _all;
        if (!string.IsNullOrEmpty(PlasiyerFiltresi))
        {
            if (PlasiyerFiltresi == PlasiyerFiltresi320)
            {
                q = q.Where(c => c.Kod.StartsWith("320", StringComparison.Ordinal));
            }
            else
            {
                var kodlar = PlasiyerFiltresi.Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Select(k => k.Trim()).ToArray();
                // Müdürün tüm kodları seçiliyse 320'li hesaplar da dahil; küme eşitliği
                // döngü dışında bir kez hesaplanır
                var mudurTumuSecili = _mudurTumKodlari is not null && _mudurTumKodlari.SetEquals(PlasiyerKodSeti(PlasiyerFiltresi));
                q = q.Where(c =>
                {
                    if (mudurTumuSecili && c.Kod.StartsWith("320", StringComparison.Ordinal))
                    {
                        return true;
                    }

                    var plasiyer = c.Plasiyer?.Trim();
                    // This is an exact match against the trimmed codes, ignoring case. Plasiyer
                    // itself is trimmed too, so surrounding spaces in stored values are ignored.
                    return plasiyer is not null && kodlar.Any(k => plasiyer.Equals(k, StringComparison.OrdinalIgnoreCase));
                });
            }
        }

        // Grup kodu seçim kümesi; "__BOS__" grup kodu olmayan carileri kapsar
        if (GrupKoduFiltresi.Count > 0)
        {
            var bosSecili = GrupKoduFiltresi.Contains("__BOS__");
            var kod = GrupKoduFiltresi.Where(k => k != "__BOS__").ToArray();
            q = q.Where(c => string.IsNullOrEmpty(c.GrupKodu)
                ? bosSecili
                : kod.Any(k => c.GrupKodu!.Equals(k, StringComparison.OrdinalIgnoreCase)));
        }

        var tokens = TurkceArama.Tokenize(SearchText);
        if (tokens.Length > 0)
        {
            q = q.Where(c => TurkceArama.IcerirHepsi(c.AramaIndeksi, tokens));
        }

        // Asgari bakiye eşiği (mutlak EtkinBakiye)
        q = MinimumBakiye switch
        {
            MinimumBakiye.SifirHaric => q.Where(c => Math.Abs(c.EtkinBakiye) >= 0.5m),
            MinimumBakiye.BinUstu => q.Where(c => Math.Abs(c.EtkinBakiye) >= 1000m),
            _ => q,
        };

        StringComparer comparer = StringComparer.Create(TrCulture, ignoreCase: true);
        // Each branch ends with a tie-break on Kod, so rows with equal keys have a stable,
        // deterministic order.
        IEnumerable<Cari> ordered = SiraKolon switch
        {
            CariSiraKolon.Kod => SiraAzalan
                ? q.OrderByDescending(c => c.Kod, StringComparer.Ordinal)
                : q.OrderBy(c => c.Kod, StringComparer.Ordinal),
            CariSiraKolon.Isim => (SiraAzalan
                    ? q.OrderByDescending(c => c.Unvan, comparer)
                    : q.OrderBy(c => c.Unvan, comparer))
                .ThenBy(c => c.Kod, StringComparer.Ordinal),
            // G.Bağlantı: dolu olanlar önce (seçili yönde), boşlar sonda; eşitlikte koda göre
            CariSiraKolon.Baglanti => (SiraAzalan
                    ? q.OrderBy(c => string.IsNullOrWhiteSpace(c.CariDetay))
                        .ThenByDescending(c => c.CariDetay, comparer)
                    : q.OrderBy(c => string.IsNullOrWhiteSpace(c.CariDetay))
                        .ThenBy(c => c.CariDetay, comparer))
                .ThenBy(c => c.Kod, StringComparer.Ordinal),
            // Tutar başlığı = EtkinBakiye; eşitlikte koda göre
            _ => (SiraAzalan
                    ? q.OrderByDescending(c => c.EtkinBakiye)
                    : q.OrderBy(c => c.EtkinBakiye))
                .ThenBy(c => c.Kod, StringComparer.Ordinal),
        };

        var filtrelenmis = ordered.ToList();

        // İçerik değişmediyse koleksiyonlar ve özetler yeniden üretilmez
        if (!CariListEsit(Cariler, filtrelenmis))
        {
            Cariler.ReplaceAll(filtrelenmis);
            RecomputeGrupOzetleri(filtrelenmis);
            NetOzet = CariNetOzet.Hesapla(filtrelenmis);
            OnPropertyChanged(nameof(Baslik));
        }

        FiltreDegisti?.Invoke(this, EventArgs.Empty);
    }

    private static bool CariListEsit(IReadOnlyList<Cari> a, IReadOnlyList<Cari> b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }

        for (var i = 0; i < a.Count; i++)
        {
            if (!Equals(a[i], b[i]))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>Filtrelenmiş carilerden grup özet kartlarını hesaplar: grup başına adet,
    /// pozitif ve negatif bakiye toplamları (EtkinBakiye).</summary>
    private void RecomputeGrupOzetleri(List<Cari> filtrelenmis)
    {
        // Özet kartları görünmüyorsa grup özeti hesaplanmaz
        if (!OzetKartlariGorunur)
        {
            if (GrupOzetleri.Count > 0)
            {
                GrupOzetleri.Clear();
                OnPropertyChanged(nameof(GrupOzetVar));
            }

            return;
        }

        // Gruplara göre toplamlar; CariGrupKodu sırası, sonra ada göre, en fazla GrupOzetMax kart
        var gruplar = filtrelenmis
            .GroupBy(c => string.IsNullOrEmpty(c.GrupKodu) ? null : c.GrupKodu.Trim())
            .Select(g => new CariGrupOzet(
                g.Key,
                g.Count(),
                g.Where(c => c.EtkinBakiye > 0).Sum(c => c.EtkinBakiye),
                g.Where(c => c.EtkinBakiye < 0).Sum(c => -c.EtkinBakiye)))
            .OrderBy(o => CariGrupKodu.SiraIndex(o.GrupKodu))
            .ThenBy(o => o.GosterimAdi, StringComparer.Create(TrCulture, ignoreCase: true))
            .Take(GrupOzetMax)
            .ToList();

        GrupOzetleri.ReplaceAll(gruplar);
        OnPropertyChanged(nameof(GrupOzetVar));
    }
}
