/*
 * Drives a two-tab desktop screen: one tab opens a web portal account for a cari chosen through a
 * debounced search, the other manages accounts already opened. Choosing a cari starts one of two
 * things. For most cariler it fetches a server name suggestion; for GR cariler it first loads
 * merkez entries, and one must be picked before the suggestion is fetched. OlusturAsync or
 * SifreYenileAsync then posts the request, and Sonucu stores the reply and hands its share text to
 * the view through PanoyaYaz. Each selection-bound load owns a CancellationTokenSource and
 * rechecks the selection after awaiting, so late replies for an earlier choice are dropped. The
 * list tab caches raw rows, filters them into PortalHesapSatiri items, loads per-row details on
 * demand, and shares _tavanSatiri with a taksit tavanı dialog.
 */
using System.Collections.ObjectModel;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using Refit;
using System.Net;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Desktop.Services;

namespace MineDor.Desktop.ViewModels;

/// <summary>Web portalde müşteri hesabı açma ve açılan hesapları yönetme.</summary>
public sealed partial class MusteriHesapViewModel : ObservableObject
{
    private readonly ILorrelinApi _api;
    /// <summary>
    /// Used only in KovalariCekAsync, where the current user's id and IsYonetici flag choose which
    /// firm listing is fetched.
    /// </summary>
    private readonly IAuthService _auth;

    public MusteriHesapViewModel(ILorrelinApi api, IAuthService auth)
    {
        _api = api;
        _auth = auth;
        // Every collection is created once and exposed through a get-only property, so views stay
        // bound to the same instances and content changes go through Clear or ReplaceAll.
        Oneriler = new BulkObservableCollection<CariDto>();
        SrmrkListesi = new BulkObservableCollection<SorumlulukMerkezi>();
        Uyarilar = new ObservableCollection<string>();
        Alternatifler = new ObservableCollection<string>();
        MevcutHesaplar = new BulkObservableCollection<PortalHesapOzetDto>();
        GorulecekCariler = new BulkObservableCollection<PortalHesapCariDto>();
        Hesaplar = new BulkObservableCollection<PortalHesapSatiri>();
    }

    // ===== ARAMA + ÖNERİLER =================================================

    private const int AramaEsigi = 2;
    /// <summary>
    /// Delay before a search request is sent; together with AramaEsigi, a query shorter than 2
    /// characters after trimming never reaches the server.
    /// </summary>
    private const int AramaBeklemeMs = 300;
    /// <summary>
    /// There is one token source per kind of pending work: search, suggestion and merkez load.
    /// Starting new work of a kind cancels the previous one, and CariSec and SecimiTemizle cancel
    /// all three.
    /// </summary>
    private CancellationTokenSource? _aramaCts;
    private CancellationTokenSource? _oneriCts;
    private CancellationTokenSource? _srmrkCts;

