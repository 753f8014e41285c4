using Microsoft.Extensions.DependencyInjection;
using MineDor.Api.Client;
using MineDor.Core.Abstractions;
using MineDor.Core.Auth;
using MineDor.Data;
using MineDor.Desktop.Services;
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
        var cari = new MineDor.Core.Models.Cari("120.01.001", "Deneme Ticaret Ltd.", "", "", "", "1234567890", "Kadıköy", "",
            "P01", 250m, "", "A");
        var yil = DateTime.Today.Year;
        var hareketler = new List<MineDor.Core.Models.CariHareket>
        {
            new(null, $"05.01.{yil}", 63, "A", 1, "F-1", "Satış", null, 1000m, 1, 1000m, true, 1000m, null, true),
            new(null, $"10.01.{yil}", 1, "T", 2, "M-1", "Tahsilat", "0", 750m, 0, 250m, false, null, 750m, null),
        };

        var pdf = new QuestPdfReportService().BuildCariEkstre(cari, hareketler, yil);

        var metin = System.Text.Encoding.Latin1.GetString(pdf);
        Assert.StartsWith("%PDF-", metin);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(metin, @"/Type\s*/Page\b"));
    }

    // ── Tema ──
    [Fact]
    public void Tema_secimi_ayarlara_yazilir_ve_sonraki_acilista_okunur()
    {
        var tema = new ThemeService(new JsonSettingsStore());
        Assert.Equal(UygulamaTemasi.Sistem, tema.CurrentTheme);
        var olaylar = new List<UygulamaTemasi>();
        tema.ThemeChanged += (_, t) => olaylar.Add(t);

        tema.SetTheme(UygulamaTemasi.Gri);
        tema.SetTheme(UygulamaTemasi.Gri);

        Assert.Equal(new[] { UygulamaTemasi.Gri }, olaylar);
        Assert.Equal(UygulamaTemasi.Gri, new ThemeService(new JsonSettingsStore()).CurrentTheme);

        // Eski kayıtlar İngilizce adla yazılmıştı.
        var ayarlar = new JsonSettingsStore();
        ayarlar.Set("AppTheme", "Dark");
        Assert.Equal(UygulamaTemasi.Koyu, new ThemeService(ayarlar).CurrentTheme);
    }

    // ── Özellik ipuçları ──
    [Fact]
    public void Ipucu_bir_kez_gosterilir_rozet_ilk_damgadan_sayilir()
    {
        IFeatureHintStore ipuclari = new FeatureHintStore(new JsonSettingsStore());
        Assert.False(ipuclari.GorulduMu("tur"));
        ipuclari.GorulduOlarakIsaretle("tur");
        Assert.True(new FeatureHintStore(new JsonSettingsStore()).GorulduMu("tur"));

        Assert.True(ipuclari.RozetGosterilmeliMi("yeni"));
        ipuclari.RozetDamgala("yeni");
        Assert.True(ipuclari.RozetGosterilmeliMi("yeni", 7));
        Assert.False(ipuclari.RozetGosterilmeliMi("yeni", 0));
    }

    // ── Çökme günlüğü ──
    [Fact]
    public void Cokme_gunlugu_istisnayi_kullanici_ve_sayfayla_yazar()
    {
        Directory.CreateDirectory(CokmeGunlugu.Klasor!);
        var isaret = "patladi-" + Guid.NewGuid().ToString("N");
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

        var kuyruk = CokmeGunlugu.Kuyruk(4096);
        Assert.Contains("| patron | CariListePage | COKME | Yakalanmamis", kuyruk);
        Assert.Contains("InvalidOperationException: " + isaret, kuyruk);
    }

    // ── Çökme raporu ──
    [Fact]
    public async Task Cokme_raporu_sahipsiz_iz_icin_gunluk_kuyruguyla_gonderilir()
    {
        await ApiSunucusu.KoyAsync("POST /istemci/cokme", null);
        using var sp = await OturumAcAsync();
        var isaret = "rapor-" + Guid.NewGuid().ToString("N");
        CokmeGunlugu.Bilgi(isaret);
        var iz = IzYaz(new OturumIzi.Iz(int.MaxValue, DateTime.UtcNow.AddMinutes(-5), "2.6.0", "plasiyer", 0));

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
        await ApiSunucusu.KoyAsync("POST /istemci/cokme", new Dictionary<string, object> { ["$status"] = 500 });
        try
        {
            using var sp = await OturumAcAsync();
            var iz = IzYaz(new OturumIzi.Iz(int.MaxValue, DateTime.UtcNow.AddMinutes(-5), "2.6.0", "patron", 0));
            var raporlayici = sp.GetRequiredService<CokmeRaporlayici>();

            await raporlayici.GonderAsync(default);
            Assert.Contains("\"Deneme\":1", File.ReadAllText(iz));
            await raporlayici.GonderAsync(default);
            Assert.Contains("\"Deneme\":2", File.ReadAllText(iz));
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
        using var sp = Kur();
        var izler = sp.GetRequiredService<OturumIzi>();
        IzKlasorunuBosalt();
        izler.Baslat();
        var dosya = Path.Combine(CokmeGunlugu.Klasor!, "oturum", Environment.ProcessId + ".json");
        Assert.True(File.Exists(dosya));

        var giris = await sp.GetRequiredService<IAuthService>().LoginAsync("patron", "patron123");
        Assert.True(giris.Success, giris.ErrorMessage);
        Assert.Contains("\"Kullanici\":\"patron\"", File.ReadAllText(dosya));

        izler.TemizKapat();
        Assert.False(File.Exists(dosya));
    }

    // ── Yardımcılar ──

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
        var sp = Kur();
        await TestOrtami.GirisAsync(sp, "patron", "patron123");
        IzKlasorunuBosalt();
        return sp;
    }

    private static string IzKlasoru => Path.Combine(CokmeGunlugu.Klasor!, "oturum");

    private static void IzKlasorunuBosalt()
    {
        Directory.CreateDirectory(IzKlasoru);
        foreach (var f in Directory.EnumerateFiles(IzKlasoru, "*.json")) File.Delete(f);
    }

    /// <summary>Çökmüş bir önceki oturumun izi (yaşamayan bir süreç kimliğiyle).</summary>
    private static string IzYaz(OturumIzi.Iz iz)
    {
        var yol = Path.Combine(IzKlasoru, iz.Pid + ".json");
        File.WriteAllBytes(yol, System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(iz));
        return yol;
    }
}
