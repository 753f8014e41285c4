/*
 * Keeps the full list of pending order rows from the service and derives the visible rows by
 * applying district, salesperson and column text filters in FiltreyiUygula. LoadAsync shows the
 * disk cache first when it has rows, then replaces it with the live result and rebuilds the
 * district tree and salesperson list. District and salesperson choices are saved to the settings
 * store. The flag _filtreUygulamaDurduruldu stops per-item callbacks from re-running the filter
 * while selections change in bulk. Grid selection comes in through SecimleriYenile, which enables
 * the close and cancel-approval commands; each command calls the service, reloads, and then sets a
 * status message.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Bekleyen sipariş satırları: il/ilçe, pazarlamacı ve kolon filtreleri; seçili
/// satırlar kapatılabilir (tamamen veya kısmen) ya da onayı iptal edilebilir.
/// </summary>
public sealed partial class BekleyenSiparisViewModel : ObservableObject
{
    /// <summary>
    /// Supplies the cached and live pending rows and runs the close, partial close and
    /// cancel-approval actions.
    /// </summary>
    private readonly ISiparisService _service;
    private readonly ISettingsStore _settings;
    /// <summary>
    /// True only while the constructor sets SeciliPlasiyer; OnSeciliPlasiyerChanged checks it.
    /// </summary>
    private bool _kuruluyor;

    // KolonFiltre filtre metni değişince FiltreDegisti çağrılıyor.
    public IReadOnlyList<KolonFiltre> Filtreler { get; }

    /// <summary>
    /// Settings key for the chosen salesperson; null is written when the choice is cleared.
    /// </summary>
    const string PlasiyerSecimAyarKey = "bs_plasiyer_secim";
    /// <summary>
    /// Display name for the group of rows that have a district but no province. It is also matched
    /// at sorting time to place that group last.
    /// </summary>
    const string IlceFiltreIlsiz = "(İl belirtilmemiş)";

    /// <summary>
    /// Settings key under which the selected district keys are stored, joined by newline
    /// characters.
    /// </summary>
    const string IlceSecimAyarKey = "bs_ilce_secim";

    /// <summary>
    /// Seçili pazarlamacı; boşsa pazarlamacı filtresi kapalı. Seçim ayarlara kaydedilir.
    /// </summary>
    [ObservableProperty]
    private string? _seciliPlasiyer;

    public bool PlasiyerFiltresiAktif => !string.IsNullOrWhiteSpace(SeciliPlasiyer);

    /// <summary>
    /// Shows the chosen salesperson on the picker button, or the generic caption when none is
    /// chosen.
    /// </summary>
    public string PlasiyerLabel =>
        string.IsNullOrWhiteSpace(SeciliPlasiyer) ? "Pazarlamacı" : SeciliPlasiyer!;

    /// <summary>
    /// Pazarlamacı seçimi, seçili bir pazarlamacı varsa veya listede en az bir
    /// pazarlamacı bulunuyorsa görünür.
    /// </summary>
    public bool PlasiyerFiltresiGoster => PlasiyerFiltresiAktif || MevcutPlasiyerler.Count > 0;

    /// <summary>
    /// Liste PDF'i yalnız tek pazarlamacıya ait listede (seçili pazarlamacı ya da
    /// listede tek pazarlamacı) basılabilir.
    /// </summary>
    public bool ListePdfUygun =>
        Satirlar.Count > 0 && (PlasiyerFiltresiAktif || MevcutPlasiyerler.Count == 1);

    /// <summary>
    /// Example: with no salesperson chosen and only "Ali" in MevcutPlasiyerler this returns "Ali";
    /// with two or more names it returns null.
    /// </summary>
    public string? ListePdfPlasiyer =>
        !string.IsNullOrWhiteSpace(SeciliPlasiyer) ? SeciliPlasiyer
        : (MevcutPlasiyerler.Count == 1 ? MevcutPlasiyerler[0] : null);

    /// <summary>
    /// Built from _tumSatirlar, not from the filtered rows, so the choices do not shrink as other
    /// filters narrow the list. Names are trimmed and blanks dropped. Distinct is ordinal and
    /// case-sensitive, so "ali" and "Ali" both appear; only the ordering uses the Turkish culture
    /// and ignores case.
    /// </summary>
    private void PlasiyerleriYenidenKur()
    {
        var plasiyerSiralayici = StringComparer.Create(CultureInfo.GetCultureInfo("tr-TR"), true);
        var sirali = _tumSatirlar
            .Select(s => s.Plasiyer?.Trim())
            .Where(p => !string.IsNullOrEmpty(p))
            .Distinct()
            .OrderBy(p => p!, plasiyerSiralayici)
            .ToList();
        MevcutPlasiyerler.ReplaceAll(sirali);
        // These properties depend on the count of MevcutPlasiyerler, so they must be raised after
        // ReplaceAll.
        OnPropertyChanged(nameof(PlasiyerFiltresiGoster));
        OnPropertyChanged(nameof(ListePdfUygun));
        OnPropertyChanged(nameof(ListePdfPlasiyer));
    }

    /// <summary>
    /// Görünen satırlardaki "il / ilçe" adlarının sıralı, virgülle ayrılmış listesi.
    /// </summary>
    public string SeciliBolgelerEtiketi
    {
        get
        {
            var siralayici = StringComparer.Create(CultureInfo.GetCultureInfo("tr-TR"), true);
            // Reads only the visible rows. Rows without a district are skipped, and a row without
            // a province shows the district alone. Example: Il "Ankara" and Ilce " Çankaya "
            // become "Ankara / Çankaya".
            var ilceler = Satirlar
                .Select(s =>
                {
                    var ilce = string.IsNullOrWhiteSpace(s.Ilce) ? null : s.Ilce!.Trim();
                    if (ilce is null) return null;
                    var il = string.IsNullOrWhiteSpace(s.Il) ? null : s.Il!.Trim();
                    return il is null ? ilce : $"{il} / {ilce}";
                })
                .Where(x => x is not null)
                .Select(x => x!)
                .Distinct()
                .OrderBy(x => x, siralayici)
                .ToList();
            // Fallback caption when no visible row has a district.
            return ilceler.Count == 0 ? "Seçili ilçeler" : string.Join(", ", ilceler);
        }
    }

    // BulkObservableCollection: filtre/satır değişince tek seferinde ReplaceAll.
    public BulkObservableCollection<BekleyenSiparis> Satirlar { get; } = new();
    /// <summary>
    /// The full unfiltered list. LoadAsync replaces it as a whole, and every filter pass starts
    /// from it.
    /// </summary>
    private IReadOnlyList<BekleyenSiparis> _tumSatirlar = Array.Empty<BekleyenSiparis>();

    public BulkObservableCollection<string> MevcutPlasiyerler { get; } = new();

    /// <summary>
    /// Aktif filtre çipleri.
    /// </summary>
    public ObservableCollection<AktifFiltreChip> AktifFiltreler { get; } = new();

    // Hiçbir ilçe seçili değil = ilçe filtresi kapalı, tüm liste dahil.
    // Kaydedilen seçim, mevcut veride olmayan ilçeler düşürülerek uygulanır (EtkinIlceFiltresi).
    private readonly HashSet<string> _seciliIlceAnahtarlari = new(StringComparer.Ordinal);
    /// <summary>
    /// Every district key present in the current data. IlceFiltresiniYenidenKur rebuilds it, and it
    /// bounds which saved keys are effective.
    /// </summary>
    private readonly HashSet<string> _tumIlceAnahtarlari = new(StringComparer.Ordinal);

    /// <summary>
    /// Province→district checkbox tree shown in the district picker, rebuilt on every load.
    /// </summary>
    public BulkObservableCollection<IlceFiltreSehir> MevcutIlFiltresi { get; } = new();

    /// <summary>
    /// Copy of the grid's selected rows. It is filled only by SecimleriYenile and cleared after
    /// each successful live load.
    /// </summary>
    public ObservableCollection<BekleyenSiparis> Secimler { get; } = new();

    public BekleyenSiparisViewModel(ISiparisService service, ISettingsStore settings)
    {
        _service = service;
        _settings = settings;
        // Saved keys are loaded as they are, even if the current data lacks them.
        // EtkinIlceFiltresi later intersects them with the loaded districts.
        foreach (var anahtar in (settings.Get(IlceSecimAyarKey) ?? string.Empty)
                     .Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            _seciliIlceAnahtarlari.Add(anahtar);
        }

        // Each column key must match a case in KolonMetni; any other key would search an empty
        // string.
        Filtreler =
        [
            new KolonFiltre("Tarih", "Tarih", FiltreDegisti),
            new KolonFiltre("TeklifNo", "Teklif No", FiltreDegisti),
            new KolonFiltre("BelgeNo", "Belge No", FiltreDegisti),
            new KolonFiltre("Cari", "Cari", FiltreDegisti),
            new KolonFiltre("Plasiyer", "Plasiyer", FiltreDegisti),
            new KolonFiltre("Stok", "Stok", FiltreDegisti),
            new KolonFiltre("Urun", "Ürün", FiltreDegisti),
            new KolonFiltre("Miktar", "Açık/Toplam", FiltreDegisti),
            new KolonFiltre("Tutar", "Açık Tutar", FiltreDegisti),
            new KolonFiltre("SonAksiyon", "Son Aksiyon", FiltreDegisti),
        ];

        // Kayıtlı plasiyer tercihi kurulumda uygulanıyor; bu sırada ayar tekrar yazılmaz
        // ve filtre uygulanmaz.
        _kuruluyor = true;
        var plasiyerTercihi = settings.Get(PlasiyerSecimAyarKey);
        SeciliPlasiyer = string.IsNullOrWhiteSpace(plasiyerTercihi) ? null : plasiyerTercihi;
        _kuruluyor = false;
    }

    /// <summary>
    /// True when any column filter reports itself active. Raised by hand after column filters
    /// change.
    /// </summary>
    public bool FiltreAktif => Filtreler.Any(f => f.FiltreAktif);
    
    /// <summary>
    /// Set during bulk changes so per-item callbacks (FiltreDegisti, IlceSecimDegisti) return at
    /// once instead of filtering once per item.
    /// </summary>
    private bool _filtreUygulamaDurduruldu;
    
    private void FiltreDegisti()
    {
        if (_filtreUygulamaDurduruldu) return;
        FiltreyiUygula();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>
    /// Kolon filtre alanlarındaki metinleri siler
    /// </summary>
    public void FiltreleriTemizle()
    {
        // Nothing to clear, so no needless refilter.
        if (!FiltreAktif) return;
        // Each text reset would otherwise refilter once per column. With the flag set, the filter
        // runs once afterwards.
        _filtreUygulamaDurduruldu = true;
        foreach (var f in Filtreler) f.Filtre = string.Empty;
        _filtreUygulamaDurduruldu = false;
        FiltreyiUygula();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>
    /// Builds a lazy query from all rows and narrows it by the effective districts, then the
    /// salesperson, then each column's tokens. The conditions are ANDed, and the query is
    /// materialized once into Satirlar.
    /// </summary>
    private void FiltreyiUygula()
    {
        IEnumerable<BekleyenSiparis> sorgu = _tumSatirlar;

        var etkinIlceler = EtkinIlceFiltresi();
        if (etkinIlceler.Count > 0)
        {
            sorgu = sorgu.Where(s =>
            {
                // A row with no district yields a null key, so such rows are hidden whenever a
                // district filter is active.
                var k = IlceAnahtari(s.Il, s.Ilce);
                return k is not null && etkinIlceler.Contains(k);
            });
        }

        if (!string.IsNullOrWhiteSpace(SeciliPlasiyer))
        {
            // The row's salesperson is trimmed and compared without regard to case, so " ali "
            // matches a chosen "Ali".
            sorgu = sorgu.Where(s => string.Equals(s.Plasiyer?.Trim(), SeciliPlasiyer, StringComparison.OrdinalIgnoreCase));
        }

        foreach (var filtre in Filtreler)
        {
            var tokenlar = TurkceArama.Tokenize(filtre.Filtre);
            // A column whose filter text yields no tokens adds no condition.
            if (tokenlar.Length == 0) continue;
            var kolon = filtre.Kolon;
            // Each Where keeps its own column key and token array. They are evaluated only when
            // ToList runs below.
            sorgu = sorgu.Where(s => TurkceArama.IcerirHepsi(KolonMetni(s, kolon), tokenlar));
        }

        // Headers, PDF state and chips depend on the new visible rows, so they are refreshed after
        // the replace.
        Satirlar.ReplaceAll(sorgu.ToList());
        OnPropertyChanged(nameof(Baslik));
        OnPropertyChanged(nameof(ListePdfUygun));
        NotifyPdfDurum();
        AktifFiltreleriKur();
    }

    /// <summary>Kolon, ilçe veya pazarlamacı filtresinden biri açıksa.</summary>
    public bool HerhangiFiltreAktif => FiltreAktif || IlceFiltreAktif || PlasiyerFiltresiAktif;

    public bool AktifFiltreVar => AktifFiltreler.Count > 0;

    /// <summary>
    /// Aktif filtreleri chip koleksiyonuna çevirir — kolon filtreleri, ilçeler ve
    /// pazarlamacı tek tek; her chip'e, o filtreyi kaldıracak eylem bağlanıyor.
    /// </summary>
    private void AktifFiltreleriKur()
    {
        // Chips are rebuilt from scratch on every filter pass, so they always mirror the current
        // filter state.
        AktifFiltreler.Clear();
        foreach (var filtre in Filtreler)
        {
            if (string.IsNullOrWhiteSpace(filtre.Filtre)) continue;
            // The remove action clears this column's text. That goes through the column filter's
            // change callback, which re-applies the filter.
            var kf = filtre;
            AktifFiltreler.Add(new AktifFiltreChip($"{kf.Baslik}: {kf.Filtre.Trim()}", () => kf.Filtre = string.Empty));
        }

        if (IlceFiltreAktif)
        {
            // Labels come from the checked items in the current tree. A saved key missing from the
            // data has no item and is not named.
            var ilceAdlari = MevcutIlFiltresi
                .SelectMany(s => s.Ilceler)
                .Where(i => i.Secili)
                .Select(i => i.Ad)
                .ToList();
            // Example: two checked districts give "İlçe: Çankaya, Keçiören"; five give "İlçe: 5
            // seçili".
            var etiket = ilceAdlari.Count == 0
                ? "İlçe"
                : ilceAdlari.Count <= 3
                    ? $"İlçe: {string.Join(", ", ilceAdlari)}"
                    : $"İlçe: {ilceAdlari.Count} seçili";
            AktifFiltreler.Add(new AktifFiltreChip(etiket, IlceFiltresiniTemizle));
        }

        if (PlasiyerFiltresiAktif)
        {
            // Setting the property to null runs OnSeciliPlasiyerChanged, which saves the cleared
            // choice and refilters.
            AktifFiltreler.Add(new AktifFiltreChip($"Pazarlamacı: {SeciliPlasiyer}", () => SeciliPlasiyer = null));
        }

        OnPropertyChanged(nameof(HerhangiFiltreAktif));
        OnPropertyChanged(nameof(AktifFiltreVar));
    }

    public void TumFiltreleriTemizle()
    {
        // Nothing is active, so every step below is skipped.
        if (!HerhangiFiltreAktif) return;
        // Each clear method re-applies the filter itself, so this may filter up to three times.
        FiltreleriTemizle();
        IlceFiltresiniTemizle();

        // Plasiyer combobox'ı Filtrelerin dışında, ayrı bir secimde — FiltreleriTemizle
        // bunu dokunmadan bırakırdı, "Tümü" butonu hiçbir şey yapmamış gibi görünürdü.
        if (PlasiyerFiltresiAktif)
        {
            SeciliPlasiyer = null;
        }
    }

    /// <summary>
    /// Maps a column key to the normalized text its filter tokens are matched against. The Cari
    /// column joins title, code, branch name and branch code, so one query can hit any of them.
    /// </summary>
    private static string KolonMetni(BekleyenSiparis s, string kolon) => kolon switch
    {
        "Tarih" => TurkceArama.Normalize(s.Tarih),
        "TeklifNo" => TurkceArama.Normalize(s.TeklifNo),
        "BelgeNo" => TurkceArama.Normalize(s.BelgeNo),
        "Cari" => TurkceArama.Normalize(string.Join(" ", new[] { s.CariUnvan, s.CariKodu, s.SrmrkIsim, s.SrmrkKodu }.Where(x => !string.IsNullOrWhiteSpace(x)))),
        "Plasiyer" => TurkceArama.Normalize(s.Plasiyer),
        "Stok" => TurkceArama.Normalize(s.StokKodu),
        "Urun" => TurkceArama.Normalize(s.StokIsim),
        "Miktar" => TurkceArama.Normalize(s.MiktarGosterim),
        "Tutar" => TurkceArama.Normalize(s.FormatlanmisAcikTutar),
        "SonAksiyon" => TurkceArama.Normalize(s.SonAksiyonRozet),
        _ => string.Empty,
    };

    // İl+ilçe birlikte anah — aynı ilçe adı farklı illerde geçiyor; "(İl belirtilmemiş)"
    // altındaki ilçeler de diğer illerle çakışmasın diye anah düzeyinde ayrıştırıyor.
    private static string? IlceAnahtari(string? il, string? ilce)
    {
        // The key is the normalized province, a pipe, then the normalized district; a missing
        // province gives an empty prefix. Example: (null, "Merkez") gives "|" followed by the
        // normalized "Merkez", which cannot clash with any province's "Merkez".
        var ilceTemiz = ilce?.Trim();
        // No district means no key; callers treat such rows as having no district.
        if (string.IsNullOrEmpty(ilceTemiz)) return null;
        var ilTemiz = il?.Trim();
        var ilAnahtari = string.IsNullOrEmpty(ilTemiz) ? string.Empty : TurkceArama.Normalize(ilTemiz);
        return $"{ilAnahtari}|{TurkceArama.Normalize(ilceTemiz)}";
    }

    /// <summary>
    /// Aktif bölge filtresi: seçili anah ile güncel veride hala mevcut olanların
    /// kesişimi — yenilemeden sonra kaybolan seçimler sessizce düşürülür; boşa çıkınca
    /// filtre otomatik kapanır.
    /// </summary>
    private HashSet<string> EtkinIlceFiltresi()
    {
        // Works on a copy so saved keys absent from the current data stay stored and become active
        // again if that district reappears after a reload.
        var etkin = new HashSet<string>(_seciliIlceAnahtarlari, StringComparer.Ordinal);
        etkin.IntersectWith(_tumIlceAnahtarlari);
        return etkin;
    }

    /// <summary>
    /// The picker is shown when the data has at least two districts, or when a saved selection
    /// still matches the data.
    /// </summary>
    public bool IlceFiltreGorunur => _tumIlceAnahtarlari.Count > 1 || EtkinIlceFiltresi().Count > 0;

    /// <summary>
    /// Recomputed on every read from the selection and the current districts.
    /// </summary>
    public bool IlceFiltreAktif => EtkinIlceFiltresi().Count > 0;

    /// <summary>
    /// The flag is set while new items get their initial Secili value, so IlceSecimDegisti ignores
    /// any callback and nothing is saved or refiltered mid-build.
    /// </summary>
    private void IlceFiltresiniYenidenKur()
    {
        _filtreUygulamaDurduruldu = true;
        _tumIlceAnahtarlari.Clear();
        var trCulture = CultureInfo.GetCultureInfo("tr-TR");
        var ilAdSiralayici = System.StringComparer.Create(trCulture, true);
        // Display name per normalized province key; the first spelling met in the rows wins.
        var ilAdiByKey = new Dictionary<string, string>(StringComparer.Ordinal);
        var ilceByIl = new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);
        // Provinces in first-seen order. The list is sorted after grouping.
        var ilSirasi = new List<string>();

        foreach (var s in _tumSatirlar)
        {
            var ilceTemiz = s.Ilce?.Trim();
            if (string.IsNullOrEmpty(ilceTemiz)) continue;

            var ilTemiz = s.Il?.Trim();
            var ilKey = string.IsNullOrEmpty(ilTemiz) ? string.Empty : TurkceArama.Normalize(ilTemiz);
            if (!ilAdiByKey.ContainsKey(ilKey))
            {
                // Rows with an empty province are grouped under the fixed placeholder name.
                ilAdiByKey[ilKey] = string.IsNullOrEmpty(ilTemiz) ? IlceFiltreIlsiz : ilTemiz!;
                ilSirasi.Add(ilKey);
            }

            // Never null here, because the district was checked as non-empty above.
            var anah = IlceAnahtari(s.Il, ilceTemiz)!;
            _tumIlceAnahtarlari.Add(anah);
            if (!ilceByIl.TryGetValue(ilKey, out var ilceler))
            {
                ilceler = new Dictionary<string, string>(StringComparer.Ordinal);
                ilceByIl[ilKey] = ilceler;
            }
            // When two spellings normalize to the same key, the first one met is kept as the
            // label.
            ilceler.TryAdd(anah, ilceTemiz!);
        }

        // Each district item starts checked if its key is in the saved selection. Districts sort
        // by name within their province. Provinces sort by name with the placeholder group last,
        // using the Turkish culture and ignoring case.
        var liste = ilSirasi
            .Select(ilKey => new IlceFiltreSehir(
                ilAdiByKey[ilKey],
                ilceByIl[ilKey]
                    .Select(kv => new IlceFiltreIlce(kv.Value, kv.Key, IlceSecimDegisti)
                    {
                        Secili = _seciliIlceAnahtarlari.Contains(kv.Key),
                    })
                    .OrderBy(i => i.Ad, ilAdSiralayici)
                    .ToList()))
            .OrderBy(sehir => sehir.IlAdi == IlceFiltreIlsiz ? 1 : 0)
            .ThenBy(sehir => sehir.IlAdi, ilAdSiralayici)
            .ToList();

        MevcutIlFiltresi.ReplaceAll(liste);

        // The filter is not applied here. Callers run FiltreyiUygula after the tree and
        // salesperson list are rebuilt.
        _filtreUygulamaDurduruldu = false;
        NotifyIlceDurum();
    }

    /// <summary>
    /// Called when a district checkbox changes. It updates the selected keys, saves them, refreshes
    /// province badges and refilters, unless bulk changes are in progress.
    /// </summary>
    private void IlceSecimDegisti(IlceFiltreIlce item)
    {
        if (_filtreUygulamaDurduruldu) return;
        if (item.Secili)
            _seciliIlceAnahtarlari.Add(item.Anahtar);
        else
            _seciliIlceAnahtarlari.Remove(item.Anahtar);
        IlceSecimleriniKaydet();
        GuncelleSehirRozetleri();
        FiltreyiUygula();
        NotifyIlceDurum();
    }

    /// <summary>
    /// Tüm ilçe seçimlerini kaldırır; ilçe filtresi kapanır ve boş seçim kaydedilir.
    /// </summary>
    public void IlceFiltresiniTemizle()
    {
        // Saved keys absent from the current data also count here, so clearing removes them too.
        if (_seciliIlceAnahtarlari.Count == 0) return;
        // Unchecking each item under the flag avoids one save and filter pass per district. The
        // set is then cleared and saved once.
        _filtreUygulamaDurduruldu = true;
        foreach (var sehir in MevcutIlFiltresi)
            foreach (var ilce in sehir.Ilceler)
                ilce.Secili = false;
        _filtreUygulamaDurduruldu = false;
        _seciliIlceAnahtarlari.Clear();
        IlceSecimleriniKaydet();
        GuncelleSehirRozetleri();
        FiltreyiUygula();
        NotifyIlceDurum();
    }

    /// <summary>
    /// Şehir rozetlerini güncel ilçe seçimine göre yeniler.
    /// </summary>
    private void GuncelleSehirRozetleri()
    {
        foreach (var sehir in MevcutIlFiltresi)
            sehir.BildirSecim();
    }

    private void IlceSecimleriniKaydet()
    {
        // Keys are joined with '\n' to match the split in the constructor. An empty selection
        // writes null.
        _settings.Set(IlceSecimAyarKey,
            _seciliIlceAnahtarlari.Count == 0 ? null : string.Join('\n', _seciliIlceAnahtarlari));
    }

    private void NotifyIlceDurum()
    {
        OnPropertyChanged(nameof(IlceFiltreGorunur));
        OnPropertyChanged(nameof(IlceFiltreAktif));
    }

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private string? _errorMessage;
    [ObservableProperty] private string? _statusMessage;

    /// <summary>
    /// Bayat-önbellek uyarısı: önbellek hızlı başladı, anlık arka plan tazelemesi başarısız oldu
    /// (bağlantı gitti) — durum çubuğu uyarısı olarak gösterilir.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    private string? _yenilemeHatasi;

    /// <summary>
    /// The stale warning is shown only while there are rows to be stale.
    /// </summary>
    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Satirlar.Count > 0;

    /// <summary>
    /// Verinin kesinlikle taze gösterilmesi gerektiğinde çağrılır — çalışan bir yükleme
    /// varsa <c>Cancel()</c> + bitmesini bekleme → kesin yeniden yükleme.
    /// </summary>
    public async Task YenidenYukleAsync()
    {
        // Cancels any running load and waits for it, swallowing its cancellation or error, so the
        // new load does not overlap it.
        LoadCommand.Cancel();
        var executionTask = LoadCommand.ExecutionTask;
        if (executionTask != null)
        {
            try { await executionTask; }
            catch { /* beklenen iptal veya hata */ }
        }
        
        // If the command still cannot run, no reload happens.
        if (LoadCommand.CanExecute(null))
            await LoadCommand.ExecuteAsync(null);
    }

    /// <summary>
    /// Built from Satirlar.Count, so NotifyBaslikChange or a filter pass must raise it after the
    /// rows change.
    /// </summary>
    public string Baslik => $"Bekleyen Siparişler ({Satirlar.Count})";

    public string SecimBaslik => Secimler.Count > 0
        ? $"{Secimler.Count} satır seçili"
        : "Satır seçin";

    public bool SecimVar => Secimler.Count > 0;

    /// <summary>
    /// Listedeki tüm satırlar tek bir cari/şubeye aitse PDF'in firma bilgisi olarak
    /// kullanılacak satır; birden çok firma varsa veya cari kodu boşsa null.
    /// </summary>
    public BekleyenSiparis? PdfFirmaSatir =>
        Satirlar.Count == 0
            ? null
            : Satirlar
                .Select(s => (Cari: s.CariKodu?.Trim() ?? string.Empty, Srmrk: s.SrmrkKodu?.Trim() ?? string.Empty))
                .Distinct()
                .Count() == 1
            ? Satirlar[0] is { } s && !string.IsNullOrWhiteSpace(s.CariKodu) ? s : null
            : null;

    /// <summary>
    /// GrMu işaretliyse şube adı, değilse cari ünvanı (boşsa cari kodu).
    /// </summary>
    public string? PdfMusteriAdi
    {
        get
        {
            var s = PdfFirmaSatir;
            if (s is null) return null;
            // With GrMu set, a non-blank branch name is preferred over the cari title.
            if (s.GrMu && !string.IsNullOrWhiteSpace(s.SrmrkIsim)) return s.SrmrkIsim;
            return string.IsNullOrWhiteSpace(s.CariUnvan) ? s.CariKodu : s.CariUnvan;
        }
    }

    /// <summary>
    /// Listede tek pazarlamacı varsa o; yoksa null.
    /// </summary>
    public string? PdfPlasiyer
    {
        get
        {
            // Names are compared as they are, without trimming and with case.
            var plasiyerler = Satirlar
                .Select(s => s.Plasiyer)
                .Where(p => !string.IsNullOrWhiteSpace(p))
                .Distinct()
                .ToList();
            return plasiyerler.Count == 1 ? plasiyerler[0] : null;
        }
    }

    /// <summary>
    /// The single-firm button is hidden while rows are selected, so the bulk button takes over.
    /// </summary>
    public bool PdfButonGorunur => PdfFirmaSatir is not null && !SecimVar;

    /// <summary>
    /// Tek firmalık PDF butonu görünmüyorsa toplu PDF butonu görünür: seçim varsa
    /// seçili satırlar, yoksa ekrandaki bütün satırlar basılır.
    /// </summary>
    public bool TopluPdfButonGorunur => !PdfButonGorunur;

    /// <summary>
    /// Returns a fresh list snapshot on every read.
    /// </summary>
    public IReadOnlyList<BekleyenSiparis> TopluPdfSatirlari =>
        SecimVar ? Secimler.ToList() : Satirlar.ToList();

    public bool TopluPdfUygun => SecimVar ? Secimler.Count > 0 : Satirlar.Count > 0;

    public string TopluPdfButonMetni => SecimVar ? "Seçilenleri PDF Göster" : "Listeyi PDF Göster";

    public string TopluPdfIpucu => SecimVar
        ? $"Seçili {Secimler.Count} satırı tek PDF olarak göster (dahili döküm)"
        : $"Ekrandaki {Satirlar.Count} satırı tek PDF olarak göster (dahili döküm)";

    public string TopluPdfBaslik => SecimVar ? "Seçili Bekleyen Siparişler" : "Bekleyen Siparişler";

    /// <summary>
    /// Seçim varsa seçili satır sayısı; yoksa aktif filtre etiketleri ya da filtresiz
    /// liste bilgisi.
    /// </summary>
    public string TopluPdfAltBaslik => SecimVar
        ? $"{Secimler.Count} satır seçili"
        : AktifFiltreler.Count > 0
            ? string.Join("   •   ", AktifFiltreler.Select(f => f.Etiket))
            : "Tüm liste (filtre yok)";

    /// <summary>
    /// Satırlar tek bölgedeyse cari düzeni, birden çok bölgedeyse bölge+cari düzeni.
    /// </summary>
    public BekleyenTopluDuzen TopluPdfDuzen
    {
        get
        {
            // Counts distinct province|district strings using the Turkish culture and ignoring
            // case. Take(2) stops once a second region is found. An empty list counts 0 and gets
            // the cari layout.
            var bolgeKumesi = TopluPdfSatirlari
                .Select(s => s.Il?.Trim() + "|" + s.Ilce?.Trim())
                .Distinct(StringComparer.Create(CultureInfo.GetCultureInfo("tr-TR"), true))
                .Take(2)
                .Count();
            return bolgeKumesi <= 1 ? BekleyenTopluDuzen.Cari : BekleyenTopluDuzen.BolgeCari;
        }
    }

    private void NotifyTopluPdfDurum()
    {
        OnPropertyChanged(nameof(TopluPdfButonGorunur));
        OnPropertyChanged(nameof(TopluPdfUygun));
        OnPropertyChanged(nameof(TopluPdfButonMetni));
        OnPropertyChanged(nameof(TopluPdfIpucu));
    }

    /// <summary>
    /// Müşteriye eklenecek opsiyonel not.
    /// </summary>
    [ObservableProperty]
    private string? _musteriNot;

    public bool NotVarMi => !string.IsNullOrWhiteSpace(MusteriNot);

    public string MusteriNotIpucu => NotVarMi
        ? $"Müşteriye not: {MusteriNot}"
        : "Müşteriye eklenecek notu ayarla (opsiyonel)";

    /// <summary>
    /// Raised after every filter pass, because each of these is computed from the visible rows on
    /// read.
    /// </summary>
    private void NotifyPdfDurum()
    {
        OnPropertyChanged(nameof(PdfFirmaSatir));
        OnPropertyChanged(nameof(PdfMusteriAdi));
        OnPropertyChanged(nameof(PdfPlasiyer));
        OnPropertyChanged(nameof(PdfButonGorunur));
        NotifyTopluPdfDurum();
    }

    /// <summary>
    /// Tablodaki seçili satırları Secimler'e aktarır.
    /// </summary>
    public void SecimleriYenile(IList? selected)
    {
        // Rebuilt from the grid selection; non-row items are ignored and null just clears.
        Secimler.Clear();
        if (selected != null)
        {
            foreach (var o in selected)
            {
                if (o is BekleyenSiparis s) Secimler.Add(s);
            }
        }
        NotifySecimChange();
    }

    private void NotifySecimChange()
    {
        OnPropertyChanged(nameof(SecimBaslik));
        OnPropertyChanged(nameof(SecimVar));
        OnPropertyChanged(nameof(PdfButonGorunur));
        NotifyTopluPdfDurum();
        // Both commands use SecimVar as CanExecute, so they must be re-evaluated when the
        // selection changes.
        OnaylaIptalCommand.NotifyCanExecuteChanged();
        KapatCommand.NotifyCanExecuteChanged();
    }

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
            
        // Hizli acilis: once disk onbellegi (varsa) aninda basilir — canli sorgu bitince degistirilir.
        var onbellek = _service.CachedBekleyenSiparisler;
        // The cache is shown only when it has rows. The spinner then stays off, because a list is
        // already visible.
        if (onbellek is { Count: > 0 })
        {
            _tumSatirlar = onbellek;
            IlceFiltresiniYenidenKur();
            PlasiyerleriYenidenKur();
            FiltreyiUygula();
            IsLoading = false;
        }
        else
        {
            IsLoading = true;
        }

        ErrorMessage = null;
        StatusMessage = null;
        YenilemeHatasi = null;

        try
        {
            // Passes null and a fixed date string to the service.
            var hamSatirlar = await _service.GetBekleyenSiparislerAsync(null, "2020-01-01", ct);
            // Stops a cancelled load from overwriting the rows with its result.
            ct.ThrowIfCancellationRequested();
            _tumSatirlar = hamSatirlar;
            // The district tree must be rebuilt before filtering, because EtkinIlceFiltresi reads
            // _tumIlceAnahtarlari.
            IlceFiltresiniYenidenKur();
            PlasiyerleriYenidenKur();
            FiltreyiUygula();
            // The row objects have been replaced, so the old selection refers to rows no longer
            // shown and is dropped.
            Secimler.Clear();
            NotifySecimChange();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // navigasyon iptali — yoksay
        }
        catch (Exception ex)
        {
            // Onbellek basiliysa hata kullaniciyi rahatsiz etmez (liste zaten gorunur).
            if (Satirlar.Count == 0)
                ErrorMessage = "Siparişler yüklenemedi: " + HataBildir.Mesaj(ex);
            else
                YenilemeHatasi = "Liste yenilenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
            // BayatUyari depends on Satirlar.Count, which raises no change of its own, so it is
            // raised by hand here.
            OnPropertyChanged(nameof(BayatUyari));
        }
    }

    /// <summary>
    /// Runs only with a selection; NotifySecimChange re-checks this.
    /// </summary>
    [RelayCommand(CanExecute = nameof(SecimVar))]
    private async Task OnaylaIptalAsync(CancellationToken ct = default)
    {
        await AksiyonUygulaAsync("onayı iptal et",
            satirlar => _service.SiparisGeriCevirAsync(satirlar, ct), ct);
    }
        

    /// <summary>
    /// Atanmışsa kapatmadan önce çağrılır (tek satır seçiliyse o satır, yoksa null; ve
    /// seçili satır sayısı). null dönerse işlem yapılmaz; kısmi karar ve girilen miktar
    /// varsa tek satır o miktar kadar kapatılır, aksi hâlde seçili satırların tamamı kapatılır.
    /// </summary>
    public Func<BekleyenSiparis, int, Task<KismiKapatKarari?>>? KapatMiktarIsteyici { get; set; }

    [RelayCommand(CanExecute = nameof(SecimVar))]
    private async Task KapatAsync(CancellationToken ct = default)
    {
        if (KapatMiktarIsteyici is { } isteyici)
        {
            // With more than one row selected, the callback receives null for the row and the
            // count of selected rows.
            var tekSatir = Secimler.Count == 1 ? Secimler[0] : null;
            var karar = await isteyici(tekSatir!, Secimler.Count);

            // Kullanıcı vazgeçti — hiçbir şey yapma.
            if (karar is null) return;

            // Partial close needs the callback's consent, exactly one selected row and an entered
            // amount. Otherwise, or with no callback set, all selected rows are closed fully.
            if (karar.Value.KismiOlacak && tekSatir is not null && karar.Value.GirilenMiktar is { } girilen)
            {
                await KismiKapatUygulaAsync(tekSatir, girilen, ct);
                return;
            }
        }

        await AksiyonUygulaAsync("kapat",
            satirlar => _service.SiparisKapatAsync(satirlar, ct), ct);
    }

    /// <summary>
    /// Tek satırı girilen miktar kadar kapatır; sonuca göre durum mesajı yazar ve
    /// listeyi yeniden yükler.
    /// </summary>
    private async Task KismiKapatUygulaAsync(BekleyenSiparis satir, decimal miktar, CancellationToken ct)
    {
        StatusMessage = null;
        ErrorMessage = null;
        // Unit suffix with a leading space, or empty when the row has no unit name.
        var birim = string.IsNullOrWhiteSpace(satir.BirimAdi) ? string.Empty : " " + satir.BirimAdi.Trim();

        try
        {
            var sonuc = await _service.SiparisKismiKapatAsync(
                new SiparisSatirRef(satir.Seri, satir.Sira, satir.SatirNo, satir.Uid),
                miktar,
                ct);
            ct.ThrowIfCancellationRequested();

            // Any status other than "kismi" or "tam" is reported as the row not being found.
            var mesaj = sonuc.Durum switch
            {
                "kismi" => $"{TrBicim.Miktar(sonuc.KapatilanMiktar)}{birim} kapatıldı — {TrBicim.Miktar(sonuc.KalanMiktar)}{birim} bekleyende kaldı.",
                "tam" => $"Satırın tamamı ({TrBicim.Miktar(sonuc.KapatilanMiktar)}{birim}) kapatıldı.",
                _ => "Satır bulunamadı — listeniz güncel olmayabilir, yenilendi.",
            };

            // Reloads before writing the message, because LoadAsync clears StatusMessage at its
            // start.
            await LoadAsync(ct);
            StatusMessage = mesaj;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // navigasyon iptali — yoksay
        }
        catch (Exception ex)
        {
            ErrorMessage = "İşlem başarısız: " + HataBildir.Mesaj(ex);
        }
    }

    public void NotifyBaslikChange()
    {
        OnPropertyChanged(nameof(Baslik));
    }

    /// <summary>Kapat/onayı iptal — aynı seçim+senkronizasyon deseni, farklı sorgu.</summary>
    private async Task AksiyonUygulaAsync(string aciklama,
        Func<IReadOnlyList<SiparisSatirRef>, Task<int>> action, CancellationToken ct)
    {
        // Commands are enabled only with a selection; this also guards direct calls.
        if (Secimler.Count == 0) return;
        StatusMessage = null;
        ErrorMessage = null;

        // References are taken before any await, because the reload afterwards clears Secimler.
        var satirlar = Secimler.Select(s => new SiparisSatirRef(s.Seri, s.Sira, s.SatirNo, s.Uid)).ToList();

        try
        {
            var etkilenen = await action(satirlar);
            ct.ThrowIfCancellationRequested();

            // Zero affected rows means every selected row was already in the target state.
            var mesaj = etkilenen == 0
                ? $"Hiçbir satır {aciklama}ldı (zaten o durumdaydı)."
                : $"{etkilenen} satır {aciklama}ldı.";

            // The message is set after the reload, because LoadAsync clears StatusMessage first.
            await LoadAsync(ct);
            StatusMessage = mesaj;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            // navigasyon iptali — yoksay
        }
        catch (Exception ex)
        {
            ErrorMessage = "İşlem başarısız: " + HataBildir.Mesaj(ex);
        }
    }

    /// <summary>
    /// Generated hook for SeciliPlasiyer. Outside construction it saves the choice and refilters,
    /// then it always refreshes the dependent properties.
    /// </summary>
    partial void OnSeciliPlasiyerChanged(string? value)
    {
        if (!_kuruluyor)
        {
            _settings.Set(PlasiyerSecimAyarKey, string.IsNullOrWhiteSpace(value) ? null : value);
            FiltreyiUygula();
        }

        OnPropertyChanged(nameof(PlasiyerFiltresiAktif));
        OnPropertyChanged(nameof(PlasiyerLabel));
        OnPropertyChanged(nameof(PlasiyerFiltresiGoster));
        OnPropertyChanged(nameof(ListePdfUygun));
        OnPropertyChanged(nameof(ListePdfPlasiyer));
    }

    partial void OnMusteriNotChanged(string? value)
    {
        // Both texts are derived from MusteriNot and have no change events of their own.
        OnPropertyChanged(nameof(NotVarMi));
        OnPropertyChanged(nameof(MusteriNotIpucu));
    }
}
