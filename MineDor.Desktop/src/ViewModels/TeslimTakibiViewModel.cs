using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Tahsilat makbuzu / belge takip ekrani (teslim takibi ayni ekranda).
/// <para>
/// <list type="bullet">
///   <item>Bekleyen / teslim edilmis toggle'lari (<c>BEKLIYOR</c> + <c>TESLIM_EDILDI</c> istedigi kadar kombine).</item>
///   <item>Belge tipi toggle'lari: nakit, cek, senet.</item>
///   <item><b>Kasam</b> ust kart (bkz. <see cref="KasaDurum"/>); yonetici/mudur icin plasiyer kasa dokum listesi.</item>
///   <item><b>Masraf Ekle</b> ve <b>Teslim Ekle</b>: kayit sonrasi <c>KasaYukleAsync</c> ile kasa kartini tazeler.</item>
/// </list>
/// </para>
/// </summary>
public sealed partial class TeslimTakibiViewModel : ObservableObject
{
    private readonly ITahsilatMakbuzService _service;
    private readonly IAuthService _auth;

    private const int SayfaBoyut = 30;

    /// <summary>
    /// By default only pending documents are shown. If this set is emptied, no handover condition
    /// is sent.
    /// </summary>
    private readonly HashSet<string> _teslimFiltreleri = new() { TeslimBekliyorKod };
    /// <summary>
    /// By default, cheques and promissory notes are selected and cash is not.
    /// </summary>
    private readonly HashSet<int> _tipFiltreleri = new() { TahsilatMakbuzTip.Cek, TahsilatMakbuzTip.Senet };
    private int _sayfa = 1;

    /// <summary>
    /// Teslim durumu kodlari, <c>api/tahsilat/makbuzlar?teslim=</c> sozlesmesiyle birebir.
    /// Varsayilanda acik olan sadece <see cref="TeslimBekliyorKod"/>'tur.
    /// </summary>
    public const string TeslimBekliyorKod = "BEKLIYOR";
    public const string TeslimEdildiKod = "TESLIM_EDILDI";

    public TeslimTakibiViewModel(ITahsilatMakbuzService service, IAuthService auth)
    {
        _service = service;
        _auth = auth;
        Kayitlar = new BulkObservableCollection<TahsilatMakbuzOzet>();
    }

    public BulkObservableCollection<TahsilatMakbuzOzet> Kayitlar { get; }

    /// <summary>
    /// Aktif teslim durumu filtreleri. Hic yoksa null gonderilir (teslim kosulu yok).
    /// </summary>
    private string? TeslimFiltreCsv => _teslimFiltreleri.Count == 0
        ? null
        : string.Join(',', _teslimFiltreleri);

    /// <summary>
    /// Aktif belge tipi (<see cref="TahsilatMakbuzTip"/>) filtreleri. Bos birakilirsa null gonderilir;
    /// sayisal sirali dondurur — <c>api/tahsilat/makbuzlar?tipler=</c> tam sayi CSV'si.
    /// </summary>
    private string? TipFiltreCsv => _tipFiltreleri.Count == 0
        ? null
        : string.Join(',', _tipFiltreleri.OrderBy(t => t));

    [ObservableProperty]
    public partial bool IsLoading { get; set; }

    [ObservableProperty]
    public partial bool SayfaYukleniyor { get; set; }

