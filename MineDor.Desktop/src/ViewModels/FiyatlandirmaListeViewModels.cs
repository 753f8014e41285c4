/*
 * Loads the pricing ("beyaz kağıt") lists from the API into a static pool keyed by server bucket,
 * then builds the visible list on the client from the selected tabs, search tokens and an optional
 * day chip. Selected tabs, search text, selected day, scope, the pool and the in-flight bucket
 * markers are static, so they outlive any single instance of the view model. YukleAsync fills
 * buckets and then calls FiltreUygula, which deduplicates, counts, sorts and publishes Liste
 * either flat or interleaved with day headers. Tab changes go back to the server only when a
 * needed bucket is neither pooled nor in flight. The class also serves the daily and "approved
 * today" PDFs, the approved-today count, the per-day salesperson selection, and day-header open
 * states persisted to settings.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

public sealed partial class FiyatlandirmaListeViewModel : ObservableObject
{
    private readonly ILorrelinApi _api;
    private readonly ILorrelinPdfApi _pdfApi;
    private readonly ISettingsStore _ayarlar;
    /// <summary>
    /// Token source of the most recent YukleAsync; cancelling it makes an older load discard its
    /// results and leave the loading flag to the newer one.
    /// </summary>
    private CancellationTokenSource? _cts;

    /// <summary>
    /// One-shot message: the next constructor moves it into BilgiMesaji and clears it, so it is
    /// shown once.
    /// </summary>
    internal static string? SonrakiListeMesaji;
    /// <summary>
    /// Day key to forced open/closed state, read from settings by the first constructor that finds
    /// it null; OverrideTemizle sets it back to null.
    /// </summary>
    private static Dictionary<string, bool>? _gunOverride;
    /// <summary>
    /// Computed once per instance from the Turkish-time date and passed to GunAcikMi when day
    /// groups are built.
    /// </summary>
    private readonly string _pencereBaslangici = FiyatlamaArsiv.AcikPencereBaslangici(TrBugun());
    internal const string OverrideAnahtari = "bk_gun_override";
    /// <summary>
    /// Largest number of day overrides OverrideYaz keeps in the map and writes to settings.
    /// </summary>
    private const int OverrideTavan = 40;
    /// <summary>
    /// Null until the first constructor runs; together with _sadeceBenimKullaniciId it resets the
    /// scope choice when a different user opens the screen.
    /// </summary>
    private static bool? _sadeceBenim;
    private static int? _sadeceBenimKullaniciId;
    /// <summary>
    /// Scope the pool was filled with; YukleAsync empties the pool when this differs from the
    /// current scope.
    /// </summary>
    private static bool? _havuzKapsam;
    private List<FiyatlamaListeDto> _gorunenKagitlar = new();
    /// <summary>
    /// Per-tab count of records each tab contributed after deduplication and the day filter, used
    /// in the search subtitle.
    /// </summary>
    private IReadOnlyList<(FiyatlamaDurumFiltresi Durum, int Adet)> _eslesmeDagilimi = Array.Empty<(FiyatlamaDurumFiltresi, int)>();
    /// <summary>
    /// Null means no day filter; otherwise a key produced by FiyatlamaArsiv.GunAnahtari.
    /// </summary>
    private static string? _seciliGun;
    /// <summary>
    /// Sum of invoice counts over all salespeople of the loaded day, shown when none is selected.
    /// </summary>
    private int _gunlukToplamFatura;
    private CancellationTokenSource? _plasiyerCts;
    private static string _aramaMetni = string.Empty;
    /// <summary>
    /// Static so the tab selection survives recreating the view model; starts from the default
    /// tabs.
    /// </summary>
    private static readonly HashSet<FiyatlamaDurumFiltresi> _seciliSekmeler = new(FiyatlamaDurumFiltresiExt.VarsayilanSekmeler);
    private static readonly System.Globalization.CultureInfo TrKultur = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    // Liste istemci tarafında kuruluyor: kullanıcı sekmeler arasında geçerken
    // aynı listeyi bir daha sunucudan istemek yerine havuzdaki kopya
    // filtrelenip sıralanıyor. Havuz kovaya göre anahtarlanıyor ve her
    // ulaşılan kova ayrı ayrı dolduruluyor.
    private static readonly Dictionary<string, List<(FiyatlamaListeDto Kayit, string Aranan)>> _havuz = new(StringComparer.Ordinal);

    // O an gelmekte olan kovalar: havuzda olmamak, o kovada işin bittiği
    // anlamına gelmiyor. Yalnızca kovayı isteyen yükleme kendi isteğini geri çekebilir.
    private static readonly Dictionary<string, CancellationToken> _istenenKovalar = new(StringComparer.Ordinal);

    /// <summary>
    /// Removes a bucket's in-flight marker only when the bucket did not reach the pool and the
    /// marker still belongs to the caller's token. Example: load A is superseded by load B for the
    /// same bucket; when A calls this with its own token, the marker holds B's token, so B's marker
    /// stays and the bucket is not requested a third time.
    /// </summary>
    private static void DamgayiBirak(string kova, CancellationToken sahip)
    {
        // A pooled bucket returns here and its marker is left as is.
        if (_havuz.ContainsKey(kova))
        {
            return;
        }

        if (_istenenKovalar.TryGetValue(kova, out var istekSahibi) && istekSahibi == sahip)
        {
            _istenenKovalar.Remove(kova);
        }
    }

    // Sekme kesişiminde aynı kağıdın iki kez sayılmaması için kullanılan kimlik;
    // bir alan değil, hesaplanan bir metindir.
    private static string KagitAnahtari(FiyatlamaListeDto k) => $"{k.Seri}|{k.Sira}|{k.CariKodu}|{k.Tarih}";

    /// <summary>Gezinmenin (Sonraki/Önceki) dolaştığı görünür kağıt sırası.</summary>
    public IReadOnlyList<FiyatlamaListeDto> GezinmeSirasi => _gorunenKagitlar;

    /// <summary>
    /// Affects every instance because both maps are static; after this every bucket counts as
    /// neither pooled nor requested.
    /// </summary>
    internal static void KovaOnbelleginiBosalt()
    {
        _havuz.Clear();
        _istenenKovalar.Clear();
    }

    /// <summary>
    /// The order returned here decides which tab keeps a record that appears in several buckets.
    /// </summary>
    private static IEnumerable<FiyatlamaDurumFiltresi> Secililer()
        => FiyatlamaDurumFiltresiExt.SirayaKoy(_seciliSekmeler);

    /// <summary>
    /// Returns the pooled records for a filter's server bucket; a bucket that is not pooled (never
    /// loaded, failed or cleared) yields an empty list instead of throwing.
    /// </summary>
    private static List<(FiyatlamaListeDto Kayit, string Aranan)> Kova(FiyatlamaDurumFiltresi f)
    {
        if (!_havuz.TryGetValue(f.SunucuDegeri(), out var kayitlar))
        {
            return new();
        }

        // Bekleyen gets the pooled list itself without copying; every other filter gets a new list
        // of the records for which Kapsar holds.
        if (f == FiyatlamaDurumFiltresi.Bekleyen)
        {
            return kayitlar;
        }

        return kayitlar.Where(x => f.Kapsar(x.Kayit)).ToList();
    }

    /// <summary>
    /// The only-mine toggle is offered only when the user's flag is set; the static choice is kept
    /// across instances for the same user id.
    /// </summary>
    public FiyatlandirmaListeViewModel(ILorrelinApi api, ILorrelinPdfApi pdfApi, ISettingsStore ayarlar, IAuthService auth)
    {
        _api = api;
        _pdfApi      = pdfApi;
        _ayarlar = ayarlar;
        SadeceBenimGosterilsin = auth.CurrentUser?.BeyazKagitSadeceKendi == true;
        // A different user id (including null versus a previous user) resets the choice to this
        // user's default.
        if (_sadeceBenimKullaniciId != auth.CurrentUser?.Id)
        {
            // Kapsam seçimi kullanıcıya aittir: bir başkasının son seçimi
            // bunu miras almaz.
            _sadeceBenimKullaniciId = auth.CurrentUser?.Id;
            _sadeceBenim = SadeceBenimGosterilsin;
        }
        // Covers the case where the ids already match but no choice was stored yet, e.g. both ids
        // null on the very first construction.
        _sadeceBenim ??= SadeceBenimGosterilsin;

        // Consumes the pending one-shot message.
        BilgiMesaji = SonrakiListeMesaji;
        SonrakiListeMesaji = null;
        // Elle açılan gün başlıkları yerel ayarlarda tutulur.
        _gunOverride ??= OverrideOku(ayarlar);
    }

    public BulkObservableCollection<object> Liste { get; } = new();

    /// <summary>Görünen kağıtların günlerine göre kurulan tarih çipleri.</summary>
    public BulkObservableCollection<TarihCipi> TarihCipleri { get; } = new();

    /// <summary>
    /// Chips are hidden in archive view and when no day has records.
    /// </summary>
    public bool TarihCipleriGoster => !ArsivGorunumu && TarihCipleri.Count > 0;

    /// <summary>
    /// Toggling the same chip clears it. FiltreUygula applies the chip only when not in archive
    /// view, and drops it when that day no longer has records.
    /// </summary>
    public void TarihSec(string gun)
    {
        _seciliGun = _seciliGun == gun ? null : gun; // aynı çipe tekrar → seçimi kaldır.
        // Sunucuya tekrar gidilmez: tarih çipi istemcide daraltılır.
        FiltreUygula();
    }

    [ObservableProperty]
    public partial bool Yukleniyor { get; set; }

    /// <summary>
    /// BosListe reads Yukleniyor, and the "finished" flags read BosListe, so both must be
    /// re-raised.
    /// </summary>
    partial void OnYukleniyorChanged(bool value)
    {
        OnPropertyChanged(nameof(BosListe));
        BitirdinBildir();
    }

    [ObservableProperty]
    public partial string? Hata { get; set; }

    /// <summary>
    /// BosListe requires Hata to be null, so an error hides the empty-state messages.
    /// </summary>
    partial void OnHataChanged(string? value)
    {
        OnPropertyChanged(nameof(BosListe));
        BitirdinBildir();
    }

    [ObservableProperty]
    public partial string? BilgiMesaji { get; set; }

    partial void OnBilgiMesajiChanged(string? value)
        => OnPropertyChanged(nameof(BilgiVar));

    [ObservableProperty]
    public partial bool PdfYukleniyor { get; set; }

    public bool BilgiVar => !string.IsNullOrWhiteSpace(BilgiMesaji);

    /// <summary>Şu an seçili sekmeler (sıralı) — başlık/çip durumu buradan okunur.</summary>
    public IReadOnlyCollection<FiyatlamaDurumFiltresi> SeciliSekmeler => _seciliSekmeler;

    /// <summary>
    /// The selected tabs are a mutable HashSet that raises no events, so every property derived
    /// from it is raised here by name after each change.
    /// </summary>
    private void SekmeleriBildir()
    {
        foreach (var p in new[] { nameof(SeciliSekmeler), nameof(BekleyenSecili),
                                  nameof(OnaylandiSecili), nameof(ResmilestiSecili),
                                  nameof(BosMesaj), nameof(GunlukPdfGoster),
                                  nameof(SayfaAltBaslik), nameof(GunGruplamaAktif),
                                  nameof(TarihCipleriGoster), nameof(ArsivGorunumu),
                                  nameof(OzetKartlariGoster), nameof(BitirdinGoster),
                                  nameof(BosMesajGoster) })
            OnPropertyChanged(p);
    }

    /// <summary>
    /// Backed by a static field so the search survives recreating the view model; a change
    /// re-filters the pooled data without a server call.
    /// </summary>
    public string AramaMetni
    {
        get => _aramaMetni;
        set
        {
            if (_aramaMetni == value)
            {
                return;
            }

            _aramaMetni = value;
            OnPropertyChanged(nameof(AramaMetni));
            OnPropertyChanged(nameof(AramaAktif));
            OnPropertyChanged(nameof(GunGruplamaAktif));
            OnPropertyChanged(nameof(TarihCipleriGoster));
            FiltreUygula();
        }
    }

    public bool AramaAktif => !string.IsNullOrWhiteSpace(AramaMetni);

    // Sadece benimkileri göster: bayrak açık olan kullanıcı bu ekranı kendine
    // göre görür — kapsam SUNUCUDA yürür. Bayrak kapalıysa kurulum her zaman "hepsi".
    public bool SadeceBenimGosterilsin { get; }
    public bool SadeceBenim => _sadeceBenim == true;

    /// <summary>
    /// Only-mine sends true; otherwise null is passed for the scope argument.
    /// </summary>
    private bool? SunucuyaGidenKapsam()
        => SadeceBenim ? true : null;

    /// <summary>
    /// Raises SadeceBenim even when nothing changes, so a bound toggle returns to the real value
    /// when the flag is off or the value is the same.
    /// </summary>
    public void SadeceBenimDegistir(bool yeni)
    {
        if (!SadeceBenimGosterilsin || SadeceBenim == yeni)
        {
            OnPropertyChanged(nameof(SadeceBenim));
            return;
        }

        // Havuz bu kapsama göre kurulduğundan kapsam değişince boşaltılıp yeniden yüklenir.
        _sadeceBenim = yeni;
        OnPropertyChanged(nameof(SadeceBenim));
        // The pool was built for the old scope, so it is emptied and the list cleared before a
        // fresh load is started without awaiting it.
        KovaOnbelleginiBosalt();
        _gorunenKagitlar = new();
        Liste.ReplaceAll(null);
        Hata = null;
        Yukleniyor = true;
        NotifyOzet();
        OnPropertyChanged(nameof(BosListe));
        YukleAsync();
    }

    /// <summary>
    /// Restores the default tabs, search, day and the user's default scope without a server call; a
    /// scope change is picked up by YukleAsync's pool-scope check on the next load.
    /// </summary>
    public void FiltreleriSifirla()
    {
        _seciliGun = null;
        AramaMetni = string.Empty;
        _seciliSekmeler.Clear();
        foreach (var s in FiyatlamaDurumFiltresiExt.VarsayilanSekmeler)
        {
            _seciliSekmeler.Add(s);
        }
        SekmeleriBildir();
        _sadeceBenim = SadeceBenimGosterilsin;
        OnPropertyChanged(nameof(SadeceBenim));
    }

    /// <summary>
    /// Day headers appear only in archive view and only while no search is active.
    /// </summary>
    public bool GunGruplamaAktif => ArsivGorunumu && !AramaAktif;

    public bool ArsivGorunumu => FiyatlamaDurumFiltresiExt.GunGruplamaliMi(_seciliSekmeler);

    public bool OzetKartlariGoster => !ArsivGorunumu;

    /// <summary>
    /// Rebuilds the visible list from the pool. For each selected tab in Secililer order, records
    /// matching all search tokens are taken, duplicates already seen under an earlier tab are
    /// skipped, each record's day is counted for the chips, and the record is kept if it matches
    /// the selected day. Example: Bekleyen holds A and B and Onaylandi holds B and C; B stays under
    /// Bekleyen and the breakdown becomes Bekleyen 2, Onaylandi 1.
    /// </summary>
    private void FiltreUygula()
    {
        var tokenlar = TurkceArama.Tokenize(AramaMetni);
        var secili = Secililer();
        var goruntuSeen = new HashSet<string>(StringComparer.Ordinal);
        var filtreli = new List<FiyatlamaListeDto>();
        var dagilim = new List<(FiyatlamaDurumFiltresi Durum, int Adet)>();
        var gunler = new SortedDictionary<string, int>(StringComparer.Ordinal);
        // Arşiv görünümünde seçili gün uygulanmaz.
        var seciliGun = ArsivGorunumu ? null : _seciliGun;
        // The loop variable is a tab filter, despite its name.
        foreach (var gunSecimi in secili)
        {
            var baslangic = filtreli.Count;
            foreach (var kayit in Kova(gunSecimi)
                         .Where(x => tokenlar.Length == 0 || TurkceArama.IcerirHepsi(x.Aranan, tokenlar))
                         .Select(x => x.Kayit))
            {
                if (!goruntuSeen.Add(KagitAnahtari(kayit)))
                {
                    continue; // sekme kesişiminde tekrar — birinci kopyayı tut
                }

                var gun = FiyatlamaArsiv.GunAnahtari(kayit.Tarih);
                // Counting before the day check makes every chip show its full count while a
                // single day is selected.
                gunler[gun] = gunler.GetValueOrDefault(gun) + 1; // gün filtresinden önce sayılır
                if (seciliGun is null || gun == seciliGun)
                {
                    filtreli.Add(kayit);
                }
            }

            dagilim.Add((gunSecimi, filtreli.Count - baslangic));
        }

        // Recurses at most once, because the second pass runs with no selected day.
        if (seciliGun is not null && !gunler.ContainsKey(seciliGun))
        {
            // Seçili gün artık listede yok — seçimi bırakıp yeniden süz.
            _seciliGun = null;
            FiltreUygula();
            return;
        }

        // A key of three '-' separated parts is shown as day.month.year with day and month padded
        // to two digits; an empty key is labelled "Tarihsiz", and any other shape is shown
        // unchanged; the record count follows the label.
        TarihCipleri.ReplaceAll(gunler.Select(g => new TarihCipi(g.Key,
            (g.Key.Length == 0 ? "Tarihsiz" : TarihEtiketi(g.Key)) + $" · {g.Value}", g.Key == seciliGun)));
        OnPropertyChanged(nameof(TarihCipleriGoster));

        // The final order ignores tab order: series compared case-insensitively with null as
        // empty, then sequence number.
        _gorunenKagitlar = filtreli
            .OrderBy(k => k.Seri ?? string.Empty, StringComparer.OrdinalIgnoreCase)
            .ThenBy(k => k.Sira).ToList();

        _eslesmeDagilimi = dagilim
            .OrderBy(d => d.Durum)
            .ToList();

        Liste.ReplaceAll(GoruntuOgeleri());
        NotifyOzet();
        OnPropertyChanged(nameof(BosListe));
        OnPropertyChanged(nameof(BosMesaj));
        BitirdinBildir();

        // A zero count triggers a fetch, which itself returns early unless the list is empty, no
        // search is active and Bekleyen is selected.
        if (OnaylarimSayisi == 0)
        {
            _ = OnaylarimSayisiYukleAsync();
        }
    }

    private static string TarihEtiketi(string iso)
    {
        var p = iso.Split('-');
        return p.Length == 3 ? $"{p[2].PadLeft(2, '0')}.{p[1].PadLeft(2, '0')}.{p[0]}" : iso;
    }

    /// <summary>Görünüme giden tüm liste — ya düz kağıtlar
    /// ya da günler arasına serpiştirilmiş gün başlıkları.</summary>
    private List<object> GoruntuOgeleri()
    {
        if (!GunGruplamaAktif)
        {
            return _gorunenKagitlar.Cast<object>().ToList();
        }

        var oge = new List<object>();
        foreach (var ozet in FiyatlamaArsiv.GunlereAyir(_gorunenKagitlar))
        {
            // Relies on the constructor having loaded _gunOverride, because the value is
            // dereferenced here with the null-forgiving operator.
            var acik = FiyatlamaArsiv.GunAcikMi(ozet.GunAnahtari, _pencereBaslangici, _gunOverride!);
            var grup = new FiyatlamaGunGrubu(ozet, acik);
            oge.Add(grup);
            if (grup.Acik)
            {
                oge.AddRange(grup.Kayitlar);
            }
        }

        return oge;
    }

    /// <summary>Gün başlığına tıklanınca grubu açar ya da kapatır;
    /// seçim yerel ayarlarda saklanır.</summary>
    public void GunAcKapa(FiyatlamaGunGrubu grup)
    {
        if (grup.Acik)
        {
            GrubuKapat(grup);
            (_gunOverride ??= new(StringComparer.Ordinal))[grup.GunAnahtari] = false;
            OverrideYaz(grup.GunAnahtari);
            return;
        }

        if (!FiyatlamaArsiv.AkordeonAc(Liste, grup, grup.Kayitlar))
        {
            return;
        }

        grup.Acik = true;
        (_gunOverride ??= new(StringComparer.Ordinal))[grup.GunAnahtari] = true;
        OverrideYaz(grup.GunAnahtari);
    }

    private void GrubuKapat(FiyatlamaGunGrubu grup)
    {
        FiyatlamaArsiv.AkordeonKapat(Liste, grup);
        grup.Acik = false;
    }

    /// <summary>
    /// Writes the override map as JSON; a null or empty map removes the setting by storing null.
    /// </summary>
    private void OverrideYaz(string? korunacak = null)
    {
        var surum = _gunOverride;
        if (surum is null || surum.Count == 0)
        {
            _ayarlar.Set(OverrideAnahtari, null);
            return;
        }

        // Over the cap, the protected key sorts first, then the other keys in descending ordinal
        // order, and the first 40 are kept. Example: with 41 entries and the toggled key being the
        // smallest, it is still kept, and the smallest of the other 40 is dropped.
        if (surum.Count > OverrideTavan)
        {
            surum = surum.OrderByDescending(p => korunacak != null && p.Key == korunacak)
                         .ThenByDescending(p => p.Key, StringComparer.Ordinal)
                         .Take(OverrideTavan)
                         .ToDictionary(p => p.Key, p => p.Value, StringComparer.Ordinal);
            // The trimmed copy replaces the static map, so memory matches what is stored.
            _gunOverride = surum;
        }

        // A NotSupportedException from serialization is swallowed and the setting is left as it
        // was.
        try
        {
            _ayarlar.Set(OverrideAnahtari, JsonSerializer.Serialize(surum));
        }
        catch (NotSupportedException)
        {
        }
    }

    /// <summary>
    /// Blank or missing settings, a JSON null and malformed JSON all give an empty map, so startup
    /// continues; a parsed map is copied into one with an ordinal comparer like the other maps.
    /// </summary>
    private static Dictionary<string, bool> OverrideOku(ISettingsStore ayarlar)
    {
        var ham = ayarlar.Get(OverrideAnahtari);
        if (string.IsNullOrWhiteSpace(ham))
        {
            return new(StringComparer.Ordinal);
        }

        // Bozuk ayar değeri uygulamayı açılışta düşürmemeli.
        try
        {
            var okunan = JsonSerializer.Deserialize<Dictionary<string, bool>>(ham);
            return okunan is null ? new(StringComparer.Ordinal) : new(okunan, StringComparer.Ordinal);
        }
        catch (JsonException)
        {
            return new(StringComparer.Ordinal);
        }
    }

    /// <summary>Ayarlar'daki toplu sıfırlama: yerelde tutulan gün
    /// başlığı seçimleri de silinir.</summary>
    internal static void OverrideTemizle(ISettingsStore ayarlar)
    {
        _gunOverride = null;
        ayarlar.Set(OverrideAnahtari, null);
    }

    public bool BekleyenSecili => _seciliSekmeler.Contains(FiyatlamaDurumFiltresi.Bekleyen);
    public bool OnaylandiSecili => _seciliSekmeler.Contains(FiyatlamaDurumFiltresi.Onaylandi);
    public bool ResmilestiSecili => _seciliSekmeler.Contains(FiyatlamaDurumFiltresi.Resmilesti);

    /// <summary>
    /// With a search, shows the tab label, match count and, when more than one tab contributed, the
    /// per-tab counts; without a search, the document count. Archive view adds line and amount
    /// totals.
    /// </summary>
    public string SayfaAltBaslik
    {
        get
        {
            var baslik = AramaAktif
                ? $"{FiyatlamaDurumFiltresiExt.Etiket(_seciliSekmeler)} · Arama · {_gorunenKagitlar.Count} eşleşme"
                  + (_eslesmeDagilimi.Count > 1
                      ? " · " + string.Join(" · ", _eslesmeDagilimi.Select(d => $"{FiyatlamaDurumFiltresiExt.Etiket(d.Durum)} {d.Adet}"))
                      : string.Empty)
                : $"{FiyatlamaDurumFiltresiExt.Etiket(_seciliSekmeler)} · {_gorunenKagitlar.Count} belge";

            return baslik + (ArsivGorunumu ? " · " + OzetKalemText + " kalem · " + OzetTutarText : string.Empty);
        }
    }

    public int ToplamKalem => _gorunenKagitlar.Sum(l => l.SatirSayisi);
    public decimal ToplamTutarSum => _gorunenKagitlar.Sum(l => l.ToplamTutar);

    public string OzetBelgeText => _gorunenKagitlar.Count.ToString(TrKultur);
    public string OzetKalemText => ToplamKalem.ToString(TrKultur);
    /// <summary>
    /// "N2" with tr-TR groups thousands with dots and uses a decimal comma, e.g. 1234.5 becomes
    /// "₺1.234,50".
    /// </summary>
    public string OzetTutarText => "₺" + ToplamTutarSum.ToString("N2", TrKultur);

    /// <summary>
    /// Raises every header and summary property derived from the visible records.
    /// </summary>
    private void NotifyOzet()
    {
        foreach (var p in new[] { nameof(Baslik), nameof(SayfaAltBaslik), nameof(ToplamKalem),
                                  nameof(ToplamTutarSum), nameof(OzetBelgeText),
                                  nameof(OzetKalemText), nameof(OzetTutarText) })
        {
            OnPropertyChanged(p);
        }
    }

    /// <summary>
    /// True only after loading has finished, with no error and no visible records.
    /// </summary>
    public bool BosListe => !Yukleniyor && _gorunenKagitlar.Count == 0 && Hata is null;

    public string BosMesaj
    {
        get
        {
            if (!AramaAktif)
            {
                return FiyatlamaDurumFiltresiExt.BosMesaj(_seciliSekmeler);
            }

            return AramaBosMesaji();
        }
    }

    /// <summary>
    /// With every enum value selected the message is generic; otherwise it names the selected tabs,
    /// using the singular suffix for one tab, and suggests opening the other chips.
    /// </summary>
    private static string AramaBosMesaji()
    {
        if (_seciliSekmeler.Count >= Enum.GetValues<FiyatlamaDurumFiltresi>().Length)
        {
            return "Hiçbir sekmede aramanıza uyan beyaz kağıt yok.";
        }

        var ekSekmeler = _seciliSekmeler.Count == 1 ? "sekmesinde" : "sekmelerinde";
        return $"{FiyatlamaDurumFiltresiExt.Etiket(_seciliSekmeler)} {ekSekmeler} aramanıza uyan beyaz kağıt yok. Kağıt başka bir sekmede olabilir — diğer çipleri de açıp tekrar deneyin.";
    }

    public string Baslik => $"Beyaz Kağıtlar ({_gorunenKagitlar.Count})";

    /// <summary>
    /// Hidden for the depot role; otherwise shown for developers or when any selected tab is an
    /// archive tab.
    /// </summary>
    public bool GunlukPdfGoster
        => !RolGuard.IsDepocu()
           && (RolGuard.IsGelistirici()
           || _seciliSekmeler.Any(s => s.ArsivMi()));

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BitirdinGoster), nameof(BitirdinMetni))]
    public partial int OnaylarimSayisi { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OnaylarimPdfEtkin))]
    public partial bool OnaylarimPdfYukleniyor { get; set; }

    /// <summary>
    /// The "you finished" card replaces the empty message only for an empty Bekleyen view without
    /// search, once the count is above zero.
    /// </summary>
    public bool BitirdinGoster => BosListe && !AramaAktif && BekleyenSecili && OnaylarimSayisi > 0;

    public string BitirdinMetni => $"Bekleyen beyaz kağıt kalmadı. Bugün {OnaylarimSayisi} fatura onayladın.";

    public bool BosMesajGoster => BosListe && !BitirdinGoster;

    public bool OnaylarimPdfEtkin => !OnaylarimPdfYukleniyor;

    private void BitirdinBildir()
    {
        OnPropertyChanged(nameof(BitirdinGoster));
        OnPropertyChanged(nameof(BosMesajGoster));
    }

    /// <summary>
    /// Fetches today's approval count only in the state where BitirdinGoster can use it. Any
    /// failure sets the count to zero, which hides the card; the finally block re-raises both card
    /// flags.
    /// </summary>
    public async Task OnaylarimSayisiYukleAsync()
    {
        if (!BosListe || AramaAktif || !BekleyenSecili)
        {
            return;
        }

        try
        {
            var yanit = await _api.GetOnaylarimSayisiAsync(Bugun());
            OnaylarimSayisi = yanit.Sayi;
        }
        catch
        {
            OnaylarimSayisi = 0;
        }
        finally
        {
            BitirdinBildir();
        }
    }

    /// <summary>
    /// The Turkish-time date in invariant yyyy-MM-dd form, sent to the API.
    /// </summary>
    private static string Bugun() => TrBugun().ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Uses the "Turkey Standard Time" zone; if that id is missing or invalid on the machine, the
    /// machine's local date is used instead.
    /// </summary>
    internal static DateTime TrBugun()
    {
        try
        {
            var tr = TimeZoneInfo.FindSystemTimeZoneById("Turkey Standard Time");
            return TimeZoneInfo.ConvertTime(DateTimeOffset.UtcNow, tr).Date;
        }
        catch (TimeZoneNotFoundException)
        {
            return DateTime.Today; // TR saat dilimi bulunamazsa yerel gün
        }
        catch (InvalidTimeZoneException)
        {
            return DateTime.Today;
        }
    }

    /// <summary>
    /// A second call while one is running returns null without a request. A 404 gets its own
    /// message; any other failure status throws from EnsureSuccessStatusCode and ends in Hata. The
    /// response is disposed by using.
    /// </summary>
    public async Task<byte[]?> OnaylarimPdfAsync()
    {
        if (OnaylarimPdfYukleniyor)
        {
            return null;
        }

        OnaylarimPdfYukleniyor = true;
        Hata = null;
        try
        {
            using var yanit = await _pdfApi.GetOnaylarimPdfAsync(Bugun());
            if (yanit.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                Hata = "\"Bugün onayladıklarım\" dökümü sunucuda henüz açılmadı.";
                return null;
            }

            yanit.EnsureSuccessStatusCode();
            return await yanit.Content.ReadAsByteArrayAsync();
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex);
            return null;
        }
        finally
        {
            OnaylarimPdfYukleniyor = false;
        }
    }

    // Son seçili sekme kaldırılamaz.
    public void SekmeSecimiDegistir(FiyatlamaDurumFiltresi sekme, bool secili)
    {
        // A request that changes nothing, or that would remove the last tab, only re-raises the
        // tab properties so bound chips return to the real state.
        if (secili == _seciliSekmeler.Contains(sekme) || (!secili && _seciliSekmeler.Count <= 1))
        {
            SekmeleriBildir();
            return;
        }

        if (secili)
        {
            _seciliSekmeler.Add(sekme);
        }
        else
        {
            _seciliSekmeler.Remove(sekme);
        }

        SekmeleriBildir();

        // Havuzda olmayan ve gelmekte de olmayan bir kova varsa yeniden yükle.
        if (FiyatlamaDurumFiltresiExt.Kovalar(Secililer()).Any(k => !_havuz.ContainsKey(k) && !_istenenKovalar.ContainsKey(k)))
        {
            _gorunenKagitlar = new();
            Liste.ReplaceAll(null);
            Hata = null;
            Yukleniyor = true;
            NotifyOzet();
            OnPropertyChanged(nameof(BosListe));
            YukleAsync();
        }
        else
        {
            FiltreUygula();
        }
    }

    [RelayCommand]
    public async Task YukleAsync()
    {
        _cts?.Cancel();
        _cts = new CancellationTokenSource();
        var ct = _cts.Token;

        Yukleniyor = true;
        Hata = null;
        OnPropertyChanged(nameof(BosListe));

        // Havuz başka bir kapsamla kurulduysa geçersizdir.
        if (_havuzKapsam != SadeceBenim)
        {
            KovaOnbelleginiBosalt();
        }

        _havuzKapsam = SadeceBenim;
        var kovalar = FiyatlamaDurumFiltresiExt.Kovalar(Secililer());
        foreach (var k in kovalar)
        {
            _istenenKovalar[k] = ct;
        }

        string? hata = null;
        try
        {
            // Each bucket is handled on its own: a cancellation is rethrown, while any other error
            // keeps the first message and releases that bucket's marker so a later tab change can
            // request it again; the other buckets still fill the pool.
            await Task.WhenAll(kovalar.Select(async kova =>
            {
                try
                {
                    var liste = await _api.GetFiyatlandirmaListeAsync(null, kova, SunucuyaGidenKapsam(), ct);
                    // Checked after the await so a superseded load cannot overwrite the pool with
                    // results for an old request.
                    ct.ThrowIfCancellationRequested();
                    _havuz[kova] = HavuzKur(liste);
                }
                catch (Exception) when (ct.IsCancellationRequested)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    hata ??= HataBildir.Mesaj(ex);
                    DamgayiBirak(kova, ct);
                }
            }));
            // Results are published only by a load that was not superseded.
            ct.ThrowIfCancellationRequested();
            Hata = hata;
            FiltreUygula();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // A cancelled load releases only the markers that still carry its own token, leaving
            // markers of the newer load.
            foreach (var k in kovalar)
            {
                DamgayiBirak(k, ct);
            }
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex);
        }
        finally
        {
            // Only the current load clears the loading state, so a superseded one cannot hide the
            // newer load's spinner.
            if (!ct.IsCancellationRequested)
            {
                Yukleniyor = false;
                OnPropertyChanged(nameof(BosListe));
                _ = OnaylarimSayisiYukleAsync();
            }
        }
    }

    /// <summary>
    /// Stores each record with its AramaIndeksi, so searches match against that text.
    /// </summary>
    private static List<(FiyatlamaListeDto Kayit, string Aranan)> HavuzKur(
        List<FiyatlamaListeDto> liste)
        => liste.Select(l => (l, l.AramaIndeksi)).ToList();

    /// <summary>Seçili günün beyaz kağıtlarının özet PDF'i; hata olursa
    /// Hata doldurulur ve null döner.</summary>
    public async Task<byte[]?> GunlukPdfAsync(System.DateOnly tarih, IReadOnlyList<string>? plasiyerler = null, CancellationToken ct = default)
    {
        if (PdfYukleniyor)
        {
            return null;
        }

        PdfYukleniyor = true;
        Hata = null;
        try
        {
            var secilenler = (plasiyerler ?? Array.Empty<string>()).Where(p => !string.IsNullOrWhiteSpace(p)).ToList();
            return await ApiHata.IcerikVeyaHataAsync(
                await _pdfApi.GetFiyatlandirmaGunlukPdfAsync(tarih.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), secilenler.Count > 0 ? secilenler[0] : null, secilenler.Count > 0 ? secilenler : null, ct), ct);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            return null;
        }
        catch (Exception ex)
        {
            Hata = HataBildir.Mesaj(ex);
            return null;
        }
        finally
        {
            PdfYukleniyor = false;
        }
    }

    // ---- plasiyer alt-grubu ------------
    public BulkObservableCollection<GunlukPlasiyerSecim> GunlukPlasiyerler { get; } = new();

    /// <summary>
    /// The salesperson filter is offered only when the day has at least two salespeople.
    /// </summary>
    public bool PlasiyerSuzgecGoster => GunlukPlasiyerler.Count >= 2;

    /// <summary>Seçili plasiyer kodları; seçim yoksa bütün gün.</summary>
    public IReadOnlyList<string> SeciliPlasiyerKodlari
        => GunlukPlasiyerler.Where(p => p.Secili).Select(p => p.Kod).ToList();

    public bool PlasiyerSecimVar => GunlukPlasiyerler.Any(p => p.Secili);

    /// <summary>
    /// Example: two selected salespeople with 3 and 5 invoices give "2 plasiyer · 8 fatura"; with
    /// none selected the day total is shown instead.
    /// </summary>
    public string PlasiyerOzet
    {
        get
        {
            var secili = GunlukPlasiyerler.Where(p => p.Secili).ToList();
            if (secili.Count == 0)
            {
                return $"Günün tamamı  ·  {_gunlukToplamFatura} fatura";
            }

            var faturaSayisi = secili.Sum(p => p.FaturaSayisi);
            if (secili.Count == 1)
            {
                return $"{secili[0].Kod}  ·  {faturaSayisi} fatura";
            }

            return $"{secili.Count} plasiyer  ·  {faturaSayisi} fatura";
        }
    }

    public void PlasiyerSecimTemizle()
    {
        foreach (var p in GunlukPlasiyerler)
        {
            p.Secili = false;
        }
    }

    /// <summary>
    /// Raises the two properties that depend on which salespeople are selected.
    /// </summary>
    private void PlasiyerSecimDegisti()
    {
        OnPropertyChanged(nameof(PlasiyerSecimVar));
        OnPropertyChanged(nameof(PlasiyerOzet));
    }

    /// <summary>O günün plasiyer dağılımı.</summary>
    public async Task GunlukPlasiyerleriYukleAsync(System.DateOnly tarih)
    {
        _plasiyerCts?.Cancel();
        var cts = new CancellationTokenSource();
        _plasiyerCts = cts;

        List<GunlukPlasiyerDto> liste;
        try
        {
            liste = await _api.GetFiyatlandirmaGunlukPlasiyerlerAsync(
                tarih.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), cts.Token);
        }
        catch (Exception) when (cts.Token.IsCancellationRequested)
        {
            return;
        }
        catch
        {
            liste = new();
        }

        // Also covers a request that completed but was superseded before this point.
        if (cts.Token.IsCancellationRequested)
        {
            return;
        }

        // Önceki seçim, listede hâlâ bulunan plasiyerler için korunur.
        var onceki = SeciliPlasiyerKodlari.ToHashSet(StringComparer.OrdinalIgnoreCase);
        _gunlukToplamFatura = liste.Sum(p => p.FaturaSayisi);
        // Each item gets PlasiyerSecimDegisti as a callback, and the flags are raised once more
        // after the list is replaced.
        GunlukPlasiyerler.ReplaceAll(liste.Select(p =>
            new GunlukPlasiyerSecim(p, onceki.Contains(p.Plasiyer), PlasiyerSecimDegisti)));
        OnPropertyChanged(nameof(PlasiyerSuzgecGoster));
        PlasiyerSecimDegisti();
    }
}
