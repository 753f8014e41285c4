using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using MineDor.Core.Abstractions;
using MineDor.Core.Bicim;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Gelen belge — e-Belge gelen kutusunda Mikro'ya henüz işlenmemiş fatura / irsaliye listesi. Salt okur:
/// liste yalnız görüntüleme içindir; belgenin XML / PDF hali indirilebilir. "Durumu" sütunu yok — gelen kutusu
/// yalnız işlenmemiş belgeleri döndürür.</summary>
public sealed partial class GelenBelgeViewModel : ObservableObject
{
    /// <summary>Tutarı henüz hazırlanmamış belgeler için planlanan tek seferlik otomatik yenilemenin beklemesi.</summary>
    private static readonly TimeSpan OzetTamamlamaBeklemesi = TimeSpan.FromSeconds(12);

    /// <summary>e-Belge tipi kodu — Fatura.</summary>
    public const string TipFatura = "fatura";

    /// <summary>e-Belge tipi kodu — İrsaliye.</summary>
    public const string TipIrsaliye = "irsaliye";

    private readonly IGelenBelgeService _service;

    /// <summary>En az bir kez başarıyla yüklenmiş sekmeler.</summary>
    private readonly HashSet<string> _yuklendi = [];

    /// <summary>Sekme başına son başarılı istekten gelen ham liste — arama / süzme / sıralama bunun üzerinde yapılır.</summary>
    private readonly Dictionary<string, IReadOnlyList<GelenBelge>> _hamListeler = new()
    {
        [TipFatura] = [],
        [TipIrsaliye] = [],
    };

    /// <summary>Sekme başına iptal edilebilir yükleme — aynı sekme yeniden yüklenince öncekisi iptal edilir.</summary>
    private readonly Dictionary<string, CancellationTokenSource> _siralar = [];

    /// <summary>Planlanmış tek seferlik otomatik yenileme sayacı.</summary>
    private DispatcherQueueTimer? _otoYenilemeSayaci;

    /// <summary>Otomatik yenilemesi planlanmış sekmeler — her sekme için yalnız bir kez planlanır.</summary>
    private readonly HashSet<string> _otoYenilendi = [];

    /// <summary>Sütun filtreleri toplu temizlenirken her değişiklikte yeniden süzmeyi durdurur.</summary>
    private bool _filtreUygulamaDurduruldu;

    /// <summary>Görünen listedeki kolon başlığı filtreleri ve sıralama durumu.</summary>
    public IReadOnlyList<KolonFiltre> Kolonlar { get; }

    /// <summary>Arayüz iş parçacığının kuyruğu — otomatik yenileme sayacı bunun üzerinde kurulur.</summary>
    private readonly DispatcherQueue _ui = DispatcherQueue.GetForCurrentThread();

    /// <summary>Türkçe kültüre göre, büyük / küçük harf duyarsız metin karşılaştırıcı.</summary>
    private static readonly IComparer<string> TrKiyas = StringComparer.Create(TrBicim.Tr, true);

    /// <summary>Süzülmüş ve sıralanmış, ekranda gösterilen liste.</summary>
    public BulkObservableCollection<GelenBelge> Belgeler { get; } = new();

    public GelenBelgeViewModel(IGelenBelgeService service)
    {
        _service = service;
        Kolonlar =
        [
            new KolonFiltre("Tarih", "Tarih", FiltreDegisti, Siralandi),
            new KolonFiltre("Gonderen", "Gönderen", FiltreDegisti, Siralandi),
            new KolonFiltre("Vkn", "VKN", FiltreDegisti, Siralandi),
            new KolonFiltre("BelgeNo", "Belge No", FiltreDegisti, Siralandi),
            new KolonFiltre("Cari", "Cari", FiltreDegisti, Siralandi),
            new KolonFiltre("Kalem", "Kalem", FiltreDegisti, Siralandi),
            new KolonFiltre("Tutar", "Tutar", FiltreDegisti, Siralandi),
            new KolonFiltre("", "", FiltreDegisti, null),
        ];
    }

