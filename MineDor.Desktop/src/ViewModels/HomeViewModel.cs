/*
 * Builds and refreshes the home page. It fills the greeting and the four tile sections from the
 * current user, totals the filtered account list into summary cards, copies the boss-summary
 * loader's state into its own properties and updates per-tile badges from several services. The
 * constructor subscribes to auth changes, the account list's filter changes and the loader, so
 * those changes arrive without the page asking; the page calls Aac and the refresh methods itself.
 * Tiles are records, so every badge or state change goes through KutuGuncelle, which puts a
 * modified copy in place. Remote failures are logged quietly unless they are a 401 while a user is
 * still signed in, which raises OturumDustu instead.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Models;
using MineDor.Core.Patron;
using MineDor.Desktop.Models;
using MineDor.Desktop.Services;
using MineDor.Desktop.Views;

namespace MineDor.Desktop.ViewModels;

/// <summary>
/// Ana sayfa: karşılama, cari özet kartları (cari listesinin süzgeciyle), patron özeti şeridi,
/// bölüm kutucukları ve kutucuk rozetleri. Uygulama boyunca tek örnektir; sayfa her gelişinde
/// yenileme yöntemlerini çağırır.
/// </summary>
public sealed partial class HomeViewModel : ObservableObject
{
    /// <summary>
    /// Turkish culture gives the date line Turkish month and day names and gives the ₺ totals
    /// dot-grouped thousands.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>Cari listesi alınamadığında yeniden deneme aralığı.</summary>
    private static readonly TimeSpan CariYenidenDenemeAraligi = TimeSpan.FromSeconds(30);

    /// <summary>
    /// Settings key that stores, as invariant text, the waiting-sheet count the user last saw;
    /// BeyazKagitBildirimiYenile compares each new count with it.
    /// </summary>
    private const string BeyazKagitGorulduAnahtari = "ana_sayfa_beyaz_kagit_goruldu";

    private readonly IAuthService _auth;
    private readonly ICariService _cariService;
    /// <summary>
    /// Shared account list view model: its already-filtered Cariler feed the summary cards, and its
    /// PlasiyerFiltresi is passed to the trend request.
    /// </summary>
    private readonly CariListeViewModel _cariListe;
    private readonly ILorrelinApi _api;
    private readonly IGeriBildirimService _geriBildirim;
    private readonly ICekSenetService _cekSenet;
    private readonly IKatalogService _katalog;
    private readonly ISettingsStore _ayarlar;
    private readonly ApiRotaYoneticisi _rota;
    /// <summary>
    /// Built here around the injected patron repository, which is not kept otherwise; its Degisti
    /// event is the only route by which the summary strip is repainted.
    /// </summary>
    private readonly PatronOzetYukleyici _patronOzeti;

    /// <summary>
    /// Each background job has its own token source, so starting it again cancels the earlier run.
    /// </summary>
    private CancellationTokenSource? _cariDenemeCts;
    private CancellationTokenSource? _trendCts;

    /// <summary>
    /// Handlers attached here are never detached. Auth changes rebuild the greeting and tiles,
    /// filter changes recompute the cards, and loader changes repaint the strip, even while the
    /// page is not on screen.
    /// </summary>
    public HomeViewModel(
        IAuthService auth,
        ICariService cariService,
        CariListeViewModel cariListe,
        ILorrelinApi api,
        IPatronRepository patron,
        IGeriBildirimService geriBildirim,
        ICekSenetService cekSenet,
        IKatalogService katalog,
        ISettingsStore ayarlar,
        ApiRotaYoneticisi rota)
    {
        _auth = auth;
        _cariService = cariService;
        _cariListe = cariListe;
        _api = api;
        _geriBildirim = geriBildirim;
        _cekSenet = cekSenet;
        _katalog = katalog;
        _ayarlar = ayarlar;
        _rota = rota;
        _patronOzeti = new PatronOzetYukleyici(patron);
        _patronOzeti.Degisti += (_, _) => PatronOzetiniYansit();
        _auth.AuthStateChanged += (_, _) => KullaniciDegisti();
        _cariListe.FiltreDegisti += (_, _) => CariOzetiniHesapla();
    }

    /// <summary>Oturum sunucuda düştü (yeniden giriş de olmadı); sayfa giriş ekranına döner.</summary>
    public event EventHandler? OturumDustu;

    // ---- Karşılama ------------------------------------------------------------------------

    [ObservableProperty] public partial string? UserName { get; set; }
    [ObservableProperty] public partial string? RolEtiketi { get; set; }
    [ObservableProperty] public partial string? Selamlama { get; set; }

    /// <summary>
    /// Read from the clock on every get and never announced as changed, so the view sees a new day
    /// only when it reads the property again.
    /// </summary>
    public string DateText => DateTime.Today.ToString("d MMMM yyyy, dddd", Tr);

    /// <summary>
    /// Empty when no version text is known; otherwise the version gets the "Sürüm " prefix.
    /// </summary>
    public string SurumMetni => string.IsNullOrWhiteSpace(CokmeGunlugu.Surum) ? string.Empty : "Sürüm " + CokmeGunlugu.Surum;

    // ---- Bağlantı -------------------------------------------------------------------------

    [ObservableProperty] public partial string? BaglantiMetni { get; set; }

    /// <summary>Ofis sunucusu tanımlı ama şu an internet yolundan gidiliyor: "yerel dene" düğmesi.</summary>
    [ObservableProperty] public partial bool YerelDeneGorunur { get; set; }

    /// <summary>
    /// True for as long as YerelBaglantiyiDeneAsync runs; a second call during that time returns at
    /// once.
    /// </summary>
    [ObservableProperty] public partial bool YerelDeneMesgul { get; set; }

    // ---- Cari özet kartları -----------------------------------------------------------------

    [ObservableProperty] public partial bool OzetKartlariGorunur { get; set; }
    [ObservableProperty] public partial bool CariFiltreAktif { get; set; }
    [ObservableProperty] public partial string? ToplamAlacak { get; set; }
    [ObservableProperty] public partial string? ToplamBorc { get; set; }
    [ObservableProperty] public partial int ToplamCari { get; set; }
    /// <summary>
    /// The trend series start as empty lists rather than null. Each load assigns new lists, so the
    /// property change fires and the chart redraws.
    /// </summary>
    [ObservableProperty] public partial IReadOnlyList<double> TrendAlacak { get; set; } = Array.Empty<double>();
    [ObservableProperty] public partial IReadOnlyList<double> TrendBorc { get; set; } = Array.Empty<double>();
    [ObservableProperty] public partial IReadOnlyList<double> TrendCariSayisi { get; set; } = Array.Empty<double>();

    // ---- Patron özeti -----------------------------------------------------------------------

    public ObservableCollection<PatronKpiGorunumu> PatronKalemleri { get; } = new();

    /// <summary>
    /// The strip properties are copied from the loader in PatronOzetiniYansit. The header depends
    /// only on there being items, and the stamp depends only on the stamp text being non-empty.
    /// </summary>
    [ObservableProperty] public partial bool PatronOzetiGorunur { get; set; }
    [ObservableProperty] public partial bool PatronBaslikGorunur { get; set; }
    [ObservableProperty] public partial bool PatronOzetiIskelet { get; set; }
    [ObservableProperty] public partial string? PatronDamga { get; set; }
    [ObservableProperty] public partial bool PatronDamgaGorunur { get; set; }

    // ---- Kutucuklar -------------------------------------------------------------------------

    public ObservableCollection<HomeTile> AnasayfaTiles { get; } = new();
    /// <summary>
    /// The collections are cleared and refilled in place by KutuculariKur, so bindings keep the
    /// same instances across user changes.
    /// </summary>
    public ObservableCollection<HomeTile> AraclarTiles { get; } = new();
    public ObservableCollection<HomeTile> RaporlarTiles { get; } = new();
    public ObservableCollection<HomeTile> ProfilTiles { get; } = new();

    /// <summary>Bölüm, işlem, başlık, ikon, açıklama, hedef sayfa ve rol kısıtı. Rol kısıtı hedef sayfanın
    /// rol kapısıdır (RolGuard): sayfanın "Yetkiniz Yok"a gönderdiği kullanıcıya kutucuk gösterilmez.</summary>
    private sealed record KutuTanimi(
        HomeTileCategory Bolum, IslemId Islem, string Baslik, string Ikon, string Aciklama, Type Sayfa,
        bool YoneticiOnly = false, bool GelistiriciOnly = false, string Renk = "#2563EB",
        Func<string, bool>? RolKapisi = null);

    /// <summary>
    /// Entries keep this order inside each section. KutuGuncelle finds a tile by IslemId and stops
    /// at the first match, so an operation listed twice would get badges on its first tile only. An
    /// entry without Renk uses the default accent colour.
    /// </summary>
    private static readonly KutuTanimi[] Kutular =
    [
        new(HomeTileCategory.Anasayfa, IslemId.Cari, "Cari Hesaplar", "\uE77B", "Bakiyeler, ekstreler, hareketler", typeof(CariListePage)),
        new(HomeTileCategory.Anasayfa, IslemId.Teklif, "Teklifler", "\uE8A5", "Teklif oluştur, listele, siparişe çevir", typeof(TeklifEkraniPage), Renk: "#7C3AED"),
        new(HomeTileCategory.Anasayfa, IslemId.BekleyenSiparis, "Bekleyen Siparişler", "\uE7BF", "Onay, kapatma, sevk", typeof(BekleyenSiparisPage), Renk: "#0891B2"),
        new(HomeTileCategory.Anasayfa, IslemId.BekleyenIrsaliye, "Bekleyen İrsaliyeler", "\uE806", "Faturalanmayı bekleyen irsaliyeler", typeof(IrsaliyeEkraniPage), Renk: "#0891B2"),
        new(HomeTileCategory.Anasayfa, IslemId.Fiyatlandirma, "Beyaz Kâğıt", "\uE8EF", "İrsaliye fiyatlandırma ve onay", typeof(FiyatlandirmaListePage), Renk: "#D97706"),
        new(HomeTileCategory.Anasayfa, IslemId.Stok, "Stoklar", "\uE7B8", "Eldeki miktarlar, stok hareketleri", typeof(StokListePage), Renk: "#059669"),
        new(HomeTileCategory.Anasayfa, IslemId.GR, "GR Firmalar", "\uE716", "Sorumluluk merkezi hareketleri", typeof(GRFirmalarPage)),
        new(HomeTileCategory.Anasayfa, IslemId.TahsilatMakbuzu, "Tahsilat Makbuzu", "\uE8C7", "Makbuz kes, kasa teslimi", typeof(TahsilatMakbuzPage), Renk: "#059669"),
        new(HomeTileCategory.Anasayfa, IslemId.CekSenet, "Çek / Senet", "\uE8C7", "Portföy, verilenler, firma çekleri", typeof(CekSenetPage), YoneticiOnly: true),
        new(HomeTileCategory.Anasayfa, IslemId.Mesajlar, "Mesajlar", "\uE8BD", "Ekip içi yazışma", typeof(KonusmaListePage), Renk: "#7C3AED"),
        new(HomeTileCategory.Anasayfa, IslemId.MusteriHesap, "Müşteri Hesabı", "\uE779", "Portal hesabı aç, açılanları yönet", typeof(MusteriHesapPage), RolKapisi: RolKapilari.MusteriHesabiErisimi),
        new(HomeTileCategory.Anasayfa, IslemId.PatronPano, "Patron Paneli", "\uE9D2", "Kasa, banka, çek, cari özetleri", typeof(PatronPanoPage), YoneticiOnly: true, Renk: "#1E3A8A"),
        new(HomeTileCategory.Anasayfa, IslemId.SirketKasaDefteri, "Şirket Kasa Defteri", "\uE825", "Kasa hareketleri ve kişi ekstreleri", typeof(SirketKasaDefteriPage), YoneticiOnly: true),

        new(HomeTileCategory.Araclar, IslemId.Katalog, "Kataloglar", "\uE8F1", "Marka katalogları", typeof(KatalogListePage)),
        new(HomeTileCategory.Araclar, IslemId.SanalPos, "Kart Geç", "\uE8C7", "Sanal POS ile kartla tahsilat", typeof(SanalPosEkranPage), Renk: "#059669", RolKapisi: RolKapilari.PosGecilenErisimi),
        new(HomeTileCategory.Araclar, IslemId.Pos, "POS İşlemleri", "\uE8C7", "POS tahsilatları ve bankalar", typeof(PosAnaPage), GelistiriciOnly: true),
        new(HomeTileCategory.Araclar, IslemId.KartTahsilat, "Kart Tahsilat", "\uE8C7", "Günlük / aylık kart tahsilatları", typeof(KartTahsilatPage)),
        new(HomeTileCategory.Araclar, IslemId.KrediKarti, "Kredi Kartları", "\uE8C7", "Firma kartları", typeof(KrediKartiListePage), GelistiriciOnly: true),
        new(HomeTileCategory.Araclar, IslemId.Valormatik, "Valörmatik", "\uE8EF", "Ortalama vade hesabı", typeof(ValormatikPage)),
        new(HomeTileCategory.Araclar, IslemId.Iskonto, "İskonto Hesapla", "\uE8EF", "Net fiyattan satış fiyatı", typeof(IskontoHesaplamaPage)),
        new(HomeTileCategory.Araclar, IslemId.MuadilYonetim, "Muadiller", "\uE8AB", "Muadil stok grupları", typeof(MuadilListePage)),
        new(HomeTileCategory.Araclar, IslemId.FaturaSubeDegistir, "Fatura Şubesi", "\uE8AB", "Faturanın şubesini değiştir", typeof(FaturaSubePage), GelistiriciOnly: true),
        new(HomeTileCategory.Araclar, IslemId.GelenBelgeler, "Gelen Belgeler", "\uE8A5", "Gelen e-fatura ve e-irsaliyeler", typeof(GelenBelgelerPage)),
        new(HomeTileCategory.Araclar, IslemId.EBelgeXml, "e-Belge XML", "\uE8A5", "e-Belge XML indir", typeof(EBelgeXmlPage), YoneticiOnly: true),
        new(HomeTileCategory.Araclar, IslemId.KdvTakip, "KDV Takip", "\uE8EF", "Aylık KDV görünümü", typeof(KdvTakipPage), GelistiriciOnly: true),

        new(HomeTileCategory.Raporlar, IslemId.TahsilatRaporu, "Tahsilat Raporu", "\uE9D2", "Plasiyer bazında tahsilatlar", typeof(TahsilatRaporuPage)),
        new(HomeTileCategory.Raporlar, IslemId.SatisAnalizi, "Satış Analizi", "\uE9D2", "Ciro, kâr, kırılımlar", typeof(SatisAnaliziPage)),
        new(HomeTileCategory.Raporlar, IslemId.KarZararRaporu, "Kâr / Zarar", "\uE9D2", "Aylık kâr zarar", typeof(KarZararRaporuPage), YoneticiOnly: true),
        new(HomeTileCategory.Raporlar, IslemId.AracSevkRaporu, "Araç Sevk Raporu", "\uE806", "Filo ve kamyon sevkiyatları", typeof(AracSevkRaporuPage)),
        new(HomeTileCategory.Raporlar, IslemId.CariRaporlar, "Cari Raporları", "\uE9D2", "Plasiyer cari borç raporu", typeof(CariRaporPlasiyerPage)),
        new(HomeTileCategory.Raporlar, IslemId.VadeOrtalama, "Vade Ortalaması", "\uE9D2", "Cari vade ortalamaları", typeof(VadeOrtalamaPlasiyerPage)),
        new(HomeTileCategory.Raporlar, IslemId.Mutabakat, "Mutabakat", "\uE9D2", "Cari mutabakat mektupları", typeof(MutabakatPlasiyerPage)),
        new(HomeTileCategory.Raporlar, IslemId.FabrikaSiparisOnerisi, "Fabrika Sipariş Önerisi", "\uE7BF", "Satışa göre sipariş önerisi", typeof(FabrikaSiparisOnerisiPage)),
        new(HomeTileCategory.Raporlar, IslemId.PrimHesaplama, "Prim Hesaplama", "\uE9D2", "Plasiyer primleri", typeof(PrimHesaplamaPage), YoneticiOnly: true),

        new(HomeTileCategory.Profil, IslemId.GeriBildirim, "Geri Bildirim", "\uED15", "Öneri ve hata bildir", typeof(GeriBildirimListePage)),
        new(HomeTileCategory.Profil, IslemId.FaturaBilgi, "Fatura Bilgileri", "\uE8A5", "Firma unvan ve vergi bilgileri", typeof(FirmaFaturaBilgileriPage)),
        new(HomeTileCategory.Profil, IslemId.Iban, "IBAN Bilgileri", "\uE8C7", "Firma banka hesapları", typeof(FirmaIbanBilgileriPage)),
        new(HomeTileCategory.Profil, IslemId.Konum, "Konumlar", "\uE707", "Ofis ve showroom adresleri", typeof(KonumPage)),
        new(HomeTileCategory.Profil, IslemId.GelistiriciNabiz, "Nabız", "\uE95E", "Sistem nabzı", typeof(NabizPage), GelistiriciOnly: true, Renk: "#DC2626"),
        new(HomeTileCategory.Profil, IslemId.GelistiriciSiparisAksiyonLog, "Sipariş Aksiyon Günlüğü", "\uE81C", "Sipariş işlemlerinin kaydı", typeof(SiparisAksiyonLogPage), GelistiriciOnly: true, Renk: "#DC2626"),
        new(HomeTileCategory.Profil, IslemId.GelistiriciIrsaliyeFiyatLog, "İrsaliye Fiyat Günlüğü", "\uE81C", "İrsaliye fiyat değişikliklerinin kaydı", typeof(IrsaliyeFiyatLogPage), GelistiriciOnly: true, Renk: "#DC2626"),
        new(HomeTileCategory.Profil, IslemId.GeriBildirimYonetim, "Geri Bildirim Yönetimi", "\uED15", "Gelen bildirimleri yanıtla", typeof(GeriBildirimYonetimPage), GelistiriciOnly: true, Renk: "#DC2626"),
        new(HomeTileCategory.Profil, IslemId.GelistiriciBildirimGonder, "Bildirim Gönder", "\uEA8F", "Cihazlara toplu bildirim", typeof(BildirimGonderPage), GelistiriciOnly: true, Renk: "#DC2626"),
    ];

    // ---- Sayfa açılışı ------------------------------------------------------------------------

    /// <summary>Sayfa kurulurken: kullanıcıya göre karşılama, kutucuklar ve özetler hazırlanır.</summary>
    public void Aac()
    {
        // Takes the same path as an auth change first. This sets OzetKartlariGorunur and builds
        // the tiles before the connection line and the cards are filled.
        KullaniciDegisti();
        BaglantiDurumunuYansit();
        CariOzetiniHesapla();
    }

    private void KullaniciDegisti()
    {
        var u = _auth.CurrentUser;
        // Falls back to the login name when the full name is blank; with no user the name is null.
        UserName = u is null ? null : (string.IsNullOrWhiteSpace(u.TamAd) ? u.KullaniciAdi : u.TamAd);
        RolEtiketi = RolAdi(u?.Rol);
        var saat = DateTime.Now.Hour;
        // The hour is read only here, so the greeting changes only when the user changes. For
        // example, 11 gives Günaydın, 12 to 17 give İyi günler, and 18 or later gives İyi
        // akşamlar.
        var selam = saat < 12 ? "Günaydın" : saat < 18 ? "İyi günler" : "İyi akşamlar";
        // The null-forgiving u! holds because a non-blank Ad implies there is a user.
        Selamlama = string.IsNullOrWhiteSpace(u?.Ad) ? selam : $"{selam}, {u!.Ad.Trim()}";
        // This flag also gates TrendYukleAsync, which returns early while the cards are hidden.
        OzetKartlariGorunur = RolKapilari.CariOzetKartlariGorunur(u?.Rol);
        // Runs on every auth change, including sign-out. With no user both role flags are false,
        // so only tiles without those flags remain, each still subject to its gate called with a
        // null role.
        KutuculariKur();
    }

    /// <summary>
    /// Unknown non-empty roles show as "Kullanıcı"; a null or empty role gives an empty label.
    /// </summary>
    private static string RolAdi(string? rol) => rol switch
    {
        "gelistirici" => "Geliştirici",
        "yonetici" => "Yönetici",
        "muhasebeci" => "Muhasebeci",
        "mudur" => "Müdür",
        "plasiyer" => "Plasiyer",
        "depocu" => "Depocu",
        null or "" => string.Empty,
        _ => "Kullanıcı",
    };

    private void KutuculariKur()
    {
        var u = _auth.CurrentUser;
        var yonetici = u?.IsYonetici == true;
        var gelistirici = u?.IsGelistirici == true;
        var hedefler = new Dictionary<HomeTileCategory, ObservableCollection<HomeTile>>
        {
            [HomeTileCategory.Anasayfa] = AnasayfaTiles,
            [HomeTileCategory.Araclar] = AraclarTiles,
            [HomeTileCategory.Raporlar] = RaporlarTiles,
            [HomeTileCategory.Profil] = ProfilTiles,
        };
        // All four lists are emptied before the loop, so repeated calls do not add duplicate
        // tiles.
        foreach (var liste in hedefler.Values) liste.Clear();
        foreach (var k in Kutular)
        {
            // Role-restricted tiles are left out; a blocked operation still shows and leads to the
            // "no permission" page when clicked.
            if (k.YoneticiOnly && !yonetici) continue;
            if (k.GelistiriciOnly && !gelistirici) continue;
            // Only an explicit false hides the tile. A missing gate yields null, which is not
            // false, so the tile stays.
            if (k.RolKapisi?.Invoke(u?.Rol) == false) continue;
            hedefler[k.Bolum].Add(new HomeTile(
                k.Baslik, k.Ikon, k.Aciklama, k.Islem, k.Sayfa,
                YoneticiOnly: k.YoneticiOnly, GelistiriciOnly: k.GelistiriciOnly,
                AccentHex: k.Renk, Category: k.Bolum));
        }
        // Freshly built tiles carry default state, so the portal access state is applied again
        // here. If the customer-account tile was left out, this call finds nothing and changes
        // nothing.
        PortalKutusunuYansit();
    }

    /// <summary>İşlemin kutucuğunu değiştirir (kutucuk kayıt olduğu için yerine yenisi konur).</summary>
    private void KutuGuncelle(IslemId islem, Func<HomeTile, HomeTile> degistir)
    {
        // Searches the sections in this order and returns after the first tile with a matching
        // IslemId. If no tile matches, nothing happens.
        foreach (var liste in new[] { AnasayfaTiles, AraclarTiles, RaporlarTiles, ProfilTiles })
        {
            for (var i = 0; i < liste.Count; i++)
            {
                if (liste[i].IslemId != islem) continue;
                var yeni = degistir(liste[i]);
                // Records compare by value, so an unchanged copy causes no collection replace and
                // no redraw.
                if (yeni != liste[i]) liste[i] = yeni;
                return;
            }
        }
    }

    // ---- Bağlantı ---------------------------------------------------------------------------

    private void BaglantiDurumunuYansit()
    {
        BaglantiMetni = _rota.YerelAktif ? "Ofis ağı üzerinden bağlı" : "İnternet üzerinden bağlı";
        // The button shows only when an office server is configured but requests currently go over
        // the internet.
        YerelDeneGorunur = _rota.YerelYapilandirildi && !_rota.YerelAktif;
    }

    /// <summary>Ofis sunucusunu yeniden yoklar; ulaşılırsa istekler yerel yoldan gider.</summary>
    public async Task YerelBaglantiyiDeneAsync()
    {
        if (YerelDeneMesgul) return;
        YerelDeneMesgul = true;
        try
        {
            // ConfigureAwait(true) resumes on the UI thread, so the property writes in finally
            // happen there.
            await _rota.ManuelYerelDeneAsync().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            HataBildir.Sessiz(ex);
        }
        finally
        {
            YerelDeneMesgul = false;
            // The route state is read again whether the probe succeeded or threw, so the
            // connection line always matches the router.
            BaglantiDurumunuYansit();
        }
    }

    // ---- Cari özeti --------------------------------------------------------------------------

    /// <summary>
    /// Özet kartlarını ve trendi tazeler. <paramref name="display"/> false ise sessiz çalışır:
    /// hata olursa bağlantı satırı değişmez.
    /// </summary>
    public void SemaDegisimiYenile(bool display, CancellationToken ct)
    {
        // The cards are recomputed at once from the list already loaded, while the trend load runs
        // in the background and is not awaited.
        CariOzetiniHesapla();
        _ = TrendYukleAsync(display, ct);
    }

    /// <summary>Kartlar cari listesinin süzülmüş hâlinden hesaplanır; süzgeç ana sayfada da geçerlidir.</summary>
    private void CariOzetiniHesapla()
    {
        var cariler = _cariListe.Cariler;
        // As on the account cards, a positive balance is the account's debt ("Borç") and a negative
        // one its credit ("Alacak").
        var borc = cariler.Where(c => c.EtkinBakiye > 0m).Sum(c => c.EtkinBakiye);
        // A positive balance counts as Borç and a negative one as Alacak. For example, balances
        // 500, -200 and -50 give Borç 500 and Alacak 250. N0 rounds to whole lira, so 1234.6 shows
        // as ₺1.235.
        var alacak = cariler.Where(c => c.EtkinBakiye < 0m).Sum(c => -c.EtkinBakiye);
        ToplamAlacak = "₺" + alacak.ToString("N0", Tr);
        ToplamBorc = "₺" + borc.ToString("N0", Tr);
        // Counts every account that passes the filter, including those with a zero balance.
        ToplamCari = cariler.Count;
        CariFiltreAktif = _cariListe.FiltreAktif;
    }

    /// <summary>Süzgeç ve sıralama varsayılana döner; kartlar tüm carileri gösterir.</summary>
    public void CariFiltresiniSifirla()
    {
        // FiltreyiSifirla raises FiltreDegisti, whose handler recomputes the cards.
        _cariListe.FiltreyiSifirla();
        // Only the trend is reloaded here: it is silent and cannot be cancelled by the caller,
        // since the cards are already handled by the event.
        _ = TrendYukleAsync(false, default);
    }

    private async Task TrendYukleAsync(bool display, CancellationToken ct)
    {
        if (!OzetKartlariGorunur) return;
        // Cancels any earlier load still running. The new source is linked to the caller's token,
        // so either side can cancel it.
        _trendCts?.Cancel();
        _trendCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        var token = _trendCts.Token;
        try
        {
            var noktalar = await _cariService.GetCariOzetTrendAsync(30, _cariListe.PlasiyerFiltresi, null, null, token).ConfigureAwait(true);
            // A newer call may have cancelled this one during the await; this check keeps a stale
            // result from overwriting the newer trend.
            if (token.IsCancellationRequested) return;
            TrendAlacak = noktalar.Select(n => n.Alacak).ToList();
            TrendBorc = noktalar.Select(n => n.Borc).ToList();
            // The account counts are converted to double to match the other two chart series.
            TrendCariSayisi = noktalar.Select(n => (double)n.CariSayisi).ToList();
        }
        catch (Exception) when (token.IsCancellationRequested) { }
        catch (Exception ex)
        {
            if (OturumDustuMu(ex)) return;
            // Only a visible refresh reports the failure on the connection line; a silent one just
            // logs it.
            if (display) BaglantiMetni = "Özet alınamadı: " + HataBildir.Mesaj(ex);
            else HataBildir.Sessiz(ex);
        }
    }

    /// <summary>
    /// Cari listesi henüz yoksa (çevrimdışı açılış) belirli aralıkla yeniden dener; liste gelince
    /// durur. Sayfa ayrılınca <see cref="StopCariRetryLoop"/> ile durdurulur.
    /// </summary>
    public void StartCariRetryLoop()
    {
        // Stopping first ensures only one retry loop is ever running.
        StopCariRetryLoop();
        var cts = new CancellationTokenSource();
        _cariDenemeCts = cts;
        _ = CariDenemeDongusuAsync(cts.Token);
    }

    public void StopCariRetryLoop()
    {
        _cariDenemeCts?.Cancel();
        _cariDenemeCts = null;
    }

    private async Task CariDenemeDongusuAsync(CancellationToken ct)
    {
        // The loop ends on cancellation, once the cache holds accounts, or when the user signs
        // out. If the cache is already filled at start, the body never runs.
        while (!ct.IsCancellationRequested && _cariService.CachedCariler.Count == 0 && _auth.CurrentUser is not null)
        {
            try
            {
                // The first successful refresh updates the connection line and the cards, then
                // ends the loop.
                await _cariService.RefreshCarilerAsync(null, ct).ConfigureAwait(true);
                BaglantiDurumunuYansit();
                CariOzetiniHesapla();
                return;
            }
            catch (Exception) when (ct.IsCancellationRequested) { return; }
            catch (Exception ex)
            {
                if (OturumDustuMu(ex)) return;
                // After a failure the line shows the retry message and the loop waits the retry
                // interval, 30 seconds, before trying again.
                BaglantiMetni = "Sunucuya ulaşılamadı — yeniden deneniyor";
            }
            // The wait is cancellable; cancelling it ends the loop instead of starting another
            // attempt.
            try { await Task.Delay(CariYenidenDenemeAraligi, ct).ConfigureAwait(true); }
            catch (OperationCanceledException) { return; }
        }
    }

    // ---- Patron özeti ------------------------------------------------------------------------

    public Task PatronOzetiniYenile()
    {
        var u = _auth.CurrentUser;
        var gorunur = PatronOzetKurallari.Gorunur(
            RolKapilari.PatronPanoErisimi(u?.Rol), u?.EngellenenIslemler, IslemId.PatronPano.Key());
        // Visibility combines the role's panel access, the user's blocked operations and the
        // panel's key. The loader decides what to fetch, and its task is returned so the caller
        // can await it.
        return _patronOzeti.YukleAsync(gorunur);
    }

    private void PatronOzetiniYansit()
    {
        PatronKalemleri.Clear();
        // The strip is rebuilt from scratch each time the loader changes, wrapping each item in a
        // view object.
        foreach (var k in _patronOzeti.Kalemler) PatronKalemleri.Add(new PatronKpiGorunumu(k));
        PatronOzetiGorunur = _patronOzeti.Gorunur;
        PatronOzetiIskelet = _patronOzeti.Iskelet;
        PatronBaslikGorunur = _patronOzeti.Kalemler.Count > 0;
        // The stamp text compares the loader's computation time in UTC with the current local
        // time.
        PatronDamga = PatronOzetKurallari.DamgaMetni(_patronOzeti.HesaplanmaUtc, DateTimeOffset.Now);
        PatronDamgaGorunur = !string.IsNullOrEmpty(PatronDamga);
    }

    // ---- Kutucuk rozetleri -------------------------------------------------------------------

    /// <summary>Kataloglar kutucuğu: açılmamış yeni katalog sayısı.</summary>
    public async void KatalogBildirimiYenile()
    {
        // An async void method cannot be awaited by its caller, so the try around the await keeps
        // every failure inside the method.
        try
        {
            var kataloglar = await _katalog.GetKataloglarAsync().ConfigureAwait(true);
            var yeni = KatalogBildirim.YeniSayi(_ayarlar, kataloglar.Select(k => k.Id).ToList());
            // Yeni follows the count: any unopened catalog marks the tile as new.
            KutuGuncelle(IslemId.Katalog, t => t with { BildirimSayisi = yeni, Yeni = yeni > 0 });
        }
        catch (Exception ex)
        {
            HataBildir.Sessiz(ex);
        }
    }

    /// <summary>Beyaz kâğıt kutucuğu: fiyat bekleyen kâğıt sayısı; görülmediyse nabız noktası.</summary>
    public async void BeyazKagitBildirimiYenile()
    {
        var u = _auth.CurrentUser;
        if (u is null) return;
        try
        {
            // Passes true for users flagged BeyazKagitSadeceKendi and null for everyone else.
            var sayi = await _api.GetFiyatlandirmaBekleyenSayisiAsync(u.BeyazKagitSadeceKendi ? true : null).ConfigureAwait(true);
            // The pulse stays until the user opens the screen with this many sheets waiting.
            var goruldu = _ayarlar.Get(BeyazKagitGorulduAnahtari) == sayi.Sayi.ToString(CultureInfo.InvariantCulture);
            // For example, a stored "3" with a new count of 3 gives no pulse; a count of 4 pulses
            // again; a count of 0 never pulses.
            KutuGuncelle(IslemId.Fiyatlandirma, t => t with { BildirimSayisi = sayi.Sayi, YanipSonen = sayi.Sayi > 0 && !goruldu });
        }
        catch (Exception ex)
        {
            if (!OturumDustuMu(ex)) HataBildir.Sessiz(ex);
        }
    }

    /// <summary>Beyaz kâğıt ekranı açıldı: bekleyen sayı görülmüş sayılır, nabız noktası söner.</summary>
    public void BeyazKagitGorulduIsaretle()
    {
        var tile = AnasayfaTiles.FirstOrDefault(t => t.IslemId == IslemId.Fiyatlandirma);
        if (tile is null) return;
        // Stores the count currently on the tile, which is the last value fetched, not a fresh
        // one. If the tile does not exist, nothing is stored.
        _ayarlar.Set(BeyazKagitGorulduAnahtari, tile.BildirimSayisi.ToString(CultureInfo.InvariantCulture));
        KutuGuncelle(IslemId.Fiyatlandirma, t => t with { YanipSonen = false });
    }

    /// <summary>Müşteri hesabı (portal) durumunu sunucudan sorar; kapalıysa kutucuk pasif olur.</summary>
    public async Task PortalDurumYenile()
    {
        if (_auth.CurrentUser is null) return;
        try
        {
            var durum = await _api.GetPortalHesapDurumAsync().ConfigureAwait(true);
            MusteriHesapErisim.Guncelle(durum);
        }
        catch (Exception ex)
        {
            if (OturumDustuMu(ex)) return;
            // A failed query marks the access state as unknown. A 401 returns before this point,
            // so the tile is not repainted in that case.
            MusteriHesapErisim.Sorulamadi();
        }
        PortalKutusunuYansit();
    }

    private void PortalKutusunuYansit()
    {
        // The tile is active only when the role allows it and the portal state is open. A closed
        // tile shows the access message, and an open one clears it.
        var acik = RolKapilari.MusteriHesabiAcikMi(_auth.CurrentUser?.Rol, MusteriHesapErisim.Acik);
        KutuGuncelle(IslemId.MusteriHesap, t => t with
        {
            Pasif = !acik,
            PasifAciklama = acik ? null : MusteriHesapErisim.GorunenMesaj,
        });
    }

    /// <summary>Çek / senet kutucuğu: kasaya teslim bekleyen evrak sayısı.</summary>
    public async Task CekSenetOzetiYenile()
    {
        // Users whose role has no access to cheques skip the request, and their badge is never
        // set.
        if (!RolKapilari.CekSenetErisimi(_auth.CurrentUser?.Rol)) return;
        try
        {
            var portfoy = await _cekSenet.GetPortfoyAsync().ConfigureAwait(true);
            var bekleyen = CekSenetOzetHesap.TeslimBekleyen(portfoy);
            KutuGuncelle(IslemId.CekSenet, t => t with { BildirimSayisi = bekleyen });
        }
        catch (Exception ex)
        {
            if (!OturumDustuMu(ex)) HataBildir.Sessiz(ex);
        }
    }

    /// <summary>Geri bildirim kutucuğu: okunmamış yanıt sayısı.</summary>
    public async void GeriBildirimRozetiYenile()
    {
        if (_auth.CurrentUser is null) return;
        try
        {
            var sayi = await _geriBildirim.GetOkunmamisSayisiAsync().ConfigureAwait(true);
            KutuGuncelle(IslemId.GeriBildirim, t => t with { BildirimSayisi = sayi });
        }
        catch (Exception ex)
        {
            if (!OturumDustuMu(ex)) HataBildir.Sessiz(ex);
        }
    }

    /// <summary>Açılışta gönderilmiş geri bildirimlere gelen yanıtları denetler (rozet).</summary>
    public void GeriBildirimSonucKontrolu() => GeriBildirimRozetiYenile();

    /// <summary>
    /// 401 buraya ulaştıysa oturum yenilenemedi demektir: olay bir kez bildirilir.
    /// </summary>
    private bool OturumDustuMu(Exception ex)
    {
        // Returns false for any other status, and also when no user is signed in, so the event
        // does not fire after sign-out. Returning true makes callers skip their own error
        // handling.
        if (ApiHata.KodZinciri(ex) != HttpStatusCode.Unauthorized || _auth.CurrentUser is null) return false;
        OturumDustu?.Invoke(this, EventArgs.Empty);
        return true;
    }
}
