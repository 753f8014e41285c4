/*
 * Tests the desktop services one at a time: the PDF statement, theme and hint settings, the crash
 * log, the crash reporter with session traces, and three in-flight race cases. For the races, Kapi
 * holds back the response to the Nth request on one path until the test calls Ac. Meanwhile the
 * test logs out, saves or re-initializes, and then checks that the late response did not overwrite
 * newer state. Kur and KapiliKur build containers; OturumAcAsync logs in and empties the trace
 * folder; IzYaz plants the trace of a process that is not running for the reporter to find.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Core.Models;
using MineDor.Data;
using MineDor.Desktop.Services;
using MineDor.Desktop.ViewModels;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// 003 servisleri: tema seçimi, özellik ipuçları, çökme günlüğü, çökme raporu ve oturum izi.
/// NavigationService bir WinUI Frame ister (geçmiş ve geri yığını Frame'in kendisindedir); burada çalışmaz.
/// Ayarlar LocalApplicationData'ya (Linux'ta XDG_DATA_HOME) yazılır: her test geçici bir klasöre yönlendirir.
/// </summary>
public sealed class ServiceTests() : YerelKlasorluTest("minedor-svc-")
{
    // Çökme günlüğünün klasörü süreç boyunca bir kez seçilir; bu klasörün altındaysa sonraki testler için kalır.
    protected override bool KlasorKalsin => CokmeGunlugu.Klasor?.StartsWith(_kok, StringComparison.Ordinal) == true;

    // ── PDF raporu ──
    [Fact]
    public void Cari_ekstresi_iki_hareketle_tek_sayfalik_pdf_uretir()
    {
        // The cari's balance of 250 matches what the two movements below leave behind.
        var cari = new MineDor.Core.Models.Cari("120.01.001", "Deneme Ticaret Ltd.", "", "", "", "1234567890", "Kadıköy", "",
            "P01", 250m, "", "A");
        // The movement dates use the current year, the same year passed to the report.
        var yil = DateTime.Today.Year;
        // A 1000 sale followed by a 750 collection leaves a running balance of 250.
        var hareketler = new List<MineDor.Core.Models.CariHareket>
        {
            new(null, $"05.01.{yil}", 63, "A", 1, "F-1", "Satış", null, 1000m, 1, 1000m, true, 1000m, null, true),
            new(null, $"10.01.{yil}", 1, "T", 2, "M-1", "Tahsilat", "0", 750m, 0, 250m, false, null, 750m, null),
        };

        var pdf = new QuestPdfReportService().BuildCariEkstre(cari, hareketler, yil);

        // Latin1 maps every byte to one character, so the binary PDF can be searched as text
        // without decoding errors.
        var metin = System.Text.Encoding.Latin1.GetString(pdf);
        Assert.StartsWith("%PDF-", metin);
        // Exactly one page object; \b keeps "/Type /Pages" from also matching.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(metin, @"/Type\s*/Page\b"));
    }

    // ── Tema ──
    [Fact]
    public void Tema_secimi_ayarlara_yazilir_ve_sonraki_acilista_okunur()
    {
        // A new store reads the temporary settings folder, so the default theme is Sistem.
        var tema = new ThemeService(new JsonSettingsStore());
        Assert.Equal(UygulamaTemasi.Sistem, tema.CurrentTheme);
        var olaylar = new List<UygulamaTemasi>();
        tema.ThemeChanged += (_, t) => olaylar.Add(t);

        // Setting the same theme twice raises ThemeChanged only once, so the list holds a single
        // entry.
        tema.SetTheme(UygulamaTemasi.Gri);
        tema.SetTheme(UygulamaTemasi.Gri);

        Assert.Equal(new[] { UygulamaTemasi.Gri }, olaylar);
        // A fresh service over a fresh store reads the saved choice back.
        Assert.Equal(UygulamaTemasi.Gri, new ThemeService(new JsonSettingsStore()).CurrentTheme);

        // Eski kayıtlar İngilizce adla yazılmıştı.
        var ayarlar = new JsonSettingsStore();
        // A stored "Dark" value is still read as Koyu.
        ayarlar.Set("AppTheme", "Dark");
        Assert.Equal(UygulamaTemasi.Koyu, new ThemeService(ayarlar).CurrentTheme);
    }

    // ── Özellik ipuçları ──
    [Fact]
    public void Ipucu_bir_kez_gosterilir_rozet_ilk_damgadan_sayilir()
    {
        // GorulduOlarakIsaretle is saved to settings, so a separate store instance sees the mark.
        IFeatureHintStore ipuclari = new FeatureHintStore(new JsonSettingsStore());
        Assert.False(ipuclari.GorulduMu("tur"));
        ipuclari.GorulduOlarakIsaretle("tur");
        Assert.True(new FeatureHintStore(new JsonSettingsStore()).GorulduMu("tur"));

        // A badge that has never been stamped is shown.
        Assert.True(ipuclari.RozetGosterilmeliMi("yeni"));
        ipuclari.RozetDamgala("yeni");
        // After stamping, a limit of 7 still shows the badge and a limit of 0 hides it, so the
        // limit counts from the stamp.
        Assert.True(ipuclari.RozetGosterilmeliMi("yeni", 7));
        Assert.False(ipuclari.RozetGosterilmeliMi("yeni", 0));
    }

    // ── Çökme günlüğü ──
    [Fact]
    public void Cokme_gunlugu_istisnayi_kullanici_ve_sayfayla_yazar()
    {
        // The log folder is created before writing, because tests can run in any order.
        Directory.CreateDirectory(CokmeGunlugu.Klasor!);
        // A unique marker, so the tail match cannot come from lines written by another test.
        var isaret = "patladi-" + Guid.NewGuid().ToString("N");
        // User and page are static; they are saved here and restored in finally so later tests do
        // not inherit them.
        var (eskiKullanici, eskiSayfa) = (CokmeGunlugu.AktifKullanici, CokmeGunlugu.AktifSayfa);
        CokmeGunlugu.AktifKullanici = "patron";
        CokmeGunlugu.AktifSayfa = "CariListePage";
        try
        {
            CokmeGunlugu.Yaz("Yakalanmamis", new InvalidOperationException(isaret), olumcul: true);
        }
        finally
        {
            (CokmeGunlugu.AktifKullanici, CokmeGunlugu.AktifSayfa) = (eskiKullanici, eskiSayfa);
        }

        // Kuyruk returns only the tail of the log, so the just-written entry is found even when
        // the log is long.
        var kuyruk = CokmeGunlugu.Kuyruk(4096);
        // Entry format: user, page, a COKME tag for the fatal flag, then the caption.
        Assert.Contains("| patron | CariListePage | COKME | Yakalanmamis", kuyruk);
        Assert.Contains("InvalidOperationException: " + isaret, kuyruk);
    }

    // ── Çökme raporu ──
    [Fact]
    public async Task Cokme_raporu_sahipsiz_iz_icin_gunluk_kuyruguyla_gonderilir()
    {
        // A null reply makes the crash route answer without an error body.
        await ApiSunucusu.KoyAsync("POST /istemci/cokme", null);
        using var sp = await OturumAcAsync();
        var isaret = "rapor-" + Guid.NewGuid().ToString("N");
        CokmeGunlugu.Bilgi(isaret);
        // Pid int.MaxValue belongs to no running process, so the trace counts as an ownerless
        // session.
        var iz = IzYaz(new OturumIzi.Iz(int.MaxValue, DateTime.UtcNow.AddMinutes(-5), "2.6.0", "plasiyer", 0));

        // The reporter finds the ownerless trace, posts it together with the log tail and then
        // deletes the trace file.
        await sp.GetRequiredService<CokmeRaporlayici>().GonderAsync(default);

        var govde = (await ApiSunucusu.SonGovdeAsync("POST /istemci/cokme"))!;
        Assert.Equal(int.MaxValue, (int)govde["pid"]!);
        Assert.Equal("plasiyer", (string?)govde["kullanici"]);
        Assert.Equal("2.6.0", (string?)govde["surum"]);
        Assert.Contains(isaret, (string?)govde["gunlukKuyrugu"]);
        Assert.False(File.Exists(iz));
    }

    [Fact]
    public async Task Cokme_raporu_gonderilemezse_iz_kalir_ucuncu_denemede_birakilir()
    {
        // "$status" 500 makes the crash route fail, so every send attempt fails.
        await ApiSunucusu.KoyAsync("POST /istemci/cokme", new Dictionary<string, object> { ["$status"] = 500 });
        // finally restores a successful reply so later tests are not left with a failing route.
        try
        {
            using var sp = await OturumAcAsync();
            var iz = IzYaz(new OturumIzi.Iz(int.MaxValue, DateTime.UtcNow.AddMinutes(-5), "2.6.0", "patron", 0));
            var raporlayici = sp.GetRequiredService<CokmeRaporlayici>();

            await raporlayici.GonderAsync(default);
            // Each failed send writes an incremented Deneme count back into the trace file.
            Assert.Contains("\"Deneme\":1", File.ReadAllText(iz));
            await raporlayici.GonderAsync(default);
            Assert.Contains("\"Deneme\":2", File.ReadAllText(iz));
            // The third failure gives up: the trace is deleted and the log records that the report
            // could not be sent.
            await raporlayici.GonderAsync(default);
            Assert.False(File.Exists(iz));
            Assert.Contains("cokme raporu gonderilemedi", CokmeGunlugu.Kuyruk(2048));
        }
        finally
        {
            await ApiSunucusu.KoyAsync("POST /istemci/cokme", null);
        }
    }

    // ── Oturum izi ──
    [Fact]
    public async Task Oturum_izi_kullaniciyla_yazilir_temiz_kapanista_silinir()
    {
        // Kur does not log in; the trace is written before any user exists.
        using var sp = Kur();
        var izler = sp.GetRequiredService<OturumIzi>();
        // The folder is emptied first, so the file checked below can only come from this Baslat.
        IzKlasorunuBosalt();
        izler.Baslat();
        // The trace file is named after the current process id.
        var dosya = Path.Combine(CokmeGunlugu.Klasor!, "oturum", Environment.ProcessId + ".json");
        Assert.True(File.Exists(dosya));

        var giris = await sp.GetRequiredService<IAuthService>().LoginAsync("patron", "patron123");
        Assert.True(giris.Success, giris.ErrorMessage);
        // Logging in rewrites the trace with the user name.
        Assert.Contains("\"Kullanici\":\"patron\"", File.ReadAllText(dosya));

        // A clean shutdown deletes the trace, so it is never reported as a crash.
        izler.TemizKapat();
        Assert.False(File.Exists(dosya));
    }

    // ── Cari önbelleği ──
    [Fact]
    public async Task Cikista_suren_cari_yuklemesi_sonraki_kullaniciya_gecmez()
    {
        // Rows for representative P77, tied to the plasiyer session that is about to end.
        await ApiSunucusu.KoyAsync("GET /cariler?temsilciKodu=P77&bekleyenIrsaliyeler=true",
            new[] { new { kod = "120.07.001", unvan = "Eski Oturum Ltd.", plasiyer = "P77", bakiye = 10.0, grupKodu = "A" } });
        // The gate compares AbsolutePath only, so every /cariler request matches whatever its
        // query string.
        var kapi = new Kapi("/cariler");
        using var sp = KapiliKur(kapi);
        var cariler = sp.GetRequiredService<ICariService>();
        await TestOrtami.GirisAsync(sp, "plasiyer", "plasiyer123");
        // Not awaited: the P77 refresh stays in flight while the user changes.
        var eski = cariler.RefreshCarilerAsync("P77");
        // Waits until the P77 response has arrived and is being held.
        await kapi.Tutuldu;

        await sp.GetRequiredService<IAuthService>().LogoutAsync();
        await TestOrtami.GirisAsync(sp, "patron", "patron123");
        // WaitAsync(10 s) makes a deadlock against the held request fail the test instead of
        // hanging it.
        var yeni = await cariler.GetCarilerAsync().WaitAsync(TimeSpan.FromSeconds(10));
        // Releases the old response only after the new session has its list.
        kapi.Ac();
        await eski;

        // The late P77 rows must not get into the new session's list or its cache.
        Assert.DoesNotContain(yeni, c => c.Kod == "120.07.001");
        Assert.Same(yeni, cariler.CachedCariler);
    }

    // ── Teklif senkronu ──
    [Fact]
    public async Task Kayit_sirasinda_donen_artimli_senkron_listeyi_eksiltmez()
    {
        const string sorgu = "GET /teklifler/senkron?temsilciKodu=P01&baslangic=2031-01-01";
        // Quotes share everything except sira, so keys differ only by number, e.g. "TK|3".
        static object Teklif(int sira) => new { seri = "TK", sira, tarih = "2031-01-05", belgeNo = $"TK-{sira}", cariKodu = "120.05.001", plasiyer = "P01", genelToplam = 100.0 };
        var aktif = new[] { "TK|1", "TK|2", "TK|3" };
        // The first sync is a full load of quotes 1 to 3 at server time z1.
        await ApiSunucusu.KoyAsync(sorgu, new { sunucuZamani = "z1", tamYukleme = true, degisenler = new[] { Teklif(1), Teklif(2), Teklif(3) } });
        // The incremental reply from z1 carries only quote 3 as changed, plus the keys of all
        // three active quotes.
        await ApiSunucusu.KoyAsync(sorgu + "&bilinenZaman=z1", new { sunucuZamani = "z2", degisenler = new[] { Teklif(3) }, aktifAnahtarlar = aktif });
        await ApiSunucusu.KoyAsync(sorgu + "&bilinenZaman=z2", new { sunucuZamani = "z2", degisenler = Array.Empty<object>(), aktifAnahtarlar = aktif });
        await ApiSunucusu.KoyAsync("POST /teklifler", new { seri = "TK", sira = 4, satirSayisi = 1, genelToplam = 100.0 });
        // Holds the second sync request; the first one is the initial full load below.
        var kapi = new Kapi("/teklifler/senkron", kacinci: 2);
        using var sp = KapiliKur(kapi);
        await TestOrtami.GirisAsync(sp, "plasiyer", "plasiyer123");
        var teklifler = sp.GetRequiredService<ITeklifService>();
        await teklifler.SenkronizeTekliflerAsync(null, "2031-01-01");

        // The incremental sync is held while a quote is saved in between.
        var suren = teklifler.SenkronizeTekliflerAsync(null, "2031-01-01");
        await kapi.Tutuldu;
        await teklifler.TeklifOlusturAsync(new TeklifOlusturIstek("120.05.001", new[] { new TeklifYeniSatir("STK-10", 1m, 100m, Array.Empty<decimal>()) }));
        kapi.Ac();
        await suren;

        // All three quotes must still be there in descending sira order, so the held incremental
        // reply carrying only quote 3 did not shrink the list.
        var liste = await teklifler.SenkronizeTekliflerAsync(null, "2031-01-01");
        Assert.Equal(new[] { 3, 2, 1 }, liste.Select(t => t.Sira));
    }

    // ── Cari detayı ──
    [Fact]
    public async Task Cari_degisince_yeni_carinin_taslaklari_ve_adresi_yuklenir()
    {
        // Each cari gets its own draft and address, so results can be told apart by their cari
        // code.
        foreach (var (kod, adres) in new[] { ("120.07.011", "Eski Sok. 1"), ("120.07.012", "Yeni Sok. 2") })
        {
            await ApiSunucusu.KoyAsync($"GET /cariler/{kod}/gelen-taslak-faturalar",
                new { belgeler = new[] { new { uuid = "u-" + kod, belgeTuru = "fatura", belgeNo = "GB-" + kod, tutar = 150.0, cariKod = kod } } });
            await ApiSunucusu.KoyAsync($"GET /cariler/{kod}/iletisim", new { kod, adres });
        }
        using var sp = KapiliKur();
        await TestOrtami.GirisAsync(sp, "plasiyer", "plasiyer123");
        var vm = sp.GetRequiredService<CariDetayViewModel>();
        static Cari Cari(string kod) => new(kod, "Detay " + kod, "", "", "", "", "", "", "P01", 0m, "", "A");

        // Loads for the first cari start, then the view model is re-initialized for the second
        // before those loads are awaited.
        vm.Initialize(Cari("120.07.011"));
        var eski = Task.WhenAll(vm.TaslakYukleAsync(), vm.IletisimYukleAsync());
        vm.Initialize(Cari("120.07.012"));
        await Task.WhenAll(vm.TaslakYukleAsync(), vm.IletisimYukleAsync());
        // The older loads are awaited last; whenever they finish, they must not replace the second
        // cari's data.
        await eski;

        Assert.True(vm.TaslakSonuclandi);
        Assert.Equal("GB-120.07.012", Assert.Single(vm.TaslakBelgeler).BelgeNo);
        Assert.Equal("Yeni Sok. 2", vm.AdresMetni);
    }

    // ── Yardımcılar ──

    /// <summary>Programın kaydettiği gibi, cari ve teklif servisleriyle; kapı verilirse her istemcinin en içinde.</summary>
    private static ServiceProvider KapiliKur(Kapi? kapi = null)
    {
        var s = new ServiceCollection();
        s.ApiKabi();
        s.AddSingleton<ICariService, CariService>();
        s.AddSingleton<ITeklifService, TeklifService>();
        s.AddSingleton<IGelenBelgeService, GelenBelgeService>();
        // Transient, so every resolve gives a new view model.
        s.AddTransient<CariDetayViewModel>();
        if (kapi is not null)
            s.ConfigureAll<HttpClientFactoryOptions>(o => o.HttpMessageHandlerBuilderActions.Add(b => b.AdditionalHandlers.Add(new Kapi.Isleyici(kapi))));
        return s.BuildServiceProvider();
    }

    /// <summary>Yola giden <paramref name="kacinci"/>. isteğin yanıtını <see cref="Ac"/> çağrılana dek tutar.</summary>
    private sealed class Kapi(string yol, int kacinci = 1)
    {
        /// <summary>
        /// RunContinuationsAsynchronously keeps the test's await from running inline on the handler
        /// thread that is holding the response.
        /// </summary>
        private readonly TaskCompletionSource _tutuldu = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private readonly TaskCompletionSource _acik = new(TaskCreationOptions.RunContinuationsAsynchronously);
        /// <summary>
        /// Counts matching requests; it is incremented with Interlocked because requests may run
        /// concurrently.
        /// </summary>
        private int _sayi;

        public Task Tutuldu => _tutuldu.Task;
        /// <summary>
        /// TrySetResult makes a second Ac call harmless.
        /// </summary>
        public void Ac() => _acik.TrySetResult();

        public sealed class Isleyici(Kapi kapi) : DelegatingHandler
        {
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage istek, CancellationToken ct)
            {
                // The request is sent first, so only delivery of the response is held, not the
                // server's work.
                var yanit = await base.SendAsync(istek, ct);
                // Only the kacinci-th request on the path is held; the others pass straight
                // through.
                if (istek.RequestUri!.AbsolutePath == kapi.Yol && Interlocked.Increment(ref kapi._sayi) == kapi.Kacinci)
                {
                    kapi._tutuldu.TrySetResult();
                    // Waiting with ct lets a cancelled request stop waiting for Ac.
                    await kapi._acik.Task.WaitAsync(ct);
                }
                return yanit;
            }
        }

        /// <summary>
        /// Private accessors let the nested handler read the primary constructor parameters.
        /// </summary>
        private string Yol => yol;
        private int Kacinci => kacinci;
    }

    /// <summary>Programın kaydettiği gibi: veri depoları, API istemcisi (stand-in'e) ve servisler.</summary>
    private static ServiceProvider Kur()
    {
        var s = new ServiceCollection();
        s.ApiKabi();
        s.AddSingleton<OturumIzi>();
        s.AddSingleton<CokmeRaporlayici>();
        return s.BuildServiceProvider();
    }

    private static async Task<ServiceProvider> OturumAcAsync()
    {
        // The login comes before the folder is emptied, so only traces the test plants afterwards
        // remain.
        var sp = Kur();
        await TestOrtami.GirisAsync(sp, "patron", "patron123");
        IzKlasorunuBosalt();
        return sp;
    }

    private static string IzKlasoru => Path.Combine(CokmeGunlugu.Klasor!, "oturum");

    private static void IzKlasorunuBosalt()
    {
        Directory.CreateDirectory(IzKlasoru);
        // Only .json traces are removed; the folder itself is kept.
        foreach (var f in Directory.EnumerateFiles(IzKlasoru, "*.json")) File.Delete(f);
    }

    /// <summary>Çökmüş bir önceki oturumun izi (yaşamayan bir süreç kimliğiyle).</summary>
    private static string IzYaz(OturumIzi.Iz iz)
    {
        // The file name and the content both use iz.Pid; serialization uses the record's property
        // names, such as the "Deneme" checked by the retry test.
        var yol = Path.Combine(IzKlasoru, iz.Pid + ".json");
        File.WriteAllBytes(yol, System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(iz));
        return yol;
    }
}