    /// <summary>Seçili sekme — Fatura veya İrsaliye.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Baslik))]
    public partial string SeciliTip { get; set; } = TipFatura;

    /// <summary>Seçili sekmeye göre ekran başlığı.</summary>
    public string Baslik => SeciliTip == TipIrsaliye ? "Gelen İrsaliyeler" : "Gelen Faturalar";

    /// <summary>Seçili sekmenin listesi yükleniyor mu.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IlkYukleme))]
    [NotifyPropertyChangedFor(nameof(HataVar))]
    [NotifyPropertyChangedFor(nameof(BosMu))]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    public partial bool IsLoading { get; set; }

    /// <summary>Hiç veri yokken yükleme hatası.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HataVar))]
    [NotifyPropertyChangedFor(nameof(BosMu))]
    public partial string? ErrorMessage { get; set; }

    /// <summary>Eldeki liste dururken yenileme / indirme hatası — liste bayat uyarısıyla gösterilir.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    public partial string? YenilemeHatasi { get; set; }

    /// <summary>Tutarı henüz hazırlanmamış belge sayısı.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OzetlenemeyenVar))]
    [NotifyPropertyChangedFor(nameof(OzetlenemeyenMetni))]
    public partial int Ozetlenemeyen { get; set; }

    /// <summary>Tüm sütunlarda arama metni.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BosMu))]
    [NotifyPropertyChangedFor(nameof(BosMetni))]
    [NotifyPropertyChangedFor(nameof(BilgiMetni))]
    public partial string AramaMetni { get; set; } = string.Empty;

    /// <summary>XML / PDF'i indirilmekte olan belgenin UUID'si — indirme yoksa null.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PdfIniyor))]
    public partial string? IndirilenUuid { get; set; }

    public bool PdfIniyor => IndirilenUuid is not null;

    public bool IlkYukleme => IsLoading && Belgeler.Count == 0;

    public bool HataVar => !string.IsNullOrEmpty(ErrorMessage) && Belgeler.Count == 0 && !IsLoading;

    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Belgeler.Count > 0;

    public bool OzetlenemeyenVar => Ozetlenemeyen > 0;

    public string OzetlenemeyenMetni => $"{Ozetlenemeyen} belgenin tutarı hazırlanıyor — birazdan kendiliğinden tamamlanır";

    /// <summary>Özet şeridinin sol metni — süzme varsa "görünen/toplam" sayısı.</summary>
    public string OzetSolMetni
    {
        get
        {
            // Example: 40 raw documents with 12 showing after filtering gives "12/40 belge".
            int sayi = _hamListeler[SeciliTip].Count;
            string sayiMetni = sayi == Belgeler.Count
                ? sayi.ToString(CultureInfo.InvariantCulture)
                : $"{Belgeler.Count}/{sayi}";
            return ToplamaGirmeyen > 0
                ? $"{sayiMetni} belge · {ToplamaGirmeyen} belge toplama girmedi"
                : $"{sayiMetni} belge";
        }
    }

    /// <summary>Görünen listede TL bakiye etkisi hesaplanamayan belge sayısı.</summary>
    public int ToplamaGirmeyen => Belgeler.Count(b => !b.BakiyeEtkisiTl().HasValue);

    /// <summary>Görünen listenin TL bakiye etkisi toplamı.</summary>
    public string OzetToplamMetni => TrBicim.Para(Belgeler.Sum(b => b.BakiyeEtkisiTl() ?? 0m));

    public bool OzetSeridiVar => Belgeler.Count > 0;

    public bool FiltreAktif => Kolonlar.Any(k => k.FiltreAktif);

    public bool BosMu => Belgeler.Count == 0 && !IsLoading && ErrorMessage is null;