    /// <summary>
    /// A null or empty value means no cari is selected; every listed visibility flag reads it, so
    /// all of them are re-raised when it changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(CariSecildi),
        nameof(CariSecilmedi),
        nameof(OlusturEtkin),
        nameof(GorulecekCarilerGoster),
        nameof(OnerilerGoster),
        nameof(SeciliCariGrMi),
        nameof(SrmrkSecimiBekliyor),
        nameof(KullaniciAdiAdimiGoster),
        nameof(HesapAcGoster))]
    private string? _seciliCariKod;

    /// <summary>
    /// Starts as the picked cari's unvan, and OneriYukleAsync may replace it with the server's
    /// CariUnvan.
    /// </summary>
    [ObservableProperty] private string _seciliUnvan = string.Empty;

    /// <summary>
    /// The change hook starts a search only while no cari is selected.
    /// </summary>
    [ObservableProperty] private string _arama = string.Empty;
    [ObservableProperty] private bool _araniyor;

    public BulkObservableCollection<CariDto> Oneriler { get; }

    // Aramanın 120'yle başlamayan sonuçları elenir.
    private const string MusteriCariOneki = "120";

    public bool CariSecildi => !string.IsNullOrEmpty(SeciliCariKod);
    public bool CariSecilmedi => !CariSecildi;

    /// <summary>
    /// The merkez code wins, then the unvan, then the cari code. With no merkez and unvan "ABC" the
    /// title is "ABC"; with merkez "M1" it is "M1", and SeciliAltSatir becomes "code · ABC".
    /// </summary>
    public string SeciliBaslik => string.IsNullOrWhiteSpace(SeciliSrmrk)
        ? (!string.IsNullOrWhiteSpace(SeciliUnvan) ? SeciliUnvan : SeciliCariKod ?? string.Empty)
        : SeciliSrmrk!;

    public string SeciliAltSatir => string.IsNullOrWhiteSpace(SeciliSrmrk) || string.IsNullOrWhiteSpace(SeciliUnvan)
        ? (SeciliCariKod ?? string.Empty)
        : $"{SeciliCariKod} · {SeciliUnvan}";

    /// <summary>
    /// Suggestions show only while nothing is selected, no result panel is open and at least one
    /// match exists; Oneriler changes don't notify this, so CariAraAsync raises it.
    /// </summary>
    public bool OnerilerGoster => CariSecilmedi && Sonuc is null && Oneriler.Count > 0;

    // GR müşterisinde sorumluluk merkezleri bu sayfanın içinde listelenir.
    public bool SeciliCariGrMi => GrCari.CariMi(SeciliCariKod);

    // ===== SORUMLULUK MERKEZİ ==============================================

    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(SrmrkSecimiBekliyor),
        nameof(KullaniciAdiAdimiGoster),
        nameof(OlusturEtkin),
        nameof(SeciliBaslik),
        nameof(SeciliAltSatir),
        nameof(MerkeziDegistirGoster),
        nameof(HesapAcGoster))]
    private string? _seciliSrmrk;

    /// <summary>
    /// Only a GR cari can wait here. Until a merkez is chosen, the user name step, the open panel
    /// and OlusturEtkin are all blocked.
    /// </summary>
    public bool SrmrkSecimiBekliyor => SeciliCariGrMi && string.IsNullOrWhiteSpace(SeciliSrmrk);
    public bool KullaniciAdiAdimiGoster => CariSecildi && !SrmrkSecimiBekliyor;
    public bool MerkeziDegistirGoster => !string.IsNullOrWhiteSpace(SeciliSrmrk);

    /// <summary>
    /// Holds the unfiltered merkez entries of the selected GR cari, and SrmrkListesi is its
    /// filtered view. Neither count notifies, so SrmrkBildir re-raises the dependent properties.
    /// </summary>
    private readonly List<SorumlulukMerkezi> _srmrkHam = new();

    /// <summary>"Tanımsız" merkez listeye alınmaz.</summary>
    private const string TanimsizSrmrk = "Tanımsız";

    public BulkObservableCollection<SorumlulukMerkezi> SrmrkListesi { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SrmrkDurumMetni), nameof(SrmrkDurumGoster), nameof(SrmrkListeGoster))]
    private bool _srmrkYukleniyor;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SrmrkDurumMetni), nameof(SrmrkDurumGoster), nameof(SrmrkListeGoster), nameof(SrmrkTekrarDeneGoster))]
    private string? _srmrkHatasi;


    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SrmrkAramaBasligi))]
    private string _srmrkArama = string.Empty;

    /// <summary>
    /// With 12 loaded and a search matching 3, this reads "Müşteri ara (3 / 12)"; with an empty
    /// search it reads "Müşteri ara (12)".
    /// </summary>
    public string SrmrkAramaBasligi => string.IsNullOrWhiteSpace(SrmrkArama)
        ? $"Müşteri ara ({_srmrkHam.Count})"
        : $"Müşteri ara ({SrmrkListesi.Count} / {_srmrkHam.Count})";

    public bool SrmrkListeGoster => !SrmrkYukleniyor && SrmrkHatasi is null && SrmrkListesi.Count > 0;

    public bool SrmrkTekrarDeneGoster => SrmrkHatasi is not null;

    /// <summary>
    /// The checks run in order: loading, then error, then nothing loaded, then no match for the
    /// search; null hides the status line. An empty-string error falls through to the later checks.
    /// </summary>
    public string? SrmrkDurumMetni =>
        SrmrkYukleniyor ? "Yükleniyor…" :
        SrmrkHatasi is { Length: > 0 } h ? h :
        _srmrkHam.Count == 0
            ? "Bu GR hesabında sorumluluk merkezi bulunamadı. Müşteri Mikro'da bu hesap altında henüz tanımlanmamış olabilir."
            : SrmrkListesi.Count == 0
                ? "Aramanızla eşleşen müşteri yok."
                : null;

    public bool SrmrkDurumGoster => SrmrkDurumMetni is not null;

    /// <summary>Öneri yüklenirken hesap açılamaz.</summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(OlusturEtkin))] private bool _oneriYukleniyor;

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(OlusturEtkin))] private string _kullaniciAdi = string.Empty;
    /// <summary>
    /// Set once the user edits the name by hand. While set, late server suggestions leave
    /// KullaniciAdi alone and OlusturAsync may send the typed name.
    /// </summary>
    private bool _kullaniciAdiDokunuldu;
    /// <summary>
    /// Holds the last name the server suggested, or empty before any suggestion. OlusturEtkin
    /// accepts a name equal to it even when the local check would reject it.
    /// </summary>
    private string _sunucuOnerisi = string.Empty;

    public ObservableCollection<string> Uyarilar { get; }
    public ObservableCollection<string> Alternatifler { get; }

    /// <summary>Bu müşteride kayıtlı portal hesapları.</summary>
    public BulkObservableCollection<PortalHesapOzetDto> MevcutHesaplar { get; }

    /// <summary>
    /// These count-based flags get no automatic notification; BildirimListeleri raises them after
    /// each list change.
    /// </summary>
    public bool UyarilarVar => Uyarilar.Count > 0;
    public bool AlternatiflerVar => Alternatifler.Count > 0;
    public bool MevcutHesaplarVar => MevcutHesaplar.Count > 0;

    /// <summary>Çıplak ad başka bir personelde var.</summary>
    [ObservableProperty] private bool _personelCakismasi;

    /// <summary>Sunucunun çakışma yanıtındaki öneri. Buton yalnız böyle dolu.</summary>
    [ObservableProperty] private string? _personelOnerisi;

    public bool PersonelOneriGoster => !string.IsNullOrWhiteSpace(PersonelOnerisi);
    public string PersonelOneriButon => $"\"{PersonelOnerisi}\" adını kullan";

    /// <summary>Sunucunun "ad_unvanla_uyumsuz" yanıtındaki öneri. Buton yalnız böyle dolu.</summary>
    [ObservableProperty] private string? _unvanUyumsuzOnerisi;

    public bool UnvanUyumsuzGoster => !string.IsNullOrWhiteSpace(UnvanUyumsuzOnerisi);
    public string UnvanUyumsuzButon => $"\"{UnvanUyumsuzOnerisi}\" adını kullan";

    /// <summary>Bu hesabın göreceği cari sayısı.</summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(GorulecekCarilerGoster), nameof(GorulecekCarilerBaslik))]
    private int _gorulecekCariSayisi = 1;

    /// <summary>Hesabın göreceği cariler.</summary>
    public BulkObservableCollection<PortalHesapCariDto> GorulecekCariler { get; }

    /// <summary>
    /// With no list and GorulecekCariSayisi 3, the block shows and the title reads "Bu hesap 3 cari
    /// görecek". A list holding exactly one entry, or a count of 1 with no list, keeps it hidden.
    /// </summary>
    public bool GorulecekCarilerGoster => (CariSecildi || Sonuc is not null)
                                          && (GorulecekCariler.Count > 1 || (GorulecekCariler.Count == 0 && GorulecekCariSayisi > 1));
    public string GorulecekCarilerBaslik =>
        $"Bu hesap {(GorulecekCariler.Count > 0 ? GorulecekCariler.Count : GorulecekCariSayisi)} cari görecek";

    public bool GorulecekCarilerListeVar => GorulecekCariler.Count > 0;

    /// <summary>Açılan ya da şifresi yenilenen hesabın sonucu.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SonucVar), nameof(OnerilerGoster), nameof(FormGoster), nameof(HesapAcGoster),
        nameof(GorulecekCarilerGoster), nameof(SonucUnvan), nameof(SonucGrMi),
        nameof(SekmelerGoster), nameof(HesapAcSekmesi), nameof(ListeSekmesi))]
    private PortalHesapYanitDto? _sonuc;

    public bool SonucVar => Sonuc is not null;

    /// <summary>
    /// Falls back to the cari code when GorunenAd is blank.
    /// </summary>
    public string SonucUnvan => Sonuc is { } s ? (!string.IsNullOrWhiteSpace(s.GorunenAd) ? s.GorunenAd : s.CariKod) : string.Empty;
    public bool SonucGrMi => Sonuc?.GrMi ?? false;

    /// <summary>Sonuçtaki paylaşım metni paylaşıldı mı.</summary>
    [ObservableProperty] private bool _paylasildi;

    public bool FormGoster => Sonuc is null;

    /// <summary>
    /// The open panel hides once a result exists, when the cari already has listed accounts, or
    /// while a GR cari still waits for its merkez.
    /// </summary>
    public bool HesapAcGoster => FormGoster && !MevcutHesaplarVar && !SrmrkSecimiBekliyor;

    /// <summary>
    /// OlusturAsync and SifreYenileAsync share this busy flag, so neither starts while the other
    /// runs.
    /// </summary>
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(OlusturEtkin))] private bool _olusturuluyor;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(HataVar))] private string? _hata;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(BilgiVar))] private string? _bilgi;

    public bool HataVar => !string.IsNullOrWhiteSpace(Hata);
    public bool BilgiVar => !string.IsNullOrWhiteSpace(Bilgi);

    /// <summary>
    /// Example: the server suggested "abc" and the field still holds "abc", so the button is
    /// enabled without local validation. If the user typed "ab!", it is enabled only when
    /// PortalKullaniciAdi.Gecerli accepts that text.
    /// </summary>
    public bool OlusturEtkin => !Olusturuluyor && !OneriYukleniyor && CariSecildi && !SrmrkSecimiBekliyor
        && ((_sunucuOnerisi.Length > 0 && KullaniciAdi == _sunucuOnerisi)
            || PortalKullaniciAdi.Gecerli(KullaniciAdi));

    // ===== ARAMA ===========================================================

    partial void OnAramaChanged(string value)
    {
        // CariSec writes the unvan into Arama after SeciliCariKod is set, so this guard keeps that
        // write from starting a search. The task is discarded because CariAraAsync catches its own
        // failures.
        if (CariSecildi) return;
        _ = CariAraAsync(value);
    }

    public async Task CariAraAsync(string metin)
    {
        // Cancelling first means even a too-short query stops an in-flight request from later
        // filling Oneriler.
        _aramaCts?.Cancel();
        var q = metin.Trim();
        if (q.Length < AramaEsigi)
        {
            Oneriler.Clear();
            Araniyor = false;
            OnPropertyChanged(nameof(OnerilerGoster));
            return;
        }

        var cts = new CancellationTokenSource();
        _aramaCts = cts;
        try
        {
            // The delay is cancellable. Typing "ab" and then "abc" within 300 ms cancels the first
            // wait, so only "abc" is requested, asking for up to 30 rows.
            await Task.Delay(AramaBeklemeMs, cts.Token);
            Araniyor = true;
            var liste = await _api.GetCariAraAsync(q, 30, cts.Token);
            if (cts.IsCancellationRequested) return;
            Oneriler.ReplaceAll(SecicidekiCariler(liste));
        }
        catch (Exception) when (cts.IsCancellationRequested)
        {
            // Any exception raised after this search was superseded is swallowed, including the
            // cancelled delay; only failures of the current search reach Hata.
            return;
        }
        catch (Exception ex)
        {
            Hata = ApiMesaj(ex);
        }
        finally
        {
            // Only the search that still owns its token clears Araniyor; a superseded one leaves
            // the flag to its successor.
            if (!cts.IsCancellationRequested) Araniyor = false;
            OnPropertyChanged(nameof(OnerilerGoster));
        }
    }

    /// <summary>
    /// Yalnız 120'li cariler önerilir. GR carileri olduğu gibi geçer; diğerlerinde aynı
    /// unvan + vergi no çiftinden yalnız ilk kayıt önerilir. Unvanı ya da geçerli vergi
    /// numarası olmayan kayıtlar birleştirilmez.
    /// </summary>
    private static IEnumerable<CariDto> SecicidekiCariler(IEnumerable<CariDto> ham)
    {
        // The seen-keys set is local to one call, and filtering is lazy, running when ReplaceAll
        // enumerates it. Two non-GR records with the same normalized unvan and vergi no give only
        // the first; a twin with an empty vergi no is kept.
        var gorulen = new HashSet<(string, string)>();
        foreach (var c in ham)
        {
            var kod = c.Kod?.Trim() ?? string.Empty;
            // An ordinal prefix test on the trimmed code: " 120.01" passes and "320.01" is
            // dropped.
            if (!kod.StartsWith(MusteriCariOneki, StringComparison.Ordinal))
                continue;
            if (GrCari.CariMi(kod))
            {
                yield return c;
                continue;
            }
            var unvan = TurkceArama.Normalize(c.Unvan?.Trim());
            var vergiNo = c.VergiDaireNo?.Trim() ?? string.Empty;
            if (unvan.Length == 0 || vergiNo.Length == 0 || VergiKimlikNo.TekRakamTekrariMi(vergiNo))
                yield return c;
            else if (gorulen.Add((unvan, vergiNo)))
                yield return c;
        }
    }

    public void CariSec(CariDto cari)
    {
        // Blank codes are ignored. All three pending operations are cancelled before Sifirla, so
        // no late reply writes into the freshly reset state.
        if (string.IsNullOrWhiteSpace(cari.Kod)) return;
        _aramaCts?.Cancel();
        _oneriCts?.Cancel();
        _srmrkCts?.Cancel();
        Sifirla();
        SeciliCariKod = cari.Kod ?? string.Empty;
        SeciliUnvan = cari.Unvan ?? string.Empty;
        // This is set after SeciliCariKod, so OnAramaChanged sees a selection and does not search.
        Arama = string.IsNullOrWhiteSpace(SeciliUnvan) ? SeciliCariKod : SeciliUnvan;
        var grMu = GrCari.CariMi(SeciliCariKod);
        // A GR cari gets an empty name until a merkez is chosen. Otherwise a local preview shows,
        // and the server suggestion replaces it because Sifirla cleared _kullaniciAdiDokunuldu.
        KullaniciAdi = grMu ? string.Empty : PortalKullaniciAdi.Onizle(SeciliUnvan, SeciliCariKod);
        OneriYukleniyor = !grMu; // GR yolunda öneri merkez seçilince istenir
        // Set before the load starts, so the status line shows loading at once.
        SrmrkYukleniyor = grMu;
        Oneriler.Clear();
        OnPropertyChanged(nameof(OnerilerGoster));
        OnPropertyChanged(nameof(SeciliBaslik));
        OnPropertyChanged(nameof(SeciliAltSatir));
        // Both loaders are fire-and-forget and report their own failures through SrmrkHatasi or
        // Hata.
        if (grMu) _ = SrmrkListesiYukleAsync(SeciliCariKod!);
        else _ = OneriYukleAsync(SeciliCariKod!);
    }

    public void SecimiTemizle()
    {
        _aramaCts?.Cancel();
        _oneriCts?.Cancel();
        _srmrkCts?.Cancel();
        // Sifirla clears the selection first, so the empty Arama below runs CariAraAsync with an
        // empty query, which only clears Oneriler.
        Sifirla();
        Arama = string.Empty;
        OnPropertyChanged(nameof(SeciliBaslik));
        OnPropertyChanged(nameof(SeciliAltSatir));
        OnPropertyChanged(nameof(OnerilerGoster));
    }

    // ===== SORUMLULUK MERKEZİ ==============================================

    private async Task SrmrkListesiYukleAsync(string cariKod)
    {
        // Called from CariSec and SrmrkListesiTazele. Clearing SrmrkArama refilters the old raw
        // list through OnSrmrkAramaChanged when the text was non-empty, before the fetch replaces
        // it.
        _srmrkCts?.Cancel();
        var cts = new CancellationTokenSource();
        _srmrkCts = cts;
        SrmrkYukleniyor = true;
        SrmrkHatasi = null;
        SrmrkArama = string.Empty;
        try
        {
            var ham = await _api.GetSorumlulukMerkezleriAsync(cariKod, true, cts.Token);
            // The result is dropped if this load was superseded or the selection moved to another
            // cari while awaiting.
            if (cts.IsCancellationRequested || SeciliCariKod != cariKod) return;
            _srmrkHam.Clear();
            foreach (var dto in ham)
            {
                var m = dto.ToDomain();
                if (m is null) continue;
                if (string.Equals(m.SrmrkKodu.Trim(), TanimsizSrmrk, StringComparison.OrdinalIgnoreCase))
                    continue;
                _srmrkHam.Add(m);
            }
            SrmrkSuz();
        }
        catch (Exception) when (cts.IsCancellationRequested)
        {
            return;
        }
        catch (Exception ex)
        {
            // Seçim değiştiyse eski müşterinin hatası gösterilmez.
            if (SeciliCariKod != cariKod) return;
            SrmrkHatasi = ApiMesaj(ex);
        }
        finally
        {
            // The finally block runs even when the cancelled catch returns, so the status
            // properties are always re-raised; only the owning load clears SrmrkYukleniyor.
            if (!cts.IsCancellationRequested) SrmrkYukleniyor = false;
            SrmrkBildir();
        }
    }

    /// <summary>
    /// Each keystroke refilters the cached merkez list locally, with no server call.
    /// </summary>
    partial void OnSrmrkAramaChanged(string value) => SrmrkSuz();

    /// <summary>Merkezleri arama metnine göre süzer.</summary>
    private void SrmrkSuz()
    {
        // A merkez stays only if its normalized code contains every token of the search, so "ank
        // mer" needs both parts; an empty search keeps all.
        var parcalar = TurkceArama.Tokenize(SrmrkArama);
        SrmrkListesi.ReplaceAll(_srmrkHam.Where(m =>
            parcalar.Length == 0 || TurkceArama.IcerirHepsi(TurkceArama.Normalize(m.SrmrkKodu), parcalar)));
        SrmrkBildir();
    }

    /// <summary>
    /// These computed properties read unnotified counts and fields, so they must be raised after
    /// every change to _srmrkHam, SrmrkListesi or the status fields.
    /// </summary>
    private void SrmrkBildir()
    {
        OnPropertyChanged(nameof(SrmrkAramaBasligi));
        OnPropertyChanged(nameof(SrmrkListeGoster));
        OnPropertyChanged(nameof(SrmrkDurumMetni));
        OnPropertyChanged(nameof(SrmrkDurumGoster));
        OnPropertyChanged(nameof(SrmrkTekrarDeneGoster));
    }

    public void SrmrkListesiTazele()
    {
        // A retry only makes sense for a currently selected GR cari; in any other state it does
        // nothing.
        if (SeciliCariKod is { Length: > 0 } c && GrCari.CariMi(c))
            _ = SrmrkListesiYukleAsync(c);
    }

    /// <summary>Merkez seçildi: öneri artık merkeze göre hesaplanır.</summary>
    public void SrmrkSec(SorumlulukMerkezi merkez)
    {
        // Captured so the suggestion request is tied to this cari even if the selection changes
        // while it runs.
        var cariKod = SeciliCariKod;
        if (string.IsNullOrEmpty(cariKod)) return;
        SeciliSrmrk = merkez.SrmrkKodu;
        // A local preview built from the merkez code replaces whatever was typed. The touched flag
        // is reset so the server suggestion for this merkez can replace the preview.
        KullaniciAdi = PortalKullaniciAdi.Onizle(merkez.SrmrkKodu, cariKod);
        _kullaniciAdiDokunuldu = false;
        OneriYukleniyor = true;
        Hata = null;
        OnPropertyChanged(nameof(SeciliBaslik));
        OnPropertyChanged(nameof(SeciliAltSatir));
        _ = OneriYukleAsync(cariKod, merkez.SrmrkKodu);
    }

    /// <summary>Merkez seçimi kaldırıldı. Başlık artık cari/ünvan taşıyacak.</summary>
    public void SrmrkSecimiTemizle()
    {
        _oneriCts?.Cancel(); // bekleyen merkez önerisi geri gelip seçimi yeniden kurmasın
        // Returns to the merkez chooser. The name, suggestion and conflict hints are reset, but
        // SeciliCariKod and the loaded merkez list stay so another entry can be picked without
        // reloading.
        SeciliSrmrk = null;
        OneriYukleniyor = false;
        KullaniciAdi = string.Empty;
        _kullaniciAdiDokunuldu = false;
        _sunucuOnerisi = string.Empty;
        Uyarilar.Clear();
        Alternatifler.Clear();
        MevcutHesaplar.Clear();
        BildirimListeleri();
        PersonelCakismasi = false;
        PersonelOnerisi = null;
        UnvanUyumsuzOnerisi = null;
        GorulecekCariSayisi = 1;
        Hata = null;
        OnPropertyChanged(nameof(SeciliBaslik));
        OnPropertyChanged(nameof(SeciliAltSatir));
        OnPropertyChanged(nameof(UnvanUyumsuzGoster));
    }

    private void Sifirla()
    {
        // A full reset for CariSec and SecimiTemizle, which also clears Sonuc and so closes any
        // result panel. It cancels no tokens itself; its callers do that first.
        SeciliCariKod = null;
        SeciliUnvan = string.Empty;
        SeciliSrmrk = null;
        _srmrkHam.Clear();
        SrmrkListesi.Clear();
        SrmrkArama = string.Empty;
        SrmrkHatasi = null;
        SrmrkYukleniyor = false;
        SrmrkBildir();
        KullaniciAdi = string.Empty;
        _kullaniciAdiDokunuldu = false;
        _sunucuOnerisi = string.Empty;
        Uyarilar.Clear();
        Alternatifler.Clear();
        MevcutHesaplar.Clear();
        BildirimListeleri();
        PersonelCakismasi = false;
        PersonelOnerisi = null;
        UnvanUyumsuzOnerisi = null;
        GorulecekCariSayisi = 1;
        Sonuc = null;
        Paylasildi = false;
        Hata = null;
        Bilgi = null;
        OneriYukleniyor = false;
        Olusturuluyor = false;
    }

    private async Task OneriYukleAsync(string cariKod, string? srmrkKodu = null)
    {
        // A call for one cari or merkez cancels any earlier suggestion request, whichever
        // selection that request was for.
        _oneriCts?.Cancel();
        var cts = new CancellationTokenSource();
        _oneriCts = cts;
        try
        {
            var oneri = await _api.GetPortalHesapOneriAsync(cariKod, srmrkKodu, cts.Token);

            // The staleness check covers both the cari and the merkez. A suggestion fetched for
            // merkez A is ignored once B is chosen or the merkez is cleared.
            if (cts.IsCancellationRequested || SeciliCariKod != cariKod || SeciliSrmrk != srmrkKodu)
                return;
            // Stored even when the field was edited by hand, so OlusturEtkin and OlusturAsync can
            // compare the typed name against it.
            _sunucuOnerisi = oneri.Oneri;
            // Kullanıcı adı elle düzeltildiyse ezilmez.
            if (!_kullaniciAdiDokunuldu)
                KullaniciAdi = oneri.Oneri;
            if (!string.IsNullOrWhiteSpace(oneri.CariUnvan))
                SeciliUnvan = oneri.CariUnvan;
            // When the server returns a merkez code, it becomes the selection.
            if (!string.IsNullOrWhiteSpace(oneri.SrmrkKodu))
                SeciliSrmrk = oneri.SrmrkKodu;
            PersonelCakismasi = oneri.PersonelCakismasi;
            GorulecekCariSayisi = oneri.GorulecekCariSayisi;
            GorulecekCarileriYaz(oneri.GorulecekCariler);
            // A non-empty MevcutHesaplar hides the open panel through HesapAcGoster, which
            // BildirimListeleri raises.
            MevcutHesaplar.ReplaceAll(oneri.MevcutHesaplar ?? new List<PortalHesapOzetDto>());
            BildirimListeleri();
        }
        catch (Exception) when (cts.IsCancellationRequested)
        {
            return;
        }
        catch (Exception ex)
        {
            // Errors belonging to an outdated selection are not shown.
            if (SeciliCariKod != cariKod || SeciliSrmrk != srmrkKodu) return;
            Hata = ApiMesaj(ex);
        }
        finally
        {
            // Only the owning request clears OneriYukleniyor. The titles are raised by hand
            // because SeciliUnvan and SeciliSrmrk may have changed above.
            if (!cts.IsCancellationRequested) OneriYukleniyor = false;
            OnPropertyChanged(nameof(SeciliBaslik));
            OnPropertyChanged(nameof(SeciliAltSatir));
        }
    }

    // ===== DOĞRULAMA ======================================================

    public void KullaniciAdiDegisti(string? yeni)
    {
        // Called by the view on each edit. The text is normalized for typing, and the flag is set
        // before assignment so later suggestions keep the user's text.
        var temiz = PortalKullaniciAdi.YazarkenNormalize(yeni);
        _kullaniciAdiDokunuldu = true;
        KullaniciAdi = temiz;
    }

    /// <summary>Önerilen adı kullanıcı adı olarak alır.</summary>
    public void OneriyiKullan(string ad)
    {
        KullaniciAdi = ad;
        // Picking the server's own suggestion leaves the flag false, so OlusturAsync still sends
        // null for it.
        _kullaniciAdiDokunuldu = ad != _sunucuOnerisi;
        PersonelCakismasi = false;
        UnvanUyumsuzOnerisi = null;
        OnPropertyChanged(nameof(UnvanUyumsuzGoster));
    }

    /// <param name="mevcutHesaplaraRagmen">Müşterinin mevcut hesaplarına rağmen yeni hesap açılsın mı.</param>
    public async Task OlusturAsync(bool mevcutHesaplaraRagmen = false)
    {
        // Returns silently with no selection, while another create or refresh is running, or while
        // a GR cari waits for its merkez.
        var cariKod = SeciliCariKod;
        if (string.IsNullOrEmpty(cariKod) || Olusturuluyor) return;
        if (SrmrkSecimiBekliyor) return; // sorumluluk merkezi seçilmeden hesap açılmaz

        // Öneriyle aynıysa null gider → sunucu aynı adı kendisi üretir.
        var adGonder = _kullaniciAdiDokunuldu && KullaniciAdi != _sunucuOnerisi ? KullaniciAdi : null;

        // Example: the suggestion was "abc" and the user typed "abcd", so "abcd" is sent; editing
        // back to "abc" sends null. Earlier messages and the unvan hint are cleared before the
        // request.
        Olusturuluyor = true;
        Hata = null;
        Bilgi = null;
        UnvanUyumsuzOnerisi = null;
        OnPropertyChanged(nameof(UnvanUyumsuzGoster));
        try
        {
            // mevcutHesaplaraRagmen is passed through unchanged, letting a second call go ahead
            // after the server has reported existing accounts.
            var yanit = await _api.PortalHesapOlusturAsync(
                new PortalHesapOlusturIstekDto(cariKod, SeciliSrmrk, adGonder, mevcutHesaplaraRagmen));
            Sonucu(yanit);
        }
        catch (Exception ex)
        {
            // Any failure, network ones included, goes through CakismaIsle, which falls back to
            // ApiMesaj when no coded body is present.
            CakismaIsle(ex);
        }
        finally
        {
            Olusturuluyor = false;
        }
    }

    /// <returns>Yeni şifre geldiyse true.</returns>
    public async Task<bool> SifreYenileAsync(int kullaniciId)
    {
        // Works like OlusturAsync but for an existing account id. A successful refresh fills
        // Sonuc, so the result panel replaces the form and the tabs.
        if (Olusturuluyor) return false;
        Olusturuluyor = true;
        Hata = null;
        Bilgi = null;
        UnvanUyumsuzOnerisi = null;
        OnPropertyChanged(nameof(UnvanUyumsuzGoster));
        try
        {
            var yanit = await _api.PortalHesapSifreYenileAsync(kullaniciId);
            Sonucu(yanit);
            return true;
        }
        catch (Exception ex)
        {
            CakismaIsle(ex);
            return false;
        }
        finally
        {
            Olusturuluyor = false;
        }
    }

    /// <summary>Sonucu yazar ve paylaşım metnini panoya yazdırır.</summary>
    private void Sonucu(PortalHesapYanitDto yanit)
    {
        // Resetting Paylasildi makes CikisOnayiGerekli true until the view calls
        // PaylasildiIsaretle. With no handler attached to PanoyaYaz, nothing is written to the
        // clipboard.
        Sonuc = yanit;
        Paylasildi = false;
        GorulecekCariSayisi = yanit.GorulecekCariSayisi;
        GorulecekCarileriYaz(yanit.GorulecekCariler);
        PanoyaYaz?.Invoke(yanit.PaylasimMetni);
    }

    /// <summary>Paylaşım metninin panoya yazılması görünüme bırakılır.</summary>
    public event Action<string>? PanoyaYaz;

    private void GorulecekCarileriYaz(IReadOnlyList<PortalHesapCariDto>? liste)
    {
        // A null list counts as empty, which lets GorulecekCarilerGoster fall back to
        // GorulecekCariSayisi.
        GorulecekCariler.ReplaceAll(liste ?? Array.Empty<PortalHesapCariDto>());
        OnPropertyChanged(nameof(GorulecekCarilerGoster));
        OnPropertyChanged(nameof(GorulecekCarilerBaslik));
        OnPropertyChanged(nameof(GorulecekCarilerListeVar));
    }

    public void PaylasildiIsaretle() => Paylasildi = true;

    /// <summary>Sonuç paylaşılmadan çıkılacaksa onay istenir.</summary>
    public bool CikisOnayiGerekli => SonucVar && !Paylasildi;

    public void HataKapat() => Hata = null;
    public void BilgiKapat() => Bilgi = null;

    private void CakismaIsle(Exception ex)
    {
        // Without a code in the body, the body message is shown if it is non-empty, and ApiMesaj
        // otherwise.
        var govde = HataGovdesi(ex);
        if (string.IsNullOrEmpty(govde?.Kod))
        {
            Hata = govde?.Mesaj is { Length: > 0 } mesaj ? mesaj : ApiMesaj(ex);
            return;
        }
        switch (govde.Kod)
        {
            // hesap_mevcut is reported as Bilgi rather than Hata. Listed accounts replace
            // MevcutHesaplar only when the body has some, which also hides the open panel.
            case "hesap_mevcut":
                if (govde.MevcutHesaplar is { Count: > 0 } mevcut)
                {
                    MevcutHesaplar.ReplaceAll(mevcut);
                    BildirimListeleri();
                }
                Bilgi = govde.Mesaj ?? "Bu carinin zaten bir portal hesabı var.";
                break;
            case "ad_cakismasi":
                // The suggestion fills the "use this name" button; the two computed properties
                // have no automatic link, so they are raised here.
                PersonelCakismasi = govde.PersonelCakismasi;
                PersonelOnerisi = govde.Oneri;
                OnPropertyChanged(nameof(PersonelOneriGoster));
                OnPropertyChanged(nameof(PersonelOneriButon));
                Hata = govde.Mesaj ?? "Bu kullanıcı adı kullanımda. Ayırt edici bir ek girin.";
                break;
            case "ad_unvanla_uyumsuz":
                // Only this code sets the hint; OlusturAsync, SifreYenileAsync and OneriyiKullan
                // clear it.
                UnvanUyumsuzOnerisi = govde.Oneri;
                OnPropertyChanged(nameof(UnvanUyumsuzGoster));
                OnPropertyChanged(nameof(UnvanUyumsuzButon));
                Hata = govde.Mesaj ?? "Girdiğiniz kullanıcı adı bu carinin ünvanıyla bağdaşmıyor.";
                break;
            default:
                Hata = govde.Mesaj ?? "İşlem tamamlanamadı. Lütfen tekrar deneyin.";
                break;
        }
    }

    /// <summary>400/409 yanıtının gövdesi.</summary>
    private static PortalHesapHataDto? HataGovdesi(Exception ex)
    {
        // Only a Refit ApiException with status 400 or 409 and a non-blank body is parsed;
        // malformed JSON yields null, and callers then fall back to ApiMesaj.
        if (ex is not ApiException api) return null;
        if (api.StatusCode is not (HttpStatusCode.BadRequest or HttpStatusCode.Conflict)) return null;
        if (string.IsNullOrWhiteSpace(api.Content)) return null;
        try { return JsonSerializer.Deserialize<PortalHesapHataDto>(api.Content); }
        catch (JsonException) { return null; }
    }

    private static string? SunucuMesaji(Exception ex)
    {
        // Unlike HataGovdesi, any status is accepted, and ApiMesaj uses it for 404 bodies. An
        // empty message yields null.
        if (ex is not ApiException api || string.IsNullOrWhiteSpace(api.Content))
            return null;
        try
        {
            var m = JsonSerializer.Deserialize<PortalHesapHataDto>(api.Content)?.Mesaj;
            return string.IsNullOrEmpty(m) ? null : m;
        }
        catch (JsonException) { return null; }
    }

    /// <summary>
    /// A 404 gives the server's message or a fixed text; every other status is formatted by
    /// HataBildir.Mesaj.
    /// </summary>
    private static string ApiMesaj(Exception ex) =>
        ApiHata.Kod(ex) == HttpStatusCode.NotFound
            ? SunucuMesaji(ex) ?? "Müşteri hesabı açma özelliği sunucuda henüz açılmadı."
            : HataBildir.Mesaj(ex);

    private void BildirimListeleri()
    {
        // Must follow every change to Uyarilar, Alternatifler or MevcutHesaplar, since these flags
        // only read counts.
        OnPropertyChanged(nameof(UyarilarVar));
        OnPropertyChanged(nameof(AlternatiflerVar));
        OnPropertyChanged(nameof(MevcutHesaplarVar));
        OnPropertyChanged(nameof(HesapAcGoster));
    }

    // ===== AÇILAN HESAPLAR =================================================

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HesapAcSekmesi), nameof(ListeSekmesi), nameof(HesapAcGoster))]
    private MusteriHesapSekme _sekme;

    /// <summary>
    /// Both tab flags are false while a result is shown, because the result panel replaces the
    /// tabs.
    /// </summary>
    public bool HesapAcSekmesi => Sekme == MusteriHesapSekme.HesapAc && Sonuc is null;
    public bool ListeSekmesi => Sekme == MusteriHesapSekme.AcilanHesaplar && Sonuc is null;
    public bool SekmelerGoster => Sonuc is null;

    /// <summary>
    /// Set by ListedenSifreYenileAsync and cleared by SonucuKapat.
    /// </summary>
    [ObservableProperty] private bool _sonucListeden;

    /// <summary>
    /// Holds the rows of the last successful load; _listeYuklendi keeps tab switches from
    /// refetching.
    /// </summary>
    private readonly List<PortalHesapListeSatiriDto> _hamListe = new();
    private bool _listeYuklendi;

    public BulkObservableCollection<PortalHesapSatiri> Hesaplar { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ListeBaslik))]
    private bool _listeYukleniyor;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ListeBaslik), nameof(ListeHataVar))]
    private string? _listeHatasi;

    public bool ListeHataVar => !string.IsNullOrWhiteSpace(ListeHatasi);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ListeBaslik), nameof(ListeBosMetni))]
    private string _listeArama = string.Empty;

    /// <summary>
    /// With 40 rows and a search matching 5, this reads "5 / 40 hesap"; loading and error states
    /// take priority.
    /// </summary>
    public string ListeBaslik =>
        ListeYukleniyor ? "Yükleniyor…" :
        ListeHataVar ? "Liste alınamadı" :
        string.IsNullOrWhiteSpace(ListeArama)
            ? $"{_hamListe.Count} hesap"
            : $"{Hesaplar.Count} / {_hamListe.Count} hesap";

    public string ListeBosMetni => string.IsNullOrWhiteSpace(ListeArama)
        ? "Kapsamınızda açılmış LorrelinPortal hesabı yok. \"Hesap Aç\" sekmesinden yeni hesap oluşturabilirsiniz."
        : $"\"{ListeArama.Trim()}\" ile eşleşen hesap yok.";

    /// <summary>
    /// Raised only by ListeBildir, since it reads the Hesaplar count.
    /// </summary>
    public bool ListeBosGoster => !ListeYukleniyor && !ListeHataVar && Hesaplar.Count == 0;

    public void SekmeSec(MusteriHesapSekme sekme)
    {
        // Choosing the current tab does nothing; the first switch to the list tab starts its load.
        if (Sekme == sekme) return;
        Sekme = sekme;
        OnPropertyChanged(nameof(SekmelerGoster));
        if (sekme == MusteriHesapSekme.AcilanHesaplar && !_listeYuklendi)
            _ = ListeYukleAsync();
    }

    public async Task ListeYukleAsync(bool zorla = false)
    {
        // A call made while a load is running returns at once, even with zorla set.
        if (ListeYukleniyor) return;
        if (_listeYuklendi && !zorla) return;
        ListeYukleniyor = true;
        ListeHatasi = null;
        try
        {
            // No token is passed, so the load cannot be cancelled and its result is always
            // applied.
            var liste = await _api.GetPortalHesapListeAsync(CancellationToken.None);
            _hamListe.Clear();
            _hamListe.AddRange(liste);
            _listeYuklendi = true;
            ListeyiSuz();
        }
        catch (Exception ex)
        {
            // On failure both lists are emptied, so stale rows are not shown under the error.
            ListeHatasi = ApiMesaj(ex);
            _hamListe.Clear();
            Hesaplar.Clear();
        }
        finally
        {
            ListeYukleniyor = false;
            ListeBildir();
        }
    }

    partial void OnListeAramaChanged(string value) => ListeyiSuz();

    private void ListeyiSuz()
    {
        var parcalar = TurkceArama.Tokenize(ListeArama);
        // Rows are rebuilt as new PortalHesapSatiri objects, which drops their loaded details and
        // open state, so the open id is cleared. A row matches when the normalized unvan, user
        // name, cari code and merkez text contain every search token.
        AcikHesapId = null;
        Hesaplar.ReplaceAll(_hamListe
            .Where(s => parcalar.Length == 0 || TurkceArama.IcerirHepsi(
                TurkceArama.Normalize($"{s.CariUnvan} {s.KullaniciAdi} {s.CariKod} {s.SrmrkKodu}"), parcalar))
            .Select(s => new PortalHesapSatiri(s)));
        ListeBildir();
    }

    private void ListeBildir()
    {
        OnPropertyChanged(nameof(ListeBaslik));
        OnPropertyChanged(nameof(ListeBosGoster));
        OnPropertyChanged(nameof(ListeBosMetni));
    }

    [ObservableProperty] private int? _acikHesapId;

    public void SatirAcKapat(PortalHesapSatiri satir)
    {
        // Clicking the open row closes it. Otherwise all rows close, this one opens, and its
        // details load in parallel, each guarded by the row's own flags.
        if (AcikHesapId == satir.Id)
        {
            AcikHesapId = null;
            satir.Acik = false;
            return;
        }
        foreach (var s in Hesaplar)
            s.Acik = false;
        AcikHesapId = satir.Id;
        satir.Acik = true;
        _ = CarileriYukleAsync(satir);
        _ = GrMerkezleriYukleAsync(satir);
        // Vergi numaraları load only for non-GR accounts, and the tavan only for active ones.
        if (!satir.GrHesabiMi)
            _ = VergiNolariYukleAsync(satir);
        if (satir.Aktif)
            _ = TaksitTavaniYukleAsync(satir);
    }

    private async Task GrMerkezleriYukleAsync(PortalHesapSatiri satir)
    {
        // Skipped when the merkez entries are already loaded or another GR call on this row is
        // running; GrMesgul is shared with the remove and save calls.
        if (satir.GrMerkezleriGeldi || satir.GrMesgul) return;
        satir.GrMesgul = true;
        try
        {
            var liste = await _api.GetPortalHesapGrMerkezleriAsync(satir.Id);
            satir.GrMerkezleriAta(liste);
        }
        catch
        {
            // Merkezler alınamazsa satır boş kalır.
        }
        finally
        {
            satir.GrMesgul = false;
        }
    }

    public async Task GrMerkezKaldirAsync(PortalHesapSatiri satir, string cariKod, string? srmrkKodu = null)
    {
        // A blank srmrkKodu chooses the first Bilgi text. Server codes such as merkez_gerekli are
        // mapped to messages by GrBagHatasi.
        if (satir.GrMesgul) return;
        satir.GrMesgul = true;
        Hata = null;
        try
        {
            var liste = await _api.PortalHesapGrMerkezKaldirAsync(satir.Id, cariKod, srmrkKodu);
            satir.GrMerkezleriAta(liste);
            // The cari cache is dropped and reloaded because the row's visible cariler may have
            // changed.
            CariOnbelleginiDusur(satir);
            Bilgi = string.IsNullOrWhiteSpace(srmrkKodu)
                ? "GR müşterisi kaldırıldı."
                : $"{srmrkKodu} kaldırıldı. Müşteri bu GR müşterisini artık görmez.";
        }
        catch (Exception ex)
        {
            Hata = GrBagHatasi(HataGovdesi(ex)) ?? ApiMesaj(ex);
        }
        finally
        {
            satir.GrMesgul = false;
        }
    }

    private async Task VergiNolariYukleAsync(PortalHesapSatiri satir)
    {
        // Skipped when the numbers are already loaded or another vergi no call on this row is
        // running.
        if (satir.VergiNolariGeldi || satir.VknMesgul) return;
        satir.VknMesgul = true;
        try
        {
            var liste = await _api.GetPortalHesapVergiNolariAsync(satir.Id);
            satir.VergiNolariAta(liste);
        }
        catch
        {
            // Vergi numaraları alınamazsa satır boş kalır.
        }
        finally
        {
            satir.VknMesgul = false;
        }
    }

    /// <returns>Hata metni; başarıda null.</returns>
    public async Task<string?> VergiNoEkleAsync(PortalHesapSatiri satir, string vergiNo, string? aciklama)
    {
        // Errors come back as text for the dialog instead of going to Hata. Null means success,
        // and also that nothing was sent because the row was busy.
        if (satir.VknMesgul) return null;
        // Non-digits are stripped, so " 123-456 " becomes "123456"; input with no digits returns
        // the empty-number text without a request.
        var vno = new string(vergiNo.Where(char.IsDigit).ToArray());
        if (vno.Length == 0) return "Vergi numarası boş olamaz.";
        satir.VknMesgul = true;
        try
        {
            var liste = await _api.PortalHesapVergiNoEkleAsync(satir.Id,
                new PortalHesapVergiNoEkleIstekDto(vno, string.IsNullOrWhiteSpace(aciklama) ? null : aciklama.Trim()));
            satir.VergiNolariAta(liste);
            // The count is of cariler reported opened for the added number; if the reply has no
            // entry equal to vno, the shorter message is used.
            var acilan = liste.FirstOrDefault(v => v.VergiNo == vno)?.AcilanCariler.Count;
            CariOnbelleginiDusur(satir);
            Bilgi = acilan is { } sayi
                ? $"{vno} eklendi; bu numaraya ait {sayi} cari hesaba açıldı."
                : $"{vno} eklendi.";
            return null;
        }
        catch (Exception ex)
        {
            return HataGovdesi(ex)?.Mesaj ?? ApiMesaj(ex);
        }
        finally
        {
            satir.VknMesgul = false;
        }
    }

    public async Task VergiNoKaldirAsync(PortalHesapSatiri satir, string vergiNo)
    {
        // The number is sent as given, without digit filtering, and errors go to the page-level
        // Hata.
        if (satir.VknMesgul) return;
        satir.VknMesgul = true;
        Hata = null;
        try
        {
            var liste = await _api.PortalHesapVergiNoKaldirAsync(satir.Id, vergiNo);
            satir.VergiNolariAta(liste);
            CariOnbelleginiDusur(satir);
            Bilgi = $"{vergiNo} kaldırıldı.";
        }
        catch (Exception ex)
        {
            Hata = ApiMesaj(ex);
        }
        finally
        {
            satir.VknMesgul = false;
        }
    }

    /// <summary>
    /// Per-account cariler keyed by account id. The cache outlives list reloads and row rebuilds,
    /// so reopening a row does not refetch; entries are removed whenever a change may alter them.
    /// </summary>
    private readonly Dictionary<int, List<PortalHesapCariDto>> _hesapCarileri = new();

    private void CariOnbelleginiDusur(PortalHesapSatiri satir)
    {
        _hesapCarileri.Remove(satir.Id);
        _ = CarileriYukleAsync(satir);
    }

    public async Task<(IReadOnlyList<SorumlulukMerkezi> Merkezler, string? Hata)> KovaMerkezleriAsync(string cariKod)
    {
        try
        {
            // A stateless version of the merkez load for dialogs, with the same null and
            // "Tanımsız" filtering. There is no cancellation or selection check, and a failure
            // becomes an empty list plus a message.
            var merkezler = (await _api.GetSorumlulukMerkezleriAsync(cariKod, true))
                .Select(d => d.ToDomain())
                .Where(m => m is not null)
                .Select(m => m!)
                .Where(m => !string.Equals(m.SrmrkKodu.Trim(), TanimsizSrmrk, StringComparison.OrdinalIgnoreCase))
                .ToList();
            return (merkezler, null);
        }
        catch (Exception ex)
        {
            return (Array.Empty<SorumlulukMerkezi>(), ApiMesaj(ex));
        }
    }

    /// <summary>
    /// Fetched on the first GrKovaAraAsync call and then filtered locally for the lifetime of this
    /// view model.
    /// </summary>
    private IReadOnlyList<CariDto>? _kovalar;

    public async Task<IReadOnlyList<CariDto>> GrKovaAraAsync(string metin)
    {
        _kovalar ??= await KovalariCekAsync();
        var tokenlar = TurkceArama.Tokenize(metin);
        // An empty or whitespace-only search returns the whole cached list; otherwise each token
        // must occur in the normalized unvan, code and plasiyer text.
        if (tokenlar.Length == 0) return _kovalar;
        return _kovalar
            .Where(c => TurkceArama.IcerirHepsi(TurkceArama.Normalize($"{c.Unvan} {c.Kod} {c.Plasiyer}"), tokenlar))
            .ToList();
    }

    /// <summary>Kullanıcının görebildiği firmalardan GR carileri.</summary>
    private async Task<IReadOnlyList<CariDto>> KovalariCekAsync()
    {
        try
        {
            // With no current user the id is 0; users with IsYonetici get the full firm list,
            // everyone else the ordinary list.
            var kullanici = _auth.CurrentUser;
            var kullaniciId = kullanici?.Id ?? 0;
            var firmalar = kullanici?.IsYonetici == true
                ? await _api.GetFirmalarTumuAsync(kullaniciId)
                : await _api.GetFirmalarAsync(kullaniciId);
            return firmalar
                .Where(f => GrCari.CariMi(f.CariKod))
                .Select(f => new CariDto(f.CariKod, f.Unvan, null, null, null, null, null, null, f.PlasiyerAdi, f.Bakiye, null, null))
                .ToList();
        }
        catch
        {
            return Array.Empty<CariDto>();
        }
    }

    /// <summary>
    /// Cakisanlar is non-empty only for a hesap_mevcut conflict that lists accounts.
    /// </summary>
    public readonly record struct GrYazmaSonucu(bool Basarili, string? Hata, IReadOnlyList<PortalHesapOzetDto> Cakisanlar);

    public async Task<GrYazmaSonucu> GrDialogKaydetAsync(PortalHesapSatiri satir, string? kovaKodu, string? srmrkKodu, bool ekleme, bool ragmen = false)
    {
        // A blank merkez is rejected before the busy check. A busy row returns failure with a null
        // message, so the dialog has no text to show.
        if (string.IsNullOrWhiteSpace(srmrkKodu))
            return new GrYazmaSonucu(false, "Sorumluluk merkezi boş olamaz.", Array.Empty<PortalHesapOzetDto>());
        if (satir.GrMesgul)
            return new GrYazmaSonucu(false, null, Array.Empty<PortalHesapOzetDto>());
        satir.GrMesgul = true;
        Hata = null;
        try
        {
            // ekleme false replaces the account's main merkez through PortalHesapSrmrkAtaAsync;
            // ekleme true adds one more through PortalHesapGrMerkezEkleAsync. ragmen is only sent
            // on the replace path.
            if (!ekleme)
            {
                var yanit = await _api.PortalHesapSrmrkAtaAsync(satir.Id, new PortalHesapSrmrkYazIstekDto(srmrkKodu, ragmen));
                satir.SrmrkAta(yanit.SrmrkKodu);
                CariOnbelleginiDusur(satir);
                // EkMerkezSayisi is read after SrmrkAta, so the message reflects the row as
                // updated.
                Bilgi = satir.EkMerkezSayisi > 0
                    ? $"{yanit.SrmrkKodu} atandı. Hesabın ASIL müşterisi bu oldu; daha önce eklenen {satir.EkMerkezSayisi} GR müşterisini de görmeye devam edecek. Müşterinin açık oturumu kapatıldı, yeniden giriş yapması gerekir."
                    : $"{yanit.SrmrkKodu} atandı. Hesap yalnız bu müşteriyi görecek; müşterinin açık oturumu kapatıldı, yeniden giriş yapması gerekir.";
            }
            else
            {
                var liste = await _api.PortalHesapGrMerkezEkleAsync(satir.Id, new PortalHesapGrMerkezEkleIstekDto(kovaKodu, srmrkKodu));
                satir.GrMerkezleriAta(liste);
                CariOnbelleginiDusur(satir);
                Bilgi = $"{srmrkKodu} bu hesaba eklendi. Müşteri artık kendi carilerine ek olarak bu GR müşterisini de görecek; oturumu düşmez.";
            }
            return new GrYazmaSonucu(true, null, Array.Empty<PortalHesapOzetDto>());
        }
        catch (Exception ex)
        {
            var govde = HataGovdesi(ex);
            var mesaj = GrBagHatasi(govde) ?? ApiMesaj(ex);
            // hesap_mevcut returns the conflicting accounts, and a retry with ragmen true forwards
            // that flag to PortalHesapSrmrkAtaAsync. Every other error returns an empty conflict
            // list.
            return govde?.Kod == "hesap_mevcut"
                ? new GrYazmaSonucu(false, mesaj, govde.MevcutHesaplar ?? new List<PortalHesapOzetDto>())
                : new GrYazmaSonucu(false, mesaj, Array.Empty<PortalHesapOzetDto>());
        }
        finally
        {
            satir.GrMesgul = false;
        }
    }

    /// <summary>
    /// Three known codes map to fixed texts, and any other code uses the body message. A null body
    /// gives null, so callers fall back to ApiMesaj.
    /// </summary>
    private static string? GrBagHatasi(PortalHesapHataDto? govde) => govde?.Kod switch
    {
        "tek_merkez" => "Bu kurulumda bir hesaba yalnız TEK GR müşterisi bağlanabilir. Önce mevcut bağı kaldırın ya da çoklu bağ ayarını açtırın.",
        "bagli_merkez" => "Bu GR müşterisi zaten bu hesaba bağlı.",
        "merkez_gerekli" => "Bu carinin bu hesapta birden fazla müşterisi var; hangisini kaldıracağınızı listeden seçin.",
        _ => govde?.Mesaj,
    };

    private async Task CarileriYukleAsync(PortalHesapSatiri satir)
    {
        // A cache hit is served at once, even while another load for the row is running. A failure
        // is not cached, so the next open retries.
        if (_hesapCarileri.TryGetValue(satir.Id, out var onbellek))
        {
            satir.CarileriAta(onbellek);
            return;
        }
        if (satir.CarilerYukleniyor) return;
        satir.CarilerYukleniyor = true;
        try
        {
            var liste = await _api.GetPortalHesapCarilerAsync(satir.Id);
            _hesapCarileri[satir.Id] = liste;
            satir.CarileriAta(liste);
        }
        catch
        {
            satir.CarilerAlinamadi = true;
        }
        finally
        {
            satir.CarilerYukleniyor = false;
        }
    }

    private async Task TaksitTavaniYukleAsync(PortalHesapSatiri satir)
    {
        // There is no loaded flag, so the tavan is refetched each time an active row is opened. A
        // failure sets it to null, and the dialog then uses its defaults.
        if (satir.TavanYukleniyor) return;
        satir.TavanYukleniyor = true;
        try
        {
            satir.Tavan = await _api.GetPortalTaksitTavaniAsync(satir.Id);
        }
        catch
        {
            satir.Tavan = null;
        }
        finally
        {
            satir.TavanYukleniyor = false;
        }
    }

    /// <summary>
    /// Ids whose active-state change is in flight; Add returning false means one is already
    /// running, so double clicks are ignored.
    /// </summary>
    private readonly HashSet<int> _aktiflikDegisen = new();

    public async Task AktiflikDegistirAsync(PortalHesapSatiri satir, bool aktif)
    {
        if (!_aktiflikDegisen.Add(satir.Id)) return;
        satir.AktiflikDegisiyor = true;
        Hata = null;
        Bilgi = null;
        try
        {
            var yanit = aktif
                ? await _api.PortalHesapAktiflestirAsync(satir.Id)
                : await _api.PortalHesapPasiflestirAsync(satir.Id);
            // Falls back to the row's name when the reply has none.
            var ad = string.IsNullOrWhiteSpace(yanit.KullaniciAdi) ? satir.KullaniciAdi : yanit.KullaniciAdi;
            Bilgi = aktif
                ? $"{ad} yeniden açıldı; eski şifresiyle giriş yapabilir."
                : $"{ad} pasifleştirildi. Giriş yapamaz ve açık oturumu kapatıldı; listeden yeniden açabilirsiniz.";
            AcikHesapId = null;
            _hesapCarileri.Remove(satir.Id);
            // The reload is awaited inside the try, and a failed reload sets ListeHatasi rather
            // than Hata. It is skipped if another list load is already running.
            await ListeYukleAsync(zorla: true);
        }
        catch (Exception ex)
        {
            CakismaIsle(ex);
        }
        finally
        {
            _aktiflikDegisen.Remove(satir.Id);
            satir.AktiflikDegisiyor = false;
        }
    }

    public async Task ListedenSifreYenileAsync(PortalHesapSatiri satir)
    {
        // Set before the request so the result panel knows where it came from; cleared again when
        // no result arrived.
        SonucListeden = true;
        await SifreYenileAsync(satir.Id);
        if (Sonuc is null)
        {
            SonucListeden = false;
        }
        else
        {
            // The list is marked stale so the next visit to the tab reloads it.
            _listeYuklendi = false;
            OnPropertyChanged(nameof(SekmelerGoster));
        }
    }

    public void SonucuKapat()
    {
        // Closing the result always lands on the list tab and forces a reload, so the refreshed
        // account shows there.
        Sonuc = null;
        Paylasildi = false;
        SonucListeden = false;
        Sekme = MusteriHesapSekme.AcilanHesaplar;
        OnPropertyChanged(nameof(SekmelerGoster));
        _ = ListeYukleAsync(zorla: true);
    }

    // ===== TAKSİT TAVANI ===================================================

    private PortalHesapSatiri? _tavanSatiri;

    [ObservableProperty] private bool _tavanYaziliyor;
    [ObservableProperty] private string? _tavanDialogHatasi;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TavanUstSinir), nameof(TavanUstSinirNotu), nameof(TavanKaldirGoster))]
    private string? _tavanSeciliBanka;

    /// <summary>
    /// Starts at 4 and is overwritten by TavanKapsamDegisti whenever the dialog or its scope
    /// changes.
    /// </summary>
    [ObservableProperty] private int _tavanSeciliTaksit = 4;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TavanSureAciklamasi))]
    private bool _tavanSuresiz;

    /// <summary>
    /// Reads the row's Tavan, which raises no change event here, so TavanBildir raises it and its
    /// dependants.
    /// </summary>
    public PortalTaksitTavaniDto? TavanKaynak => _tavanSatiri?.Tavan;

    public int TavanUstSinir
    {
        get
        {
            var kaynak = TavanKaynak;
            // Example: UrunTavani 12 and a bank chip with AcquirerTavani 6 give 6. A bank missing
            // from Cipler, or with a null AcquirerTavani, gives 12, and with no data the limit is
            // 9.
            if (kaynak is null) return 9;
            if (TavanSeciliBanka is null) return kaynak.UrunTavani;
            var banka = kaynak.Cipler.FirstOrDefault(c => BankaEsit(c.BankaKodu, TavanSeciliBanka));
            return banka?.AcquirerTavani ?? kaynak.UrunTavani;
        }
    }

    public string? TavanUstSinirNotu
    {
        get
        {
            var kaynak = TavanKaynak;
            // A note appears only when a bank is chosen and its limit is below the product limit;
            // a limit of 0 or less gets the not-defined text.
            if (kaynak is null || TavanSeciliBanka is null || TavanUstSinir >= kaynak.UrunTavani) return null;
            return TavanUstSinir <= 0
                ? "Bu banka için POS taksit tavanı tanımlı değil — bu kapsama değer yazılamaz."
                : $"Bu bankanın POS'u en fazla {TavanUstSinir} taksite izin veriyor.";
        }
    }

    /// <summary>
    /// The comparison is trimmed and case-insensitive, so " xyz" equals "XYZ", and two nulls are
    /// equal.
    /// </summary>
    private static bool BankaEsit(string? a, string? b) =>
        string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A bank scope reads the matching bank row and the general scope reads Genel. Null means
    /// nothing is saved for that scope, which hides the remove button.
    /// </summary>
    public PortalTaksitSatiriDto? TavanMevcutSatir => TavanSeciliBanka is not null
        ? TavanKaynak?.BankaSatirlari.FirstOrDefault(b => BankaEsit(b.BankaKodu, TavanSeciliBanka))
        : TavanKaynak?.Genel;

    public bool TavanKaldirGoster => TavanMevcutSatir is not null;

    public string TavanSureAciklamasi
    {
        get
        {
            if (TavanSuresiz)
                return "Kaldırana kadar geçerli kalır. Unutulan yükseltme kalıcı yüksek taksit açar.";
            var kaynak = TavanKaynak;
            // The return value is the row's BitisSonrasiTavan, else VarsayilanTavan in the general
            // scope or EtkinTavan in a bank scope, else 4.
            var donus = TavanMevcutSatir?.BitisSonrasiTavan
                ?? (TavanSeciliBanka is null ? kaynak?.VarsayilanTavan : kaynak?.EtkinTavan)
                ?? 4;
            return $"24 saat sonunda otomatik olarak {donus} taksite döner.";
        }
    }

    public void TavanDialoguHazirla(PortalHesapSatiri satir)
    {
        // The dialog always opens in the general scope, with no bank, and recomputes its starting
        // values from the row.
        _tavanSatiri = satir;
        TavanDialogHatasi = null;
        TavanSeciliBanka = null;
        TavanKapsamDegisti();
        TavanBildir();
    }

    public void TavanKapsamDegisti()
    {
        var mevcut = TavanMevcutSatir;
        // Example: a saved MaxTaksit of 8 with a limit of 6 gives 6. A limit of 0 clamps the value
        // to 1, and TavanKaydetEtkin is then false because 1 exceeds 0; with no row and no data
        // the value is 4.
        var baslangic = mevcut?.MaxTaksit ?? TavanKaynak?.VarsayilanTavan ?? 4;
        TavanSeciliTaksit = Math.Clamp(baslangic, 1, Math.Max(1, TavanUstSinir));
        TavanSuresiz = mevcut?.Suresiz ?? false;
        TavanBildir();
    }

    public bool TavanKaydetEtkin => !TavanYaziliyor && TavanSeciliTaksit >= 1 && TavanSeciliTaksit <= TavanUstSinir;

    /// <returns>Kaydedildiyse true; hata <see cref="TavanDialogHatasi"/>'nda.</returns>
    public Task<bool> TavanKaydetAsync() => TavanYazAsync(true);

    public Task<bool> TavanKaldirAsync() => TavanYazAsync(false);

    private async Task<bool> TavanYazAsync(bool tanimli)
    {
        // Remove sends 0 taksit and suresiz false for the current scope, bank or general. The
        // reply replaces the row's tavan, and errors go to TavanDialogHatasi, not to Hata.
        var satir = _tavanSatiri;
        if (satir is null || TavanYaziliyor) return false;
        TavanYaziliyor = true;
        TavanDialogHatasi = null;
        try
        {
            var istek = new PortalTaksitTavaniYazIstekDto(
                TavanSeciliBanka, tanimli, tanimli ? TavanSeciliTaksit : 0, tanimli && TavanSuresiz);
            satir.Tavan = await _api.PortalTaksitTavaniYazAsync(satir.Id, istek);
            Bilgi = tanimli ? "Taksit tavanı kaydedildi." : "Taksit tavanı varsayılana döndürüldü.";
            // The computed values are refreshed from the new reply, so the dialog reflects what
            // the server stored.
            TavanBildir();
            return true;
        }
        catch (Exception ex)
        {
            TavanDialogHatasi = HataGovdesi(ex)?.Mesaj ?? ApiMesaj(ex);
            return false;
        }
        finally
        {
            TavanYaziliyor = false;
            OnPropertyChanged(nameof(TavanKaydetEtkin));
        }
    }

    private void TavanBildir()
    {
        // Raises every property derived from the row's tavan and the chosen scope, after the
        // source or the scope changes.
        OnPropertyChanged(nameof(TavanKaynak));
        OnPropertyChanged(nameof(TavanUstSinir));
        OnPropertyChanged(nameof(TavanUstSinirNotu));
        OnPropertyChanged(nameof(TavanMevcutSatir));
        OnPropertyChanged(nameof(TavanKaldirGoster));
        OnPropertyChanged(nameof(TavanSureAciklamasi));
        OnPropertyChanged(nameof(TavanKaydetEtkin));
    }
}
