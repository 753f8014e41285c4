/*
 * Drives a list screen of CekSenet records split into tabs, backed by three cached sources fetched
 * from ICekSenetService: the portfolio, the outgoing records and the company cheques. Loading
 * fills only the cache the current tab needs, then ApplyFilter runs a fixed pipeline. It picks the
 * tab's records, applies status and date filters, then the search text, then per-column token
 * filters, and sorts Kasadaki tabs. Last it replaces Liste and recomputes the summary labels.
 * Changes to the tab, date, status or search properties rerun ApplyFilter through the generated
 * change hooks, and column filters rerun it through the FiltreDegisti callback.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Çek/Senet: sekme başına Kasadaki Çekler, Kasadaki Senetler, Verilen Çekler,
/// Verilen Senetler, Firma Çekleri.</summary>
public sealed partial class CekSenetViewModel : ObservableObject
{
    /// <summary>
    /// Used for Turkish number formats in column text and totals, the date label, and the
    /// culture-aware case-insensitive sort.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// ApplyFilter replaces the whole contents with ReplaceAll; GorselSayisiGuncelle replaces
    /// single items in place.
    /// </summary>
    public BulkObservableCollection<CekSenet> Liste { get; } = new();
    public ObservableCollection<DurumSecim> DurumSecenekleri { get; } = new();

    // Source caches: switching tabs loads a source only while it is empty; Yenile re-fetches.
    private IReadOnlyList<CekSenet> _portfoy = Array.Empty<CekSenet>();
    private IReadOnlyList<CekSenet> _cikislar = Array.Empty<CekSenet>();
    private IReadOnlyList<CekSenet> _firma = Array.Empty<CekSenet>();

    private readonly ICekSenetService _service;
    /// <summary>
    /// Kept apart from Kolonlar so its header can be retitled on every tab change.
    /// </summary>
    private readonly KolonFiltre _neredeKolonu;
    /// <summary>
    /// Set only while KolonFiltreleriniBosalt empties every column, so each Filtre setter's
    /// callback returns early instead of rerunning ApplyFilter once per column.
    /// </summary>
    private bool _filtreUygulamaDurduruldu;
    /// <summary>
    /// Row count after the status and date filters but before the search; BosMesaj uses it to tell
    /// an empty tab apart from rows hidden by search or column filters.
    /// </summary>
    private int _aramaOncesiSayi;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsKasadaki))]
    [NotifyPropertyChangedFor(nameof(IsVerilen))]
    [NotifyPropertyChangedFor(nameof(IsFirma))]
    [NotifyPropertyChangedFor(nameof(DurumCipleriGorunur))]
    [NotifyPropertyChangedFor(nameof(SekmeBaslik))]
    private CekSenetSekme _seciliSekme;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TarihTipiLabel))]
    private CekSenetTarihTipi _tarihTipi;

    [ObservableProperty]
    private DateTimeOffset? _baslangicTarihi;

    [ObservableProperty]
    private DateTimeOffset? _bitisTarihi;

    [ObservableProperty]
    private int? _durumFiltresi;

    [ObservableProperty]
    private string _aramaMetni = string.Empty;

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private string? _errorMessage;

    [ObservableProperty]
    private string _toplamTutarLabel = "₺0";

    [ObservableProperty]
    private int _adet;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TeslimBekleyenGoster))]
    private int _teslimBekleyenSayisi;

    [ObservableProperty]
    private string _ortalamaVadeLabel = "—";

    public CekSenetViewModel(ICekSenetService service)
    {
        _service = service;
        _neredeKolonu = new KolonFiltre("Nerede", SeciliSekme.NeredeBasligi(), FiltreDegisti);
        Kolonlar = new KolonFiltre[]
        {
            new("Tip", "Tip", FiltreDegisti),
            new("Durum", "Durum", FiltreDegisti),
            new("RefNo", "Ref No", FiltreDegisti),
            new("BelgeNo", "Belge No", FiltreDegisti),
            new("Borclu", "Borçlu", FiltreDegisti),
            new("SahipCari", "Sahip Cari", FiltreDegisti),
            new("Vade", "Vade", FiltreDegisti),
            new("Duzenleme", "Düzenleme", FiltreDegisti),
            new("Tutar", "Tutar", FiltreDegisti),
            new("Kimde", "Kimde", FiltreDegisti),
            _neredeKolonu,
            new("Gorsel", "Görsel", FiltreDegisti),
            new(string.Empty, string.Empty, FiltreDegisti),
        };
    }

    public bool IsKasadaki => SeciliSekme.Kasadaki();
    public bool IsVerilen => !SeciliSekme.Kasadaki();
    public bool IsFirma => SeciliSekme.Firma();
    public bool DurumCipleriGorunur => SeciliSekme.DurumCipleriVar();
    public string TarihTipiLabel => TarihTipi.Label();
    public bool AramaVar => !string.IsNullOrWhiteSpace(AramaMetni);
    public bool BosMesajGorunur => !IsLoading && ErrorMessage == null && Liste.Count == 0;

    /// <summary>
    /// Search takes priority over column filters, and both messages need rows to have survived the
    /// status and date filters. Example: 5 rows remain after the date filter and the search removes
    /// all 5, so the search message shows; if 0 remained, the tab's own message shows even with
    /// search text present.
    /// </summary>
    public string BosMesaj
    {
        get
        {
            if (AramaVar && _aramaOncesiSayi > 0)
                return "Aramayla eşleşen çek/senet bulunamadı.";
            if (FiltreAktif && _aramaOncesiSayi > 0)
                return "Sütun filtreleriyle eşleşen çek/senet bulunamadı.";
            return SeciliSekme.BosMesaj();
        }
    }

    /// <summary>
    /// Both properties are computed from Liste, IsLoading and ErrorMessage, so they need manual
    /// notification whenever any of those change.
    /// </summary>
    private void BosDurumGuncelle()
    {
        OnPropertyChanged(nameof(BosMesajGorunur));
        OnPropertyChanged(nameof(BosMesaj));
    }

    public string SekmeBaslik => SeciliSekme switch
    {
        CekSenetSekme.KasadakiCek => "Kasadaki Çekler",
        CekSenetSekme.KasadakiSenet => "Kasadaki Senetler",
        CekSenetSekme.VerilenCek => "Verilen Çekler",
        CekSenetSekme.VerilenSenet => "Verilen Senetler",
        CekSenetSekme.FirmaCek => "Firma Çekleri",
        _ => "Çek/Senet",
    };

    public bool TeslimBekleyenGoster => TeslimBekleyenSayisi > 0;

    public bool OrtalamaVadeGoster => IsKasadaki || !DurumFiltresi.HasValue;

    /// <summary>
    /// Depends on Liste.Count, so ApplyFilter raises its change notification by hand.
    /// </summary>
    public bool PdfUygun => IsKasadaki && Liste.Count > 0;

    // ---- Sütun filtreleri ---------------------------------------------------

    // Every column gets its own filter; a row passes only when every column's filter matches
    // the row's value in that column (AND across columns). Blank filter = no constraint.
    public IReadOnlyList<KolonFiltre> Kolonlar { get; }

    public bool FiltreAktif => Kolonlar.Any(k => k.FiltreAktif);

    private void FiltreDegisti()
    {
        if (_filtreUygulamaDurduruldu)
            return;
        ApplyFilter();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>
    /// Returns early when no column has a filter, avoiding a needless rerun.
    /// </summary>
    public void FiltreleriTemizle()
    {
        if (!KolonFiltreleriniBosalt())
            return;
        ApplyFilter();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    /// <summary>
    /// Reports whether anything was cleared, so callers notify FiltreAktif and reapply only when
    /// something changed.
    /// </summary>
    private bool KolonFiltreleriniBosalt()
    {
        if (!FiltreAktif)
            return false;
        _filtreUygulamaDurduruldu = true;
        foreach (var kolonFiltre in Kolonlar)
            kolonFiltre.Filtre = string.Empty;
        _filtreUygulamaDurduruldu = false;
        return true;
    }

    /// <summary>
    /// Normalized text that a column filter is matched against. Tutar joins three forms so
    /// different typing styles match. Example: Tutar -1234.5 gives FormatlanmisTutar plus
    /// "1.234,50" and "1234,50" in tr-TR. Any key without a case, including the empty one, yields
    /// empty text.
    /// </summary>
    private static string KolonMetni(CekSenet c, string kolon) => kolon switch
    {
        "Tip" => TurkceArama.Normalize(c.TipAdi),
        "Durum" => TurkceArama.Normalize(c.DurumAdi),
        "RefNo" => TurkceArama.Normalize(c.RefNo),
        "BelgeNo" => TurkceArama.Normalize(c.BelgeNo),
        "Borclu" => TurkceArama.Normalize(c.Borclu),
        "SahipCari" => TurkceArama.Normalize(Birlestir(c.SahipCariUnvan, c.SahipCariKodu)),
        "Vade" => TurkceArama.Normalize(c.FormatlanmisVade),
        "Duzenleme" => TurkceArama.Normalize(c.FormatlanmisDuzenleme),
        "Tutar" => TurkceArama.Normalize(string.Join(' ',
            c.FormatlanmisTutar,
            Math.Abs(c.Tutar).ToString("#,##0.00", Tr),
            Math.Abs(c.Tutar).ToString("0.00", Tr))),
        "Kimde" => TurkceArama.Normalize(c.TeslimMetni),
        "Nerede" => TurkceArama.Normalize(Birlestir(c.NeredeUnvan, c.NeredeKodu)),
        "Gorsel" => c.GorselRozetiVar ? TurkceArama.Normalize(c.GorselRozetMetni) : string.Empty,
        _ => string.Empty,
    };

    /// <summary>
    /// Skips null and blank parts so no stray spaces appear: ("Acme", null) becomes "Acme".
    /// </summary>
    private static string Birlestir(params string?[] parcalar) =>
        string.Join(' ', parcalar.Where(p => !string.IsNullOrWhiteSpace(p)));

    /// <summary>
    /// The caches are rebuilt through CekSenetKaynaklari; getting back the same instance is treated
    /// as nothing changed. Otherwise only visible rows with that guid and a different count are
    /// swapped for record copies, one item set per row.
    /// </summary>
    public void GorselSayisiGuncelle(string guid, int sayi)
    {
        var mevcut = new CekSenetKaynaklari(_portfoy, _cikislar, _firma);
        var yeni = mevcut.GorselSayisiIle(guid, sayi);
        if (ReferenceEquals(yeni, mevcut))
            return;

        _portfoy = yeni.Portfoy;
        _cikislar = yeni.Cikislar;
        _firma = yeni.FirmaCekleri;

        for (int i = 0; i < Liste.Count; i++)
        {
            if (Liste[i].Guid == guid && Liste[i].GorselSayisi != sayi)
                Liste[i] = Liste[i] with { GorselSayisi = sayi };
        }
    }

    /// <summary>
    /// Toggles: picking the active status clears it, so 3 then 3 gives null.
    /// </summary>
    public void DurumSec(int? sonpoz)
    {
        DurumFiltresi = DurumFiltresi == sonpoz ? null : sonpoz;
    }

    public void TarihFiltresiniTemizle()
    {
        BaslangicTarihi = null;
        BitisTarihi = null;
    }

    public void AramayiTemizle()
    {
        AramaMetni = string.Empty;
    }

    /// <summary>
    /// Fetches only when the current tab's cache is empty; otherwise it just reapplies the filters.
    /// </summary>
    [RelayCommand]
    private Task LoadAsync(CancellationToken ct = default) => EnsureSourceAsync(SeciliSekme, ct);

    /// <summary>
    /// Emptying all three caches makes other tabs refetch when next selected; force refetches the
    /// current one even if the service returns nothing.
    /// </summary>
    [RelayCommand]
    private async Task YenileAsync(CancellationToken ct = default)
    {
        _portfoy = Array.Empty<CekSenet>();
        _cikislar = Array.Empty<CekSenet>();
        _firma = Array.Empty<CekSenet>();
        await EnsureSourceAsync(SeciliSekme, true, ct);
    }

    private Task EnsureSourceAsync(CekSenetSekme sekme, CancellationToken ct = default) =>
        EnsureSourceAsync(sekme, false, ct);

    /// <summary>
    /// Kasadaki tabs use _portfoy, Firma tabs use _firma, and every other tab uses _cikislar.
    /// Continuations resume on the captured context, so the observable properties are set there. A
    /// cancelled load skips ApplyFilter, and any exception raised while cancellation is requested
    /// is swallowed without an error message. IsLoading is cleared in finally on every path.
    /// </summary>
    private async Task EnsureSourceAsync(CekSenetSekme sekme, bool force, CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            if (sekme.Kasadaki())
            {
                if (force || _portfoy.Count == 0)
                    _portfoy = (await _service.GetPortfoyAsync(ct).ConfigureAwait(true)).ToList();
            }
            else if (sekme.Firma())
            {
                if (force || _firma.Count == 0)
                    _firma = (await _service.GetFirmaCekleriAsync(ct).ConfigureAwait(true)).ToList();
            }
            else if (force || _cikislar.Count == 0)
            {
                _cikislar = (await _service.GetCikislarAsync(ct).ConfigureAwait(true)).ToList();
            }

            ct.ThrowIfCancellationRequested();
            ApplyFilter();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            ErrorMessage = "Çek/Senet yüklenemedi: " + HataBildir.Mesaj(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// _aramaOncesiSayi is captured between the status/date step and the search step, so the order
    /// of these steps matters to BosMesaj.
    /// </summary>
    private void ApplyFilter()
    {
        var liste = CekSenetSuzgec.SekmeKayitlari(SeciliSekme, _portfoy, _cikislar, _firma);
        RebuildDurumSecenekleri(liste);

        // Picked values become the calendar date in local time.
        DateOnly? baslangic = BaslangicTarihi is { } bas ? DateOnly.FromDateTime(bas.LocalDateTime) : null;
        DateOnly? bitis = BitisTarihi is { } bit ? DateOnly.FromDateTime(bit.LocalDateTime) : null;

        liste = CekSenetSuzgec.DurumVeTarih(liste, SeciliSekme, DurumFiltresi, TarihTipi, baslangic, bitis);
        _aramaOncesiSayi = liste.Count;
        liste = CekSenetSuzgec.Ara(liste, AramaMetni);

        foreach (var kolonFiltre in Kolonlar)
        {
            // An empty or blank filter produces no tokens and adds no constraint; otherwise the
            // row's column text must contain every token.
            string[] kolonTokenlar = TurkceArama.Tokenize(kolonFiltre.Filtre);
            if (kolonTokenlar.Length == 0)
                continue;
            string kolon = kolonFiltre.Kolon;
            liste = liste.Where(c => TurkceArama.IcerirHepsi(KolonMetni(c, kolon), kolonTokenlar)).ToList();
        }

        // Only Kasadaki tabs are sorted, by SiralamaAnahtari and ignoring case under tr-TR rules;
        // other tabs keep the order produced by the earlier steps.
        if (IsKasadaki)
            liste = liste.OrderBy(c => c.SiralamaAnahtari, StringComparer.Create(Tr, true)).ToList();

        Liste.ReplaceAll(liste);
        Adet = liste.Count;
        // Sums signed amounts with no decimals: 1500.4 and 200 give "₺1.700".
        ToplamTutarLabel = "₺" + liste.Sum(c => c.Tutar).ToString("N0", Tr);
        TeslimBekleyenSayisi = CekSenetOzetHesap.TeslimBekleyen(liste);
        // A null average from CekSenetOzetHesap shows as "—".
        OrtalamaVadeLabel = CekSenetOzetHesap.OrtalamaVade(liste, DateOnly.FromDateTime(DateTime.Today))
            ?.ToString("dd.MM.yyyy", Tr) ?? "—";

        OnPropertyChanged(nameof(PdfUygun));
        OnPropertyChanged(nameof(OrtalamaVadeGoster));
        BosDurumGuncelle();
    }

    /// <summary>
    /// Built from the tab's records before the status and date filters, so the chips list every
    /// status present in the tab, in ascending order, with the active one checked.
    /// </summary>
    private void RebuildDurumSecenekleri(List<CekSenet> kaynak)
    {
        DurumSecenekleri.Clear();
        if (!SeciliSekme.DurumCipleriVar())
            return;

        foreach (int sonpoz in kaynak.Select(c => c.Sonpoz).Distinct().OrderBy(s => s).ToList())
            DurumSecenekleri.Add(new DurumSecim(sonpoz, CekSenetSonpoz.Label(sonpoz), DurumFiltresi == sonpoz));
    }

    /// <summary>
    /// Each reset below fires its own change hook when the value actually changes, so ApplyFilter
    /// may run several times. The final call shows cached data at once, and the load then reruns it
    /// after fetching. Verilen tabs default the start date to today with no end date.
    /// </summary>
    partial void OnSeciliSekmeChanged(CekSenetSekme value)
    {
        DurumFiltresi = null;
        TarihTipi = default;
        _neredeKolonu.Baslik = value.NeredeBasligi();
        // Column filters are emptied with callbacks suppressed; the ApplyFilter below covers the
        // rerun.
        if (KolonFiltreleriniBosalt())
            OnPropertyChanged(nameof(FiltreAktif));

        if (IsVerilen)
        {
            BaslangicTarihi = new DateTimeOffset(DateTime.Today);
            BitisTarihi = null;
        }
        else
        {
            BaslangicTarihi = null;
            BitisTarihi = null;
        }

        ApplyFilter();
        // Not awaited and given no cancellation token; EnsureSourceAsync catches load errors
        // itself and reports them through ErrorMessage.
        _ = EnsureSourceAsync(value);
    }

    partial void OnTarihTipiChanged(CekSenetTarihTipi value) => ApplyFilter();

    partial void OnBaslangicTarihiChanged(DateTimeOffset? value) => ApplyFilter();

    partial void OnBitisTarihiChanged(DateTimeOffset? value) => ApplyFilter();

    /// <summary>
    /// Updates the checked state of the existing chips before ApplyFilter rebuilds the list.
    /// </summary>
    partial void OnDurumFiltresiChanged(int? value)
    {
        foreach (var secim in DurumSecenekleri)
            secim.RefreshChecked(value);
        ApplyFilter();
    }

    partial void OnAramaMetniChanged(string value)
    {
        OnPropertyChanged(nameof(AramaVar));
        ApplyFilter();
    }

    /// <summary>
    /// Loading and error state both feed BosMesajGorunur, so they trigger the same notification.
    /// </summary>
    partial void OnIsLoadingChanged(bool value) => BosDurumGuncelle();

    partial void OnErrorMessageChanged(string? value) => BosDurumGuncelle();
}