    /// <summary>
    /// The "no match" text is shown only when a search or filter is active and the tab really has
    /// documents; otherwise it reports an empty inbox.
    /// </summary>
    public string BosMetni => (AramaMetni.Trim().Length > 0 || FiltreAktif) && _hamListeler[SeciliTip].Count > 0
        ? "Aramaya uygun belge bulunamadı"
        : "Gelen kutusunda işlenmemiş belge yok";

    public string BilgiMetni => "Mikro'ya işlenen belgeler listeden düşer";

    /// <summary>Seçili sekme en az bir kez yüklendi mi.</summary>
    public bool AktifSekmeYuklendi => _yuklendi.Contains(SeciliTip);

    public Task BaslatAsync() => YukleAsync(SeciliTip);

    [RelayCommand]
    private Task Yenile() => YukleAsync(SeciliTip, elleYenileme: true);

    /// <summary>Süren bütün yüklemeleri iptal eder ve planlanmış otomatik yenilemeyi durdurur.</summary>
    public void Durdur()
    {
        foreach (var cts in _siralar.Values)
        {
            // Errors from Cancel are swallowed so one faulty source cannot stop the remaining
            // loads from being cancelled.
            try { cts.Cancel(); }
            catch { }
        }
        // The sources are cleared without Dispose; later loads simply create new ones.
        _siralar.Clear();
        _otoYenilemeSayaci?.Stop();
        _otoYenilemeSayaci = null;
    }

    /// <summary>Verilen sekmenin listesini servisten yükler.</summary>
    private async Task YukleAsync(string tip, bool elleYenileme = false)
    {
        // Aynı sekmenin süren yüklemesi iptal edilir.
        if (_siralar.Remove(tip, out var onceki))
        {
            // Cancel comes before Dispose so the earlier load's token is already cancelled; its
            // awaiting code then takes the cancellation branch instead of writing results.
            try { onceki.Cancel(); onceki.Dispose(); }
            catch { }
        }

        var cts = new CancellationTokenSource();
        _siralar[tip] = cts;
        var ct = cts.Token;

        if (tip == SeciliTip)
        {
            IsLoading = true;
            ErrorMessage = null;
            YenilemeHatasi = null;
        }

        try
        {
            // ConfigureAwait(true) keeps the continuation on the UI thread; the state writes, Suz
            // and the timer setup below all touch bound properties and the UI dispatcher queue.
            var sonuc = await _service.GetGelenBelgelerAsync(tip, ct).ConfigureAwait(true);
            // A newer load of the same tab may have cancelled this token after the service
            // returned; throwing here keeps a stale result from overwriting the newer one in
            // _hamListeler.
            ct.ThrowIfCancellationRequested();

            _hamListeler[tip] = sonuc.Belgeler;
            _yuklendi.Add(tip);
            if (tip == SeciliTip)
            {
                Ozetlenemeyen = sonuc.OzetlenemeyenSayisi;
                Suz();
            }

            // Tutarı hazırlanmamış belge varsa sekme başına bir kez otomatik yenileme planlanır.
            if (sonuc.OzetlenemeyenSayisi > 0 && !elleYenileme && _otoYenilendi.Add(tip))
                OzetTamamlamaPlanla(tip);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            return;
        }
        catch (Exception ex)
        {
            var mesaj = HataBildir.Mesaj(ex);
            // A failure on a tab that is not shown is dropped silently; _yuklendi stays unset for
            // it, so selecting that tab later triggers a fresh load.
            if (tip != SeciliTip) return;
            // With no data yet the error replaces the list (HataVar); with an older list still
            // present it is kept and shown with the stale-list warning instead.
            if (_hamListeler[tip].Count == 0) ErrorMessage = mesaj;
            else YenilemeHatasi = "Liste yenilenemedi: " + mesaj;
        }
        finally
        {
            // Only the selected tab drives IsLoading. A background load of the other tab never
            // toggles the spinner.
            if (tip == SeciliTip) IsLoading = false;
            if (_siralar.TryGetValue(tip, out var kayitli) && ReferenceEquals(kayitli, cts)) _siralar.Remove(tip);
            // These are raised on every exit path because they depend on Belgeler.Count as well,
            // which the generated IsLoading notifications do not cover when IsLoading itself did
            // not change.
            OnPropertyChanged(nameof(HataVar));
            OnPropertyChanged(nameof(BosMu));
            OnPropertyChanged(nameof(BayatUyari));
            OnPropertyChanged(nameof(IlkYukleme));
        }
    }

