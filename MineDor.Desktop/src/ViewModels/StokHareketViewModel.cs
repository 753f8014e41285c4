/*
 * Loads the movements of one stock card, sorts them by date and then row order, and, for managers
 * only, fills each row's remaining quantity by walking back from the quantity on hand. The full
 * sorted list is the source for everything else: the shown rows are a filtered copy of it, rebuilt
 * whenever a KolonFiltre reports a change. The account summary and the highlighted row are also
 * taken from the full list, whatever the filters show. Initialize resets this state for a new
 * card, and LoadAsync, which backs the generated LoadCommand, does nothing until a card has been
 * set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Tek stok kartının hareketleri: kolon filtreleri, seçili cari özeti ve (yönetici için)
/// sondan geriye hesaplanan kalan stok.
/// </summary>
public sealed partial class StokHareketViewModel : ObservableObject
{
    private readonly IStokService _service;
    private readonly IAuthService _auth;

    [ObservableProperty] public partial Stok? Stok { get; set; }
    [ObservableProperty] public partial bool IsLoading { get; set; }
    [ObservableProperty] public partial string? ErrorMessage { get; set; }

    /// <summary>Sayfa başlığı.</summary>
    public string Baslik => Stok is null ? "Hareketler"
        : $"{Stok.Isim} — {(FiltreAktif && _tumHareketler.Count != Hareketler.Count ? $"{Hareketler.Count}/{_tumHareketler.Count}" : Hareketler.Count.ToString())} hareket";

    /// <summary>Satır filtreleri (kolon başına bir KolonFiltre).</summary>
    public IReadOnlyList<KolonFiltre> Filtreler { get; }
    /// <summary>
    /// Holds the complete sorted list with remaining quantities filled in. Filtering and the
    /// account summary read from here, never from Hareketler.
    /// </summary>
    private IReadOnlyList<StokHareket> _tumHareketler = System.Array.Empty<StokHareket>();
    public BulkObservableCollection<StokHareket> Hareketler { get; } = new();

    /// <summary>Seçili carinin kart anahtarları. Boşsa hiçbir satır eşleşmez.</summary>
    public IReadOnlySet<string> SeciliCariAnahtarlari { get; private set; } =
        new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);

    /// <summary>Seçili carinin bu üründeki hareket sayısı, giriş/çıkış ve tutar özeti.</summary>
    [ObservableProperty] public partial string? CariOzeti { get; set; }

    public StokHareketViewModel(IStokService service, IAuthService auth)
    {
        _service = service;
        _auth = auth;
        // Each column key must match a case in KolonMetni, otherwise that column's cell text is
        // always empty.
        Filtreler = new[]
        {
            new KolonFiltre("Tarih", "Tarih", FiltreDegisti),
            new KolonFiltre("Tip", "Tip", FiltreDegisti),
            new KolonFiltre("Belge", "Belge", FiltreDegisti),
            new KolonFiltre("Cari", "Cari", FiltreDegisti),
            new KolonFiltre("Plasiyer", "Plasiyer", FiltreDegisti),
            new KolonFiltre("Miktar", "Miktar", FiltreDegisti),
            new KolonFiltre("Kalan", "Kalan Stok", FiltreDegisti),
            new KolonFiltre("BrutFiyat", "Brüt Fiyat", FiltreDegisti),
            new KolonFiltre("Iskonto", "İskonto", FiltreDegisti),
            new KolonFiltre("NetFiyat", "Net Fiyat", FiltreDegisti),
            new KolonFiltre("Tutar", "Tutar", FiltreDegisti),
        };
    }

    /// <summary>
    /// Set while FiltreleriTemizle clears every column, so the callbacks do not re-filter once per
    /// column. Filtering then runs a single time at the end.
    /// </summary>
    private bool _filtreUygulamaDurduruldu;
    private void FiltreDegisti()
    {
        if (_filtreUygulamaDurduruldu) return;
        FiltreyiUygula();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    public bool FiltreAktif => Filtreler.Any(f => f.FiltreAktif);

    public void FiltreleriTemizle()
    {
        // With no active filter there is nothing to reset. In that case Initialize relies on
        // Hareketler.Clear instead.
        if (!FiltreAktif) return;
        _filtreUygulamaDurduruldu = true;
        foreach (var f in Filtreler) f.Filtre = string.Empty;
        _filtreUygulamaDurduruldu = false;
        FiltreyiUygula();
        OnPropertyChanged(nameof(FiltreAktif));
    }

    private void FiltreyiUygula()
    {
        // Where clauses are chained lazily, so different columns combine with AND. Within one
        // column, every token must occur in the normalized cell text.
        IEnumerable<StokHareket> e = _tumHareketler;
        foreach (var f in Filtreler)
        {
            var tokenlar = TurkceArama.Tokenize(f.Filtre);
            if (tokenlar.Length == 0) continue;
            var kolon = f.Kolon;
            e = e.Where(h => TurkceArama.IcerirHepsi(KolonMetni(h, kolon), tokenlar));
        }
        // The chain is evaluated here and swapped into the bound collection in one bulk call, not
        // row by row.
        Hareketler.ReplaceAll(e.ToList());
        OnPropertyChanged(nameof(Baslik));
    }

    /// <summary>Filtrelenecek hücre metni (normalize edilmiş).</summary>
    private static string KolonMetni(StokHareket h, string kolon) => kolon switch
    {
        "Tarih" => TurkceArama.Normalize(h.FormatlanmisTarih),
        "Tip" => TurkceArama.Normalize(h.TipAciklama + " " + h.IadeRozeti),
        "Belge" => TurkceArama.Normalize(h.BelgeGosterimi),
        "Cari" => TurkceArama.Normalize(string.Join(" ", new[] { h.Baslik, h.CariKodu }.Where(x => !string.IsNullOrWhiteSpace(x)))),
        "Plasiyer" => TurkceArama.Normalize(h.PlasiyerKodu),
        "Miktar" => TurkceArama.Normalize(h.FormatlanmisMiktar),
        "Kalan" => TurkceArama.Normalize(h.FormatlanmisKalan),
        "BrutFiyat" => TurkceArama.Normalize(h.FormatlanmisBrutFiyat),
        "Iskonto" => TurkceArama.Normalize(h.IskontoGosterimi),
        "NetFiyat" => TurkceArama.Normalize(h.FormatlanmisNetFiyat),
        "Tutar" => TurkceArama.Normalize(h.FormatlanmisTutar),
        _ => string.Empty,
    };

    /// <summary>Vurgulanacak satırın kaynak sipariş UID'si.</summary>
    public string? VurguSipUid { get; private set; }
    /// <summary>Vurgulanacak satırın GUID'i.</summary>
    public string? VurguGuid { get; private set; }
    /// <summary>Vurgulu satırın kendisi (eşleşen son satır).</summary>
    public StokHareket? VurguHareket { get; private set; }

    public void Initialize(Stok stok, string? vurguSipUid = null, string? vurguGuid = null)
    {
        Stok = stok;
        VurguSipUid = vurguSipUid;
        VurguGuid = vurguGuid;
        // The highlight row is chosen again on each load, so a stale row from a previous card
        // cannot remain.
        VurguHareket = null;
        SeciliCariAnahtarlari = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        CariOzeti = null;
        _tumHareketler = System.Array.Empty<StokHareket>();
        Hareketler.Clear();
        FiltreleriTemizle();
        OnPropertyChanged(nameof(Baslik));
    }

    /// <summary>Hareketler yüklenince fırlatılır.</summary>
    public event System.EventHandler? HareketlerYuklendi;

    private decimal? EldekiMiktariCoz()
    {
        if (Stok is null) return null;
        // Zero is treated as "not provided". The value is then looked up in the service's cached
        // card list, matching Kod case-insensitively, and the result is null if that card is not
        // cached.
        if (Stok.EldekiMiktar != 0)
        {
            return Stok.EldekiMiktar;
        }
        // Eldeki miktar 0 gelirse önbellekteki listede aynı kartın değerine düş.
        var listedeki = _service.CachedStoklar?.FirstOrDefault(s => string.Equals(s.Kod, Stok.Kod, System.StringComparison.OrdinalIgnoreCase));
        if (listedeki is null) return null;
        return listedeki.EldekiMiktar;
    }

    /// <summary>Kalan stok, eldeki miktardan başlayıp sondan başa depo deltaları düşülerek doldurulur.</summary>
    private IReadOnlyList<StokHareket> KalanStoguDoldur(List<StokHareket> sirali, bool isYonetici)
    {
        // Non-managers and empty lists are returned unchanged, so KalanMiktar stays as it was
        // loaded.
        if (!isYonetici || sirali.Count == 0) return sirali;
        if (EldekiMiktariCoz() is not decimal eldeki) return sirali;
        var kalan = eldeki;
        // Worked example: on hand 10, with the oldest row having delta +5 and the newest -3. The
        // newest row gets 10, then kalan becomes 13. The oldest row gets 13, then kalan becomes 8,
        // which is the stock before the first movement.
        for (var i = sirali.Count - 1; i >= 0; i--)
        {
            // The with expression produces a modified copy, which is stored back in the list in
            // place of the original element.
            sirali[i] = sirali[i] with { KalanMiktar = kalan };
            kalan -= sirali[i].DepoDeltasi;
        }
        return sirali;
    }

    /// <summary>
    /// Matches KalanStoguDoldur: only managers get remaining quantities, so only they see that
    /// column.
    /// </summary>
    public bool KalanKolonuGorunur => _auth.CurrentUser?.IsYonetici == true;

    /// <summary>Hareketin carisi seçili cariyle aynı mı (ortak kart anahtarı var mı)?</summary>
    public bool AyniCari(StokHareket h) =>
        SeciliCariAnahtarlari.Count > 0 && h.CariAnahtarlari.Any(SeciliCariAnahtarlari.Contains);

    /// <summary>Seçili satırın cari anahtarlarını seçer ve özeti günceller.
    /// Boş liste = hiçbir satır eşleşmez. Değişim varsa true (UI yeniden boyansın diye).</summary>
    public bool CariSec(StokHareket? secili)
    {
        if (secili is null) return false;
        var aday = new HashSet<string>(secili.CariAnahtarlari, System.StringComparer.OrdinalIgnoreCase);
        // Selecting a row with the same key set changes nothing and returns false, so the UI skips
        // repainting.
        if (aday.SetEquals(SeciliCariAnahtarlari)) return false;
        SeciliCariAnahtarlari = aday;
        // A row without account keys clears the selection, and AyniCari then matches nothing.
        CariOzeti = aday.Count == 0 ? null : OzetOlustur(secili);
        return true;
    }

    /// <summary>Satır vurgulanacak mı (GUID ya da kaynak sipariş UID'si eşleşiyor)?</summary>
    public bool Vurgulu(StokHareket h) =>
        (VurguGuid is not null && VurguGuid.Length > 0 && string.Equals(h.Guid, VurguGuid, System.StringComparison.OrdinalIgnoreCase))
        || (VurguSipUid is not null && VurguSipUid.Length > 0 && string.Equals(h.KaynakSiparisUid, VurguSipUid, System.StringComparison.OrdinalIgnoreCase));

    private static readonly System.Globalization.CultureInfo Tr = System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    private string OzetOlustur(StokHareket secili)
    {
        // The summary covers every movement of the account, including rows hidden by the current
        // filters.
        var liste = _tumHareketler.Where(AyniCari).ToList();
        var birim = secili.Birim ?? Stok?.Birim ?? "";
        var giris = liste.Where(h => h.IsGiris).Sum(h => h.Miktar);
        var cikis = liste.Where(h => !h.IsGiris).Sum(h => h.Miktar);
        var tutar = liste.Sum(h => h.GenelTutar);
        // Counts distinct trimmed account codes, ignoring case. The card count is added only when
        // one account spans more than one card.
        var ayriKart = liste.Select(h => h.CariKodu?.Trim()).Where(k => !string.IsNullOrEmpty(k))
            .Distinct(System.StringComparer.OrdinalIgnoreCase).Count();
        var ad = secili.Baslik ?? secili.CariKodu ?? "Cari";
        var s = $"{ad} · {liste.Count} hareket";
        if (ayriKart > 1) s += $" · {ayriKart} cari kartı";
        // The "0.##" format in tr-TR turns 12.5 into "12,5". TrimEnd drops the trailing space when
        // the unit is empty.
        if (cikis > 0) s += $" · Çıkış {cikis.ToString("0.##", Tr)} {birim}".TrimEnd();
        if (giris > 0) s += $" · Giriş {giris.ToString("0.##", Tr)} {birim}".TrimEnd();
        // The "N0" format in tr-TR rounds and groups, so 1234567.8 becomes "1.234.568".
        return s + $" · ₺{tutar.ToString("N0", Tr)}";
    }

    [RelayCommand]
    private async Task LoadAsync(CancellationToken ct = default)
    {
        if (Stok is null) return;
        IsLoading = true;
        ErrorMessage = null;
        try
        {
            // Kapsam: plasiyer kendi carisini gorur, plasiyeri olmayan kullanici hicbir cari
            // gormez, yonetici hepsini.
            var isYonetici = _auth.CurrentUser?.IsYonetici == true;
            var plasiyer = _auth.CurrentUser?.Plasiyer;
            // Requests at most 10000 rows. Managers pass no plasiyer filter. The last flag is true
            // only for a non-manager without a plasiyer.
            var sonuc = await _service.GetStokHareketleriAsync(
                Stok.Kod, 10000, isYonetici ? null : plasiyer,
                !isYonetici && string.IsNullOrEmpty(plasiyer), ct);
            // Stops here if cancellation arrived after the await, before any state is replaced.
            ct.ThrowIfCancellationRequested();
            // Sıra: tarih artan, satır sırası artan. Kalan stok da aynı sıralı listeden hesaplanır.
            var sirali = sonuc
                .OrderBy(h => System.DateTime.TryParseExact(h.FormatlanmisTarih, "dd.MM.yyyy",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out var t) ? t : System.DateTime.MinValue)
                .ThenBy(h => h.Sira)
                .ToList();
            _tumHareketler = KalanStoguDoldur(sirali, isYonetici);
            FiltreyiUygula();
            // Takes the last match in sorted order, which is the latest matching movement.
            VurguHareket = (VurguSipUid is not null || VurguGuid is not null)
                ? sirali.LastOrDefault(Vurgulu) : null;
            OnPropertyChanged(nameof(Baslik));
            // Raised only after the rows, the title and the highlight row are all set.
            HareketlerYuklendi?.Invoke(this, System.EventArgs.Empty);
        }
        catch (System.Exception) when (ct.IsCancellationRequested) { }
        catch (System.Exception ex)
        {
            ErrorMessage = $"Hareketler yüklenemedi: {Desktop.Services.HataBildir.Mesaj(ex)}";
        }
        finally { IsLoading = false; }
    }
}