    /// <summary>Yukleme basarisiz oldugunda gosterilen mesaj (bos ekranla birlikte).</summary>
    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }

    /// <summary>Filtreyle eslesen toplam kayit sayisi (<see cref="Kayitlar"/> yalniz yuklenenleri icerir).</summary>
    [ObservableProperty]
    public partial int ToplamSayi { get; set; }

    /// <summary>Son sayfa da yuklendiyse true — "Daha fazla getir" gizlenir.</summary>
    [ObservableProperty]
    public partial bool SonSayfa { get; set; }

    public bool BosMu => !IsLoading && Kayitlar.Count == 0 && ErrorMessage == null;
    /// <summary>
    /// The text appears only after the last page has loaded and the total is non-zero. Otherwise it
    /// is empty.
    /// </summary>
    public string ToplamMetni => SonSayfa && ToplamSayi > 0
        ? $"Tum kayitlar gosterildi ({ToplamSayi})"
        : string.Empty;

    /// <summary>
    /// Onceki liste yuklu iken yenileme basarisiz olursa gosterilen hata; liste ekranda kalir.
    /// Ilk yukleme hatasi <see cref="ErrorMessage"/> ile gosterilir.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BayatUyari))]
    public partial string? YenilemeHatasi { get; set; }

    /// <summary>
    /// The stale-data warning is shown only while old rows are still on screen.
    /// </summary>
    public bool BayatUyari => !string.IsNullOrEmpty(YenilemeHatasi) && Kayitlar.Count > 0;

    /// <summary>"Bekliyor" teslim toggle'i.</summary>
    public bool TeslimBekleyen => _teslimFiltreleri.Contains(TeslimBekliyorKod);

    /// <summary>"Teslim Edildi" teslim toggle'i.</summary>
    public bool TeslimEdildi => _teslimFiltreleri.Contains(TeslimEdildiKod);

    /// <summary>"Nakit" belge-tipi toggle'i — <see cref="TahsilatMakbuzTip.Nakit"/>.</summary>
    public bool TipNakit => _tipFiltreleri.Contains(TahsilatMakbuzTip.Nakit);

    /// <summary>"Cek" belge-tipi toggle'i — <see cref="TahsilatMakbuzTip.Cek"/>.</summary>
    public bool TipCek => _tipFiltreleri.Contains(TahsilatMakbuzTip.Cek);

    /// <summary>"Senet" belge-tipi toggle'i — <see cref="TahsilatMakbuzTip.Senet"/>.</summary>
    public bool TipSenet => _tipFiltreleri.Contains(TahsilatMakbuzTip.Senet);

    /// <summary>
    /// Teslim durumu toggle'ini ac/kapat (yoksa ekle, varsa cikar) ve listeyi yenile.
    /// </summary>
    public async Task TeslimFiltreDegisAsync(string deger)
    {
        // When Remove returns false the value was absent, so this one step toggles the filter.
        // Unknown codes are added as they are given.
        if (!_teslimFiltreleri.Remove(deger))
            _teslimFiltreleri.Add(deger);

        OnPropertyChanged(nameof(TeslimBekleyen));
        OnPropertyChanged(nameof(TeslimEdildi));
        // Continuing on the captured context keeps the later property updates on the UI thread.
        await YenileAsync().ConfigureAwait(true);
    }

    /// <summary>
    /// Belge-tipi toggle'ini <see cref="TeslimFiltreDegisAsync"/> ile ayni bicimde ac/kapat ve listeyi yenile.
    /// </summary>
    public async Task TipFiltreDegisAsync(int tip)
    {
        if (!_tipFiltreleri.Remove(tip))
            _tipFiltreleri.Add(tip);

        OnPropertyChanged(nameof(TipNakit));
        OnPropertyChanged(nameof(TipCek));
        OnPropertyChanged(nameof(TipSenet));
        await YenileAsync().ConfigureAwait(true);
    }

    [RelayCommand]
    public async Task YenileAsync(CancellationToken ct = default)
    {
        IsLoading = true;
        ErrorMessage = null;
        YenilemeHatasi = null;
        // BosMu and BayatUyari are computed properties with no generated notification, so they
        // must be raised by hand whenever IsLoading, ErrorMessage or the list changes.
        OnPropertyChanged(nameof(BosMu));
        OnPropertyChanged(nameof(BayatUyari));
        SonSayfa = false;
        try
        {
            var sonuc = await _service.GetMakbuzlarAsync(
                TipFiltreCsv, TeslimFiltreCsv, null, null, null, null,
                sayfa: 1, sayfaBoyut: SayfaBoyut, ct: ct).ConfigureAwait(true);
            // A successful refresh starts again from page 1, so rows added by DahaFazlaAsync are
            // replaced; after a failed one the old rows stay and paging goes on from them.
            _sayfa = 1;
            ToplamSayi = sonuc.ToplamSayi;
            Kayitlar.ReplaceAll(sonuc.Kayitlar);
            // Paging ends when the loaded count reaches the reported total, or when a page comes
            // back shorter than SayfaBoyut. The second check stops paging even if the total is
            // off. Example: with a total of 65, pages of 30, 30 and 5 give 65 >= 65 after the
            // third page.
            SonSayfa = Kayitlar.Count >= ToplamSayi || sonuc.Kayitlar.Count < SayfaBoyut;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            // If there are no rows yet, a full error is shown on the empty screen. If rows are
            // already loaded, they stay visible and only the stale-data warning is set.
            if (Kayitlar.Count == 0)
                ErrorMessage = $"Makbuzlar alinamadi: {HataBildir.Mesaj(ex)}";
            else
                YenilemeHatasi = $"Liste yenilenemedi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            IsLoading = false;
            OnPropertyChanged(nameof(BosMu));
            OnPropertyChanged(nameof(BayatUyari));
        }

        // Kasa ust karti da her yenilemede tazelenir.
        await KasaYukleAsync(ct).ConfigureAwait(true);
    }

    [RelayCommand]
    public async Task DahaFazlaAsync(CancellationToken ct = default)
    {
        // This blocks a second page request while one is already running or while a refresh is
        // resetting the list, so no rows are appended twice or mixed into a fresh list.
        if (SonSayfa || SayfaYukleniyor || IsLoading) return;
        SayfaYukleniyor = true;
        ErrorMessage = null;
        try
        {
            var sonrakiSayfa = _sayfa + 1;
            var sonuc = await _service.GetMakbuzlarAsync(
                TipFiltreCsv, TeslimFiltreCsv, null, null, null, null,
                sayfa: sonrakiSayfa, sayfaBoyut: SayfaBoyut, ct: ct).ConfigureAwait(true);
            // The page number advances only after a successful fetch, so a failed page is
            // requested again on the next try instead of being skipped.
            _sayfa = sonrakiSayfa;
            ToplamSayi = sonuc.ToplamSayi;
            foreach (var kayit in sonuc.Kayitlar)
                Kayitlar.Add(kayit);
            // This uses the same end-of-list rule as YenileAsync. The total is refreshed on every
            // page, so a changed server count is taken into account.
            SonSayfa = Kayitlar.Count >= ToplamSayi || sonuc.Kayitlar.Count < SayfaBoyut;
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Sayfa alinamadi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            SayfaYukleniyor = false;
        }
    }

    /// <summary>
    /// ToplamMetni depends on both ToplamSayi and SonSayfa, so both change hooks raise it.
    /// </summary>
    partial void OnToplamSayiChanged(int value)
    {
        OnPropertyChanged(nameof(ToplamMetni));
    }

    partial void OnSonSayfaChanged(bool value)
    {
        OnPropertyChanged(nameof(ToplamMetni));
    }

    // ===== Kasam ust kart =====

    /// <summary>Bu kullanicinin "Kasam" kartindaki canli ozeti. Henuz yuklenmediyse null.</summary>
    [ObservableProperty]
    public partial KasaDurum? Kasam { get; set; }

    /// <summary>
    /// Plasiyer kasa dokumu (<see cref="KasaYukleAsync"/> ile doldurulur). Bos birakilirsa dokum gizlenir.
    /// </summary>
    [ObservableProperty]
    public partial IReadOnlyList<KasaDurum> Plasiyerler { get; set; } = Array.Empty<KasaDurum>();

    [ObservableProperty]
    public partial bool KasaYukleniyor { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(KasaHataVar))]
    public partial string? KasaHata { get; set; }

    /// <summary>Kullanici yonetici veya mudur ise ve dokumde kayit varsa true.</summary>
    public bool PlasiyerDokumGoster => (_auth.CurrentUser is { IsYonetici: true } || _auth.CurrentUser is { IsMudur: true })
        && Plasiyerler.Count > 0;

    public bool KasamVar => Kasam is not null;
    /// <summary>
    /// A cash error is shown only when no earlier summary exists. Otherwise the previous card stays
    /// on screen and the error is not surfaced.
    /// </summary>
    public bool KasaHataVar => !KasamVar && !KasaYukleniyor && !string.IsNullOrEmpty(KasaHata);
    public bool KasaBekliyor => !KasamVar && KasaYukleniyor;

    partial void OnKasamChanged(KasaDurum? value)
    {
        OnPropertyChanged(nameof(KasamVar));
        OnPropertyChanged(nameof(KasaHataVar));
        OnPropertyChanged(nameof(KasaBekliyor));
    }

    partial void OnPlasiyerlerChanged(IReadOnlyList<KasaDurum> value)
    {
        OnPropertyChanged(nameof(PlasiyerDokumGoster));
    }

    partial void OnKasaYukleniyorChanged(bool value)
    {
        OnPropertyChanged(nameof(KasaHataVar));
        OnPropertyChanged(nameof(KasaBekliyor));
    }

    /// <summary>
    /// Kullanicinin kasa ozetini ("Kasam") ve plasiyer kasa dokumunu yukler.
    /// </summary>
    [RelayCommand]
    public async Task KasaYukleAsync(CancellationToken ct = default)
    {
        KasaYukleniyor = true;
        KasaHata = null;
        try
        {
            var ozet = await _service.GetKasaAsync(ct: ct).ConfigureAwait(true);
            Kasam = ozet.Benim;
            // A null breakdown becomes an empty list, so Plasiyerler.Count in PlasiyerDokumGoster
            // never sees null.
            Plasiyerler = ozet.Plasiyerler ?? Array.Empty<KasaDurum>();
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            KasaHata = $"Kasa ozeti alinamadi: {HataBildir.Mesaj(ex)}";
        }
        finally
        {
            KasaYukleniyor = false;
        }
    }

    // ===== Masraf / Teslim Ekle (sonuc kasa kartina geri doner) =====

    /// <summary>
    /// Masraf cikisi ekler ve sonunda kasa kartini yeniden ceker (<see cref="KasaYukleAsync"/>).
    /// </summary>
    public async Task MasrafEkleAsync(decimal tutar, string? kategori, string? aciklama, string? masrafTarihi)
    {
        // If saving fails, the exception reaches the caller and the cash card is not reloaded.
        await _service.MasrafEkleAsync(tutar, aciklama, kategori, masrafTarihi).ConfigureAwait(true);
        await KasaYukleAsync().ConfigureAwait(true);
    }

    /// <summary>
    /// Kasadan teslim kaydi ekler ve sonunda kasa kartini yeniden ceker.
    /// </summary>
    public async Task TeslimEkleAsync(decimal tutar, string? yontem, string? aciklama, string? teslimTarihi)
    {
        // This works the same way as MasrafEkleAsync: a failed save skips the reload and the
        // exception propagates.
        await _service.TeslimEkleAsync(tutar, yontem, aciklama, teslimTarihi).ConfigureAwait(true);
        await KasaYukleAsync().ConfigureAwait(true);
    }
}