    /// <summary>Tek seferlik otomatik yenilemeyi planlar; o an başka sekme seçiliyse yenileme yapılmaz.</summary>
    private void OzetTamamlamaPlanla(string tip)
    {
        // Only one timer exists at a time: scheduling for a second tab stops the first tab's
        // pending refresh.
        _otoYenilemeSayaci?.Stop();
        var sayac = _ui.CreateTimer();
        sayac.Interval = OzetTamamlamaBeklemesi;
        sayac.IsRepeating = false;
        sayac.Tick += (s, _) =>
        {
            s.Stop();
            // The timer fires on the UI queue. If the user has switched tabs meanwhile, nothing is
            // loaded and no new schedule is made, because the tab stays in _otoYenilendi.
            if (tip == SeciliTip) _ = YukleAsync(tip);
        };
        _otoYenilemeSayaci = sayac;
        sayac.Start();
    }

    private void FiltreDegisti()
    {
        if (_filtreUygulamaDurduruldu) return;
        Suz();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>Bütün sütun filtrelerini temizler.</summary>
    public void FiltreleriTemizle()
    {
        if (!FiltreAktif) return;
        // Each Filtre assignment calls FiltreDegisti; the flag suppresses that, so the list is
        // filtered once after all columns are cleared instead of once per column.
        _filtreUygulamaDurduruldu = true;
        foreach (var kolon in Kolonlar)
        {
            kolon.Filtre = string.Empty;
        }
        _filtreUygulamaDurduruldu = false;
        Suz();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>Başlığa tıklanan sütunun sıralamasını Yok → Artan → Azalan → Yok döngüsünde ilerletir; diğer sütunlar sıfırlanır.</summary>
    private void Siralandi(KolonFiltre kolon)
    {
        // Example: Artan becomes Azalan, and Azalan becomes Yok, which restores the service order.
        KolonSiralama yeniYon = kolon.Siralama switch
        {
            KolonSiralama.Yok => KolonSiralama.Artan,
            KolonSiralama.Artan => KolonSiralama.Azalan,
            _ => KolonSiralama.Yok,
        };

        // All columns, the clicked one included, are reset first, so at most one column is ever
        // sorted; the clicked column then gets the direction computed from its previous state.
        foreach (var diger in Kolonlar)
        {
            diger.Siralama = KolonSiralama.Yok;
        }

        kolon.Siralama = yeniYon;
        Suz();
    }

    /// <summary>Ekranı ilk durumuna döndürür: Fatura sekmesi, boş listeler, filtre / sıralama / arama yok.</summary>
    public void Sifirla()
    {
        SeciliTip = TipFatura;
        // Same suppression as in FiltreleriTemizle. Setting SeciliTip above may already have
        // filtered and started a load against the old lists; the Suz below reapplies the cleared
        // state.
        _filtreUygulamaDurduruldu = true;
        foreach (var kolon in Kolonlar)
        {
            kolon.Filtre = string.Empty;
            kolon.Siralama = KolonSiralama.Yok;
        }
        _filtreUygulamaDurduruldu = false;

        // Clearing _yuklendi means the next BaslatAsync or tab switch reloads from the service
        // rather than showing these empty lists as loaded.
        _hamListeler[TipFatura] = Array.Empty<GelenBelge>();
        _hamListeler[TipIrsaliye] = Array.Empty<GelenBelge>();
        _yuklendi.Clear();
        _otoYenilendi.Clear();
        Ozetlenemeyen = 0;
        ErrorMessage = null;
        YenilemeHatasi = null;

        AramaMetni = string.Empty;
        Suz();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    // ---------- İstemci tarafı arama / süzme / sıralama ----------

    private void Suz()
    {
        // Filtering always starts again from the raw list of the selected tab, so search and
        // column filters combine with AND and never narrow an already-filtered result.
        IEnumerable<GelenBelge> ana = _hamListeler[SeciliTip];

        // Tüm sütunlarda arama.
        var tokenlar = TurkceArama.Tokenize(AramaMetni);
        if (tokenlar.Length > 0)
            ana = ana.Where(b => TurkceArama.IcerirHepsi(b.AramaIndeksi, tokenlar));

        // Sütun başlığı filtreleri.
        foreach (var kolon in Kolonlar)
        {
            var kolonTokenlar = TurkceArama.Tokenize(kolon.Filtre);
            if (kolonTokenlar.Length > 0)
                ana = ana.Where(b => TurkceArama.IcerirHepsi(KolonMetni(b, kolon.Kolon), kolonTokenlar));
        }

        // ToList forces the deferred filters once before the bulk replace, so the collection is
        // not enumerated while it is being changed.
        Belgeler.ReplaceAll(Sirala(ana).ToList());
        OnPropertyChanged(nameof(BosMu));
        OnPropertyChanged(nameof(BosMetni));
        OnPropertyChanged(nameof(BilgiMetni));
        OnPropertyChanged(nameof(OzetSolMetni));
        OnPropertyChanged(nameof(OzetToplamMetni));
        OnPropertyChanged(nameof(OzetSeridiVar));
        OnPropertyChanged(nameof(ToplamaGirmeyen));
        OnPropertyChanged(nameof(BayatUyari));
        OnPropertyChanged(nameof(HataVar));
        OnPropertyChanged(nameof(IlkYukleme));
    }

    partial void OnSeciliTipChanged(string value)
    {
        // The filter runs before the load so the newly selected tab shows whatever it already
        // holds (possibly empty) right away.
        IsLoading = _siralar.ContainsKey(value);
        Suz();
        // A tab loads only the first time it is selected; later switches reuse the cached list
        // until Yenile is used.
        if (!_yuklendi.Contains(value)) _ = YukleAsync(value);
    }

    partial void OnAramaMetniChanged(string value) => Suz();

    /// <summary>Sıralaması açık sütuna göre sıralar; değeri boş olan satırlar her iki yönde de sona kalır.</summary>
    private IEnumerable<GelenBelge> Sirala(IEnumerable<GelenBelge> src)
    {
        var aktif = Kolonlar.FirstOrDefault(k => k.SiraliMi);
        if (aktif is null) return src;
        bool desc = aktif.Siralama == KolonSiralama.Azalan;
        return aktif.Kolon switch
        {
            "Tarih" => Uygula(src, b => !Gun(b).HasValue, b => Gun(b) ?? default, desc),
            "Gonderen" => Uygula(src, _ => false, b => b.Baslik, desc, TrKiyas),
            "Vkn" => Uygula(src, b => string.IsNullOrWhiteSpace(b.GonderenVkn), b => b.GonderenVkn ?? string.Empty, desc, StringComparer.Ordinal),
            "BelgeNo" => Uygula(src, _ => false, b => b.BelgeNoMetni, desc, StringComparer.Ordinal),
            "Cari" => Uygula(src, b => !b.CariVar, b => b.CariMetni, desc, TrKiyas),
            "Kalem" => Uygula(src, b => !b.KalemSayisi.HasValue, b => b.KalemSayisi ?? default, desc),
            "Tutar" => Uygula(src, b => !b.Tutar.HasValue, b => b.Tutar ?? default, desc),
            _ => src,
        };
    }

    private static IEnumerable<GelenBelge> Uygula<TAnahtar>(
        IEnumerable<GelenBelge> src,
        Func<GelenBelge, bool> bosMu,
        Func<GelenBelge, TAnahtar> anahtar,
        bool azalan,
        IComparer<TAnahtar>? kiyas = null) => azalan
        ? src.OrderBy(bosMu).ThenByDescending(anahtar, kiyas)
        : src.OrderBy(bosMu).ThenBy(anahtar, kiyas);

    /// <summary>Belge tarihi metnini (gg.aa.yyyy) tarihe çevirir; çevrilemezse null.</summary>
    private static DateTime? Gun(GelenBelge b)
        => DateTime.TryParseExact(b.TarihMetni, "dd.MM.yyyy", TrBicim.Tr, DateTimeStyles.None, out var t) ? t : null;

    /// <summary>Sütun filtresinin aradığı, normalize edilmiş sütun metni.</summary>
    private static string KolonMetni(GelenBelge b, string kolon) => kolon switch
    {
        "Tarih" => TurkceArama.Normalize(b.TarihMetni),
        "Gonderen" => TurkceArama.Normalize(b.Baslik + " " + b.RozetMetni),
        "Vkn" => TurkceArama.Normalize(b.GonderenVkn),
        "BelgeNo" => TurkceArama.Normalize(b.BelgeNoMetni),
        "Cari" => TurkceArama.Normalize(b.CariMetni),
        "Kalem" => TurkceArama.Normalize(b.KalemSayisi?.ToString(CultureInfo.InvariantCulture)),
        "Tutar" => TurkceArama.Normalize(b.TutarMetni),
        _ => string.Empty,
    };

    // ---------- Belge indirme ----------

    /// <summary>Belgenin XML'ini indirir; başka bir indirme sürüyorsa, iptalde ya da hatada null döner.</summary>
    public async Task<byte[]?> XmlIndirAsync(GelenBelge belge, CancellationToken ct = default)
    {
        // Only one download at a time, across XML and PDF alike. A second request returns null at
        // once, the same result as a failure.
        if (IndirilenUuid is not null) return null;
        IndirilenUuid = belge.Uuid;
        // A download clears any earlier refresh error; a download failure is then shown through
        // the same stale-list warning.
        YenilemeHatasi = null;
        try
        {
            return await _service.GetBelgeXmlAsync(belge.Uuid, belge.IrsaliyeMi, belge.BelgeNo, ct).ConfigureAwait(true);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            return null;
        }
        catch (Exception ex)
        {
            YenilemeHatasi = HataBildir.Mesaj(ex);
            // BayatUyari depends on Belgeler.Count too, so it is raised again explicitly alongside
            // the generated notification.
            OnPropertyChanged(nameof(BayatUyari));
            return null;
        }
        finally
        {
            // This runs on every exit path, so the busy indicator (PdfIniyor) is always cleared,
            // including after cancellation or failure.
            IndirilenUuid = null;
        }
    }

    /// <summary>Belgenin PDF'ini indirir; başka bir indirme sürüyorsa, iptalde ya da hatada null döner.</summary>
    public async Task<byte[]?> PdfIndirAsync(GelenBelge belge, CancellationToken ct = default)
    {
        if (IndirilenUuid is not null) return null;
        IndirilenUuid = belge.Uuid;
        YenilemeHatasi = null;
        try
        {
            return await _service.GetBelgePdfAsync(belge.Uuid, belge.IrsaliyeMi, belge.BelgeNo, ct).ConfigureAwait(true);
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
            return null;
        }
        catch (Exception ex)
        {
            YenilemeHatasi = HataBildir.Mesaj(ex);
            OnPropertyChanged(nameof(BayatUyari));
            return null;
        }
        finally
        {
            IndirilenUuid = null;
        }
    }
}
