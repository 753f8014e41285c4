/*
 * Starts the App's own container (App.BuildServiceProvider) and points it at ApiSunucusu through
 * an appsettings.Development.json written next to the test binaries. It then replaces navigation,
 * credential storage and CariListeViewModel with versions that run without WinUI. With that
 * container the tests check that every registration resolves, then walk splash, login, home and
 * logout. They also check role-gated tiles and exercise the background workers: the paper-out
 * watcher, the session trace, the crash reporter and the API route probe. The constructor writes
 * the settings file and Dispose removes it.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Models;
using MineDor.Desktop;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using MineDor.Desktop.Views;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// Açılış: App'in kendi kurduğu kap (App.BuildServiceProvider) API stand-in'ine bağlanır;
/// her kayıt çözülür, açılış yolu (splash → giriş → ana sayfa → çıkış) ve App'in başlattığı arka plan
/// işleri gerçek sınıflarla çalışır. Yerel dosyalar geçici bir XDG_DATA_HOME altına yazılır.
/// </summary>
public sealed class StartTests : YerelKlasorluTest
{
    private readonly string _gelistirmeAyari = Path.Combine(AppContext.BaseDirectory, "appsettings.Development.json");

    public StartTests() : base("minedor-start-")
    {
        // App ayarları programın klasöründen okur: API adresi stand-in'e, anahtar bir test değerine.
        File.WriteAllText(_gelistirmeAyari, JsonSerializer.Serialize(new
        {
            LorrelinApi = new { BaseUrl = ApiSunucusu.Adres, ApiKey = "test" },
        }));
    }

    public override void Dispose()
    {
        // Delete errors are swallowed so cleanup cannot hide the test's own result.
        try { File.Delete(_gelistirmeAyari); } catch { }
        base.Dispose();
    }

    /// <summary>
    /// App'in kabı; Linux'ta yalnız Windows'ta çalışan parçaların yerine test eşleri konur:
    /// DPAPI kimlik deposu (ProtectedData), Frame süren NavigationService ve CariListeViewModel.
    /// </summary>
    private static (IServiceProvider Sp, KayitGezinme Gezinme, BellekKimlikDeposu Kimlik) AcilisKabi()
    {
        var services = new ServiceCollection();
        // The App's registrations come first; the ones added after them win, because resolution
        // takes the last registration of a service type.
        App.BuildServiceProvider(services);
        var gezinme = new KayitGezinme();
        var kimlik = new BellekKimlikDeposu();
        services.AddSingleton<INavigationService>(gezinme);
        services.AddSingleton<ICredentialStore>(kimlik);
        // CariListeViewModel kurucusunda UI kuyruğunu alır (WinRT); HomeViewModel'in karşılama ve kutucuk
        // yolu ona dokunmaz: HomeViewModel'e kurucusu çalışmamış bir örnek verilir.
        services.AddSingleton(_ => (CariListeViewModel)RuntimeHelpers.GetUninitializedObject(typeof(CariListeViewModel)));
        return (services.BuildServiceProvider(), gezinme, kimlik);
    }

    /// <summary>
    /// Kurucusunda DispatcherQueue.GetForCurrentThread() çağıranlar (WinRT, yalnız Windows'ta, UI iş
    /// parçacığında): CariListeViewModel, StokListeViewModel, NabizViewModel, SiparisAksiyonLogViewModel,
    /// FiyatlandirmaViewModel, IrsaliyeFiyatLogViewModel, MesajEkraniViewModel; HomeViewModel de
    /// CariListeViewModel'i ister.
    /// </summary>
    private static readonly HashSet<Type> YalnizWindows =
    [
        typeof(CariListeViewModel), typeof(StokListeViewModel), typeof(NabizViewModel),
        typeof(SiparisAksiyonLogViewModel), typeof(FiyatlandirmaViewModel), typeof(IrsaliyeFiyatLogViewModel),
        typeof(MesajEkraniViewModel), typeof(HomeViewModel),
    ];

    [Fact]
    public void Kap_her_kaydi_cozer()
    {
        var services = new ServiceCollection();
        var sp = App.BuildServiceProvider(services);

        var hatalar = new List<string>();
        // Open generics are skipped since they cannot be resolved as they stand; Distinct avoids
        // resolving a type twice.
        foreach (var tip in services.Select(d => d.ServiceType)
                     .Where(t => !t.ContainsGenericParameters && !YalnizWindows.Contains(t)).Distinct())
        {
            // Each failure is collected instead of thrown, so one run reports every type that
            // fails to resolve.
            try { _ = sp.GetServices(tip).ToList(); }
            catch (Exception ex) { hatalar.Add($"{tip.Name}: {ex.GetType().Name}: {ex.Message}"); }
        }
        Assert.True(hatalar.Count == 0, string.Join("\n", hatalar));
    }

    [Fact]
    public async Task Acilis_girisi_yanlis_sifreyi_reddeder_dogru_sifre_rolun_kutucuklariyla_ana_sayfaya_gider()
    {
        var (sp, gezinme, _) = AcilisKabi();
        var home = sp.GetRequiredService<HomeViewModel>();

        // Kayıtlı oturum yok: splash giriş ekranına geçer.
        await sp.GetRequiredService<SplashViewModel>().InitializeAsync();
        Assert.Equal(typeof(LoginPage), gezinme.Sayfalar.Last());

        var login = sp.GetRequiredService<LoginViewModel>();
        login.KullaniciAdi = "plasiyer";
        login.Sifre = "yanlis";
        // A wrong password leaves no current user and no new navigation.
        await login.LoginCommand.ExecuteAsync(null);
        Assert.Equal("Kullanıcı adı veya şifre hatalı.", login.ErrorMessage);
        Assert.Null(sp.GetRequiredService<IAuthService>().CurrentUser);
        Assert.Equal(typeof(LoginPage), gezinme.Sayfalar.Last());

        login.Sifre = "plasiyer123";
        await login.LoginCommand.ExecuteAsync(null);
        Assert.Null(login.ErrorMessage);
        // The right password navigates to HomePage, and the home view model takes its name from
        // the new user.
        Assert.Equal(typeof(HomePage), gezinme.Sayfalar.Last());
        Assert.Equal("Mehmet Kaya", home.UserName);
    }

    /// <summary>
    /// Hedef sayfaların rol kapıları (ilk commit'in sayfaları açılışta RolGuard'a sorar; kapı geri çevirirse
    /// "Yetkiniz Yok"). Kapısı olmayan sayfa her role açıktır.
    /// </summary>
    private static readonly Dictionary<Type, Func<User, bool>> SayfaKapilari = new()
    {
        [typeof(PosAnaPage)] = u => u.IsGelistirici,
        [typeof(KrediKartiListePage)] = u => u.IsGelistirici,
        [typeof(FaturaSubePage)] = u => u.IsGelistirici,
        [typeof(KdvTakipPage)] = u => u.IsGelistirici,
        [typeof(IrsaliyeFiyatLogPage)] = u => u.IsGelistirici,
        [typeof(CekSenetPage)] = u => RolKapilari.CekSenetErisimi(u.Rol),
        [typeof(PatronPanoPage)] = u => RolKapilari.PatronPanoErisimi(u.Rol),
        [typeof(SirketKasaDefteriPage)] = u => RolKapilari.SirketKasaDefteriErisimi(u.Rol),
        [typeof(MusteriHesapPage)] = u => RolKapilari.MusteriHesabiErisimi(u.Rol),
        [typeof(SanalPosEkranPage)] = u => u.IsPosRolu,
    };

    [Theory]
    [InlineData("patron", "Yönetici", IslemId.PatronPano)]
    [InlineData("plasiyer", "Plasiyer", IslemId.SanalPos)]
    [InlineData("gelistirici", "Geliştirici", IslemId.KdvTakip)]
    public async Task Ana_sayfa_kullaniciya_rolunun_actigi_kutucuklari_gosterir_yetkisiz_sayfaya_goturmez(
        string kullanici, string rolEtiketi, IslemId rolununKutusu)
    {
        var (sp, _, _) = AcilisKabi();
        var home = sp.GetRequiredService<HomeViewModel>();
        // Test users follow the pattern of user name plus "123".
        await TestOrtami.GirisAsync(sp, kullanici, kullanici + "123");
        var u = sp.GetRequiredService<IAuthService>().CurrentUser!;

        Assert.Equal(rolEtiketi, home.RolEtiketi);
        // The tiles come from all four groups.
        var kutular = home.AnasayfaTiles.Concat(home.AraclarTiles).Concat(home.RaporlarTiles).Concat(home.ProfilTiles).ToList();
        Assert.Contains(rolununKutusu, kutular.Select(k => k.IslemId));
        // Kutucuk kaydı yazdırılmaz (fırçaları WinRT ister): başlıklar karşılaştırılır.
        Assert.Empty(kutular.Where(k => SayfaKapilari.TryGetValue(k.TargetPage!, out var kapi) && !kapi(u)).Select(k => k.Title));
    }

    [Fact]
    public async Task Cikis_oturumu_temizler_sonraki_acilis_kayitli_kimlikle_girer()
    {
        var (sp, gezinme, _) = AcilisKabi();
        var auth = sp.GetRequiredService<IAuthService>();
        await TestOrtami.GirisAsync(sp, "patron", "patron123");

        // Logout clears the user, the session token and the token provider.
        await auth.LogoutAsync();
        Assert.Null(auth.CurrentUser);
        Assert.Null(auth.CurrentToken);
        Assert.Null(sp.GetRequiredService<ITokenProvider>().Token);

        // Çıkış kayıtlı kimliği bırakır: sonraki açılışta splash oturumu kendisi açar (yöneticiye patron
        // paneli ayrıca açılır).
        await sp.GetRequiredService<SplashViewModel>().InitializeAsync();
        // First, not Last: splash may navigate again after reaching home, for example to the
        // patron panel.
        Assert.Equal(typeof(HomePage), gezinme.Sayfalar.First());
        Assert.Equal("patron", auth.CurrentUser?.KullaniciAdi);
    }

    [Fact]
    public void Ana_sayfa_kutucuklarinin_hedefleri_derlemedeki_sayfalardir()
    {
        // Reads the private static tile table by reflection and each entry's Sayfa property.
        var kutular = (Array)typeof(HomeViewModel).GetField("Kutular", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        Assert.NotEmpty(kutular);
        foreach (var kutu in kutular)
        {
            var sayfa = (Type)kutu.GetType().GetProperty("Sayfa")!.GetValue(kutu)!;
            // Frame.Navigate sayfayı parametresiz kurucuyla yaratır.
            Assert.True(sayfa.IsSubclassOf(typeof(Microsoft.UI.Xaml.Controls.Page)) && !sayfa.IsAbstract
                && sayfa.Assembly == typeof(App).Assembly && sayfa.GetConstructor(Type.EmptyTypes) is not null, sayfa.FullName);
        }
    }

    [Fact]
    public async Task Kagit_bitti_izleyicisi_baslayinca_bildirimleri_ceker()
    {
        var (sp, _, _) = AcilisKabi();
        // Logs in before the watcher is resolved, for the reason given on GelistiriciOturumuAsync.
        await GelistiriciOturumuAsync(sp);
        await ApiSunucusu.KoyAsync("GET /bildirimler/kagit-bitti", KagitBittiListesi(2, okunmamis: 3));

        using var izleyici = sp.GetRequiredService<KagitBittiIzleyici>();
        izleyici.Baslat();

        // Baslat loads in the background, so the test polls until both records arrive.
        await BekleAsync(() => izleyici.Kayitlar.Count == 2);
        // The bell badge shows the server's unread count (3), not the number of records (2).
        Assert.Equal("3", izleyici.ZilRozetMetin);
        Assert.Null(izleyici.Hata);
    }

    [Fact]
    public async Task Kagit_push_i_izleyiciyi_sunucudan_yeniler()
    {
        var (sp, _, _) = AcilisKabi();
        await GelistiriciOturumuAsync(sp);
        await ApiSunucusu.KoyAsync("GET /bildirimler/kagit-bitti", KagitBittiListesi(1, okunmamis: 1));
        using var izleyici = sp.GetRequiredService<KagitBittiIzleyici>();

        // App push yükünü bu yönlendiriciye verir (PushKanali.PushGeldi → Isle).
        new PushYonlendirici(izleyici).Isle("{\"type\":\"kasa_kagidi_bitti\"}");

        await BekleAsync(() => izleyici.Kayitlar.Count == 1);
        Assert.Equal(1, izleyici.OkunmamisSayi);
    }

    [Fact]
    public async Task Oturum_izi_kullaniciyi_yazar_temiz_kapanista_silinir()
    {
        var (sp, _, _) = AcilisKabi();
        var izler = sp.GetRequiredService<OturumIzi>();
        var dosya = Path.Combine(CokmeGunlugu.Klasor!, "oturum", Environment.ProcessId + ".json");

        izler.Baslat();
        await TestOrtami.GirisAsync(sp, "plasiyer", "plasiyer123");
        // The trace is read as an OturumIzi.Iz, so the test checks typed fields instead of raw
        // text.
        var iz = JsonSerializer.Deserialize<OturumIzi.Iz>(File.ReadAllBytes(dosya))!;
        Assert.Equal("plasiyer", iz.Kullanici);
        Assert.Equal(Environment.ProcessId, iz.Pid);

        izler.TemizKapat();
        Assert.False(File.Exists(dosya));
    }

    [Fact]
    public async Task Cokme_raporlayici_sahipsiz_oturumu_gunlukle_gonderir_izi_kapatir()
    {
        var (sp, _, _) = AcilisKabi();
        await TestOrtami.GirisAsync(sp, "patron", "patron123");
        var klasor = Path.Combine(CokmeGunlugu.Klasor!, "oturum");
        Directory.CreateDirectory(klasor);
        foreach (var eski in Directory.EnumerateFiles(klasor, "*.json")) File.Delete(eski);
        // Yaşamayan bir sürecin izi: kapanmadan düşmüş bir oturum.
        var dosya = Path.Combine(klasor, "999999.json");
        File.WriteAllBytes(dosya, JsonSerializer.SerializeToUtf8Bytes(
            new OturumIzi.Iz(int.MaxValue, DateTime.UtcNow.AddHours(-1), "9.9.9", "plasiyer", 0)));
        CokmeGunlugu.Bilgi("cokme-testi-satiri");

        await sp.GetRequiredService<CokmeRaporlayici>().GonderAsync(default);

        var govde = await ApiSunucusu.SonGovdeAsync("POST /istemci/cokme");
        Assert.Equal("plasiyer", (string?)govde?["kullanici"]);
        Assert.Equal(int.MaxValue, (int?)govde?["pid"]);
        Assert.Contains("cokme-testi-satiri", (string?)govde?["gunlukKuyrugu"]);
        Assert.False(File.Exists(dosya));
    }

    [Fact]
    public async Task Rota_yoklamasi_yerel_istasyon_yanit_verirse_yerel_modu_acar()
    {
        var (sp, _, _) = AcilisKabi();
        // Cihaz ayarındaki yerel adres: bu makinedeki stand-in.
        sp.GetRequiredService<ISettingsStore>().Set("YerelApiUrl", ApiSunucusu.Adres);
        var rota = sp.GetRequiredService<ApiRotaYoneticisi>();

        // The local address answers, so the manager switches to local mode and makes that address
        // the active base.
        await rota.BaslangicProbeAsync();

        Assert.True(rota.YerelAktif);
        Assert.Equal(new Uri(ApiSunucusu.Adres), rota.AktifBase);
    }

    /// <summary>
    /// Kağıt-bitti zili yalnız geliştiriciye açıktır: stand-in'in geliştirici kullanıcısı girer.
    /// KagitBittiIzleyici bundan sonra çözülür: oturum olayını App.DispatcherQueue'ya verir, o da
    /// Linux'ta (OnLaunched yok) null'dır.
    /// </summary>
    private static Task GelistiriciOturumuAsync(IServiceProvider sp) =>
        TestOrtami.GirisAsync(sp, "gelistirici", "gelistirici123");

    /// <summary>
    /// Builds adet records numbered from 1; the minute digit is i itself, which keeps the
    /// timestamps distinct for the counts used here (1 and 2).
    /// </summary>
    private static object KagitBittiListesi(int adet, int okunmamis) => new
    {
        kayitlar = Enumerable.Range(1, adet).Select(i => new
        {
            kullaniciId = i, kullaniciAdi = "k" + i, adSoyad = "Kullanıcı " + i,
            gun = "2026-12-13", gonderimT = "2026-12-13T10:0" + i + ":00Z", onaylananSayi = i,
        }).ToList(),
        okunmamisSayi = okunmamis,
        sonGorulenZaman = (string?)null,
    };

    private static async Task BekleAsync(Func<bool> kosul)
    {
        // Polls up to 50 times at 100 ms, about 5 seconds in all.
        for (var i = 0; i < 50 && !kosul(); i++) await Task.Delay(100);
        // Checks once more, so a timeout fails with the condition still false.
        Assert.True(kosul());
    }

    /// <summary>Frame yerine: view model'lerin istediği gezinmeleri sırasıyla kaydeder.</summary>
    private sealed class KayitGezinme : INavigationService
    {
        public List<Type> Sayfalar { get; } = new();
        public bool CanGoBack => false;
        public void Initialize(Microsoft.UI.Xaml.Controls.Frame frame) { }
        public bool Navigate<TPage>(object? parameter = null) where TPage : Microsoft.UI.Xaml.Controls.Page => Navigate(typeof(TPage), parameter);
        /// <summary>
        /// Every navigation variant ends here: it records the page type and always reports success.
        /// </summary>
        public bool Navigate(Type pageType, object? parameter = null) { Sayfalar.Add(pageType); return true; }
        public bool NavigateAndClearStack<TPage>(object? parameter = null) where TPage : Microsoft.UI.Xaml.Controls.Page => Navigate(typeof(TPage), parameter);
        public bool NavigateHarici<TPage>(object? parameter = null) where TPage : Microsoft.UI.Xaml.Controls.Page => Navigate(typeof(TPage), parameter);
        public bool NavigateAndRemoveCurrent<TPage>(object? parameter = null) where TPage : Microsoft.UI.Xaml.Controls.Page => Navigate(typeof(TPage), parameter);
        /// <summary>
        /// Back navigation is never possible, matching CanGoBack.
        /// </summary>
        public bool GoBack() => false;
    }
}
