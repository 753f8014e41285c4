/*
 * These tests run the real HTTP handler chain registered by AddLorrelinApiClient against a fake
 * server, then check the pure rules for opening customer and stock records. Kur builds a new
 * service provider for each test and makes SahteSunucu the innermost handler of every client.
 * SahteSunucu records each request and answers through a function given per test, so the tests can
 * check what was sent and steer what comes back. SahteAuth counts relogins and switches the token.
 * The rule tests call CariAcmaKurallari and StokAcmaKurallari directly on records changed with
 * `with`.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using MineDor.Api.Client;
using MineDor.Api.Client.Dtos;
using MineDor.Api.Client.Kurallar;
using MineDor.Core.Abstractions;
using MineDor.Core.Models;
using MineDor.Core.Util;
using MineDor.Data;
using Xunit;

namespace MineDor.Tests;

/// <summary>
/// API istemcisi (001): AddLorrelinApiClient'ın gerçek handler zinciri, en içte sahte bir sunucu
/// (HttpMessageHandler) ile; ardından cari/stok açma kuralları.
/// </summary>
public sealed class ApiClientTests
{
    /// <summary>
    /// The fake server tells the two base URLs apart only by host, so the cloud and the local
    /// station can fail independently.
    /// </summary>
    private const string Bulut = "http://bulut.test";
    private const string Yerel = "http://yerel.test";

    // ── Handler zinciri ──

    [Fact]
    public async Task Istek_anahtar_kimlik_surum_ve_oturum_tokenini_tasir()
    {
        // Every request gets an empty JSON array, which is enough for the list call to succeed.
        var sunucu = new SahteSunucu(_ => Json("[]"));
        using var sp = Kur(sunucu);
        // The token is stored before the call, so the auth handler can attach it as a Bearer
        // credential.
        sp.GetRequiredService<ITokenProvider>().Set("tok1");

        await sp.GetRequiredService<ILorrelinApi>().GetCariPlasiyerlerAsync();

        // Assert.Single also shows the call went out once, with no retry and no extra request.
        var g = Assert.Single(sunucu.Gelenler);
        Assert.Equal(Bulut + "/cariler/plasiyerler", g.Adres.ToString());
        Assert.Equal("Bearer tok1", g.Yetki);
        Assert.Equal("anahtar", g.Basliklar[AuthHandler.ApiKeyBasligi]);
        Assert.Equal("pritelix_windows", g.Basliklar[AuthHandler.AppIdBasligi]);
        Assert.Equal("1.2.3", g.Basliklar[AuthHandler.AppVersionBasligi]);
    }

    [Fact]
    public async Task Ayni_anda_gelen_iki_401_tek_oturum_yenilemesi_yapar()
    {
        // Only the token "yeni" is accepted, and anything else gets 401. So a call carrying "eski"
        // must fail, refresh and retry.
        var sunucu = new SahteSunucu(r => r.Headers.Authorization?.Parameter == "yeni"
            ? Json("[]")
            : new HttpResponseMessage(HttpStatusCode.Unauthorized));
        var auth = new SahteAuth();
        using var sp = Kur(sunucu, auth: auth);
        var tokenlar = sp.GetRequiredService<ITokenProvider>();
        tokenlar.Set("eski");
        // SahteAuth gets the provider's token store only after the provider is built, because it
        // is registered as an instance before that.
        auth.Tokenlar = tokenlar;
        var api = sp.GetRequiredService<ILorrelinApi>();

        // The two calls start together, so both get 401 while the first refresh is still waiting
        // in its delay.
        await Task.WhenAll(api.GetCariPlasiyerlerAsync(), api.GetCariPlasiyerlerAsync());

        // One refresh serves both calls, and both retries carry the new token.
        Assert.Equal(1, auth.YenilemeSayisi);
        Assert.Equal(2, sunucu.Gelenler.Count(g => g.Yetki == "Bearer yeni"));
    }

    [Fact]
    public async Task Yerel_istasyona_baglanilamazsa_GET_bulut_adresine_duser()
    {
        // The flag is captured by the server function, so the local station can be switched off
        // after the startup probe succeeds.
        var yerelKapali = false;
        var sunucu = new SahteSunucu(r => r.RequestUri!.Host == "yerel.test" && yerelKapali
            ? throw new HttpRequestException("bağlantı reddedildi")
            : Json("[]"));
        using var sp = Kur(sunucu, o => o.YerelUrl = Yerel);
        var rota = sp.GetRequiredService<ApiRotaYoneticisi>();
        // The probe runs while the local station still answers, so the route manager marks it
        // active.
        await rota.BaslangicProbeAsync();
        Assert.True(rota.YerelAktif);

        yerelKapali = true;
        await sp.GetRequiredService<ILorrelinApi>().GetCariPlasiyerlerAsync();

        // The first recorded request is the startup probe, so Skip(1) keeps only the requests made
        // by the GET itself.
        var hedefler = sunucu.Gelenler.Skip(1).Select(g => g.Adres.ToString()).ToList();
        // The GET goes to the local station first and is then repeated against the cloud, and the
        // failure also turns the local route off.
        Assert.Equal(new[] { Yerel + "/cariler/plasiyerler", Bulut + "/cariler/plasiyerler" }, hedefler);
        Assert.False(rota.YerelAktif);
    }

    [Fact]
    public async Task Yerel_duserse_POST_tekrarlanmaz_ve_ag_hatasi_olarak_gelir()
    {
        var yerelKapali = false;
        var sunucu = new SahteSunucu(r => r.RequestUri!.Host == "yerel.test" && yerelKapali
            ? throw new HttpRequestException("bağlantı reddedildi")
            : Json("{}"));
        using var sp = Kur(sunucu, o => o.YerelUrl = Yerel);
        await sp.GetRequiredService<ApiRotaYoneticisi>().BaslangicProbeAsync();
        yerelKapali = true;

        // A POST is used here, so the local connection error is expected to reach the caller
        // instead of being retried.
        var ex = await Assert.ThrowsAnyAsync<Exception>(
            () => sp.GetRequiredService<ILorrelinApi>().PresenceHeartbeatAsync());

        // The caller sees a network error somewhere in the exception chain, and no request reached
        // the cloud host.
        Assert.True(LorrelinAgHatasiException.ZincirdeVarMi(ex));
        Assert.DoesNotContain(sunucu.Gelenler, g => g.Adres.Host == "bulut.test");
    }

    [Fact]
    public async Task Sunucu_426_dondugunde_zorunlu_guncelleme_yayinlanir()
    {
        // A 426 response whose JSON body holds a message, a download address and a minimum
        // version.
        var sunucu = new SahteSunucu(_ => Json(
            """{"mesaj":"Yeni sürümü kurun.","guncellemeUrl":"https://example.invalid/indir","minSurum":"2.0.0"}""",
            HttpStatusCode.UpgradeRequired));
        using var sp = Kur(sunucu);
        var gelenler = new List<ForceUpdateInfo>();
        sp.GetRequiredService<IForceUpdateBus>().Notified += (_, i) => gelenler.Add(i);

        // The call still throws, and separately the force-update bus is notified once with the
        // parsed fields.
        await Assert.ThrowsAsync<Refit.ApiException>(
            () => sp.GetRequiredService<ILorrelinApi>().GetCariPlasiyerlerAsync());

        var info = Assert.Single(gelenler);
        Assert.Equal(new ForceUpdateInfo("Yeni sürümü kurun.", "https://example.invalid/indir", "2.0.0"), info);
    }

    [Fact]
    public async Task Odeme_plani_403_yetki_yok_diger_hata_genel_hata_olur()
    {
        // Paths ending in /erisim get 403 and every other path gets 500, so one server covers both
        // error kinds.
        var sunucu = new SahteSunucu(r => r.RequestUri!.AbsolutePath.EndsWith("/erisim")
            ? Json("""{"mesaj":"yasak"}""", HttpStatusCode.Forbidden)
            : Json("""{"mesaj":"bozuk"}""", HttpStatusCode.InternalServerError));
        using var sp = Kur(sunucu);
        // The second argument turns an exception into message text; here it prefixes the type name
        // so the message can be asserted.
        var repo = new ApiOdemePlaniRepository(sp.GetRequiredService<IOdemePlaniApi>(), ex => "metin:" + ex.GetType().Name);

        await Assert.ThrowsAsync<OdemePlaniYetkiYokHatasi>(() => repo.ErisimAsync());
        var genel = await Assert.ThrowsAsync<OdemePlaniGenelHatasi>(() => repo.OdemelerAsync());
        // The general error carries the converted text and the HTTP status 500.
        Assert.Equal(("metin:ApiException", (int?)500), (genel.Message, genel.HttpKodu));
    }

    // ── Cari açma kuralları ──

    private static CariAcmaDurum TamCari => new()
    {
        Vkn = "1234567890",
        Unvan = "DENEME TİCARET LTD ŞTİ",
        PlakaKodu = "34",
        Ilce = "KADIKÖY",
        Adres = "MODA CAD. 1",
        VdaireAdi = "KADIKÖY",
        PostaKodu = "34710",
        TemsilciKodu = "P01",
    };

    /// <summary>
    /// TamCari is a complete form that yields no missing fields. A term of 365 passes and 0 is
    /// flagged. Two bad fields are compared as sets, so their order does not matter.
    /// </summary>
    [Fact]
    public void Cari_eksikler_tam_formda_bos_vadeli_grupta_vade_gunu_1_365()
    {
        Assert.Empty(CariAcmaKurallari.Eksikler(TamCari));
        Assert.Empty(CariAcmaKurallari.Eksikler(TamCari with { Grup = CariAcmaGrubu.Vadeli, VadeGunu = "365" }));
        Assert.Equal(new[] { CariAcmaEksik.Vade },
            CariAcmaKurallari.Eksikler(TamCari with { Grup = CariAcmaGrubu.Vadeli, VadeGunu = "0" }));
        Assert.Equal(new[] { CariAcmaEksik.Vkn, CariAcmaEksik.PostaKodu }.ToHashSet(),
            CariAcmaKurallari.Eksikler(TamCari with { Vkn = "1234567891", PostaKodu = "3471" }).ToHashSet());
    }

    [Fact]
    public void Cari_sahis_firmasi_tckn_ile_acilir_vkn_ile_engellenir()
    {
        // A title with no company form, paired with an eleven-digit number, passes. The same title
        // with the ten-digit number is flagged.
        Assert.Empty(CariAcmaKurallari.Eksikler(TamCari with { Unvan = "AHMET YILMAZ", Vkn = "10000000146" }));
        Assert.Equal(new[] { CariAcmaEksik.SahisTckn },
            CariAcmaKurallari.Eksikler(TamCari with { Unvan = "AHMET YILMAZ" }));
    }

    [Fact]
    public void Cari_istegi_pesin_grupta_vade_gondermez()
    {
        // The cash group sends 0 days even though 30 was entered, and the term group sends its 45.
        var pesin = CariAcmaKurallari.IstekOlustur(TamCari with { VadeGunu = "30" }, "k1");
        var vadeli = CariAcmaKurallari.IstekOlustur(TamCari with { Grup = CariAcmaGrubu.Vadeli, VadeGunu = "45" }, "k2");

        Assert.Equal(("PESIN", 0), (pesin.GrupKodu, pesin.OdemePlanGun));
        Assert.Equal(("VADELI", 45), (vadeli.GrupKodu, vadeli.OdemePlanGun));
        // The full form's request carries the TuzelLtd company-type bucket as its integer value.
        Assert.Equal((int)SirketTuruKovasi.TuzelLtd, pesin.SirketTuru);
    }

    [Fact]
    public void Cari_formu_doldurma_kullanicinin_girdigini_ezmez_bos_alanlari_doldurur()
    {
        // The district and plate code are emptied so filling has gaps, and the title is marked as
        // edited by the user.
        var d = TamCari with
        {
            Ilce = "",
            PlakaKodu = "",
            Iller = new[] { new IlDto("34", "İstanbul", "ISTANBUL") },
            KullaniciDuzenledi = new HashSet<CariFormAlani> { CariFormAlani.Unvan },
        };
        // The source record has a different title and a district, and it is marked as within the
        // user's scope.
        var kaynak = new VknMevcutCariDto("120.34.001", "BAŞKA UNVAN", null, null, null, null, null,
            "ÜSKÜDAR", null, null, null, null, Kapsamimda: true);

        var sonuc = CariAcmaKurallari.FormuDoldur(d, kaynak, kullaniciEylemi: false);

        // The user-edited title is kept. The empty district and plate code are filled, and the
        // source code is recorded.
        Assert.Equal("DENEME TİCARET LTD ŞTİ", sonuc.Unvan);
        Assert.Equal(("ÜSKÜDAR", "34"), (sonuc.Ilce, sonuc.PlakaKodu));
        Assert.Equal("120.34.001", sonuc.OtomatikKaynakKodu);
        // With the source outside the user's scope, the same instance comes back unchanged even
        // for a user action.
        Assert.Same(d, CariAcmaKurallari.FormuDoldur(d, kaynak with { Kapsamimda = false }, kullaniciEylemi: true));
    }

    // ── Stok açma kuralları ──

    private static StokKdvSecenegiDto Kdv(int oran) => new(oran, 1, "", "", "");

    [Fact]
    public void Stok_secenekleri_kdv_yirmi_varsa_yirmi_tek_secenekse_o_yoksa_secilmez()
    {
        // Each call builds a fresh state with the units ADET and M2 and the given VAT rates.
        StokAcmaDurum Uygula(params int[] oranlar) => StokAcmaKurallari.SeceneklerUygula(
            new StokAcmaDurum { Kod = "K1", Isim = "Lavabo" },
            new StokAcmaSecenekleriDto(true, new List<string> { "ADET", "M2" }, oranlar.Select(Kdv).ToList()));

        // When 20 is among several rates it is picked, and the first unit is chosen.
        Assert.Equal((20, "ADET"), (Uygula(8, 20).KdvOrani, Uygula(8, 20).Birim));
        Assert.Equal(10, Uygula(10).KdvOrani);
        var secilmedi = Uygula(1, 10);
        // Several rates without 20 leave the rate at 0 and report VAT as missing.
        Assert.Equal(0, secilmedi.KdvOrani);
        Assert.Equal(new[] { StokAcmaEksik.Kdv }, secilmedi.Eksikler);
    }

    [Fact]
    public void Stok_kodu_25_karakteri_asarsa_eksik_kullaniliyorsa_kayit_engellenir()
    {
        // A 26-character code is one over the 25-character limit.
        var d = StokAcmaKurallari.SeceneklerUygula(
            new StokAcmaDurum { Kod = new string('A', 26), Isim = "Dolap" },
            new StokAcmaSecenekleriDto(true, new List<string> { "ADET" }, new List<StokKdvSecenegiDto> { Kdv(20) }));

        Assert.Equal(new[] { StokAcmaEksik.Kod }, d.Eksikler);
        Assert.True(d.KdvUyarisiGerekli);
        // A code reported as in use gives this blocking message even though the code itself is
        // short.
        Assert.Equal("Bu stok kodu kullanılıyor", (d with { Kod = "A1", KodDurumu = StokAcmaKodDurumu.Dolu }).KaydetEngeli);
    }

    // ── Yardımcılar ──

    private static ServiceProvider Kur(SahteSunucu sunucu, Action<LorrelinApiOptions>? ek = null, IAuthService? auth = null)
    {
        // Each test gets its own container, so token state and recorded requests never leak
        // between tests.
        var s = new ServiceCollection();
        s.AddSingleton<ITokenProvider, InMemoryTokenProvider>();
        s.AddSingleton<IForceUpdateBus, ForceUpdateBus>();
        // SahteAuth is registered only when a test passes one, so only that test's relogin path
        // uses it.
        if (auth is not null) s.AddSingleton(auth);
        s.AddLorrelinApiClient(o =>
        {
            o.BaseUrl = Bulut;
            o.ApiKey = "anahtar";
            o.AppId = "pritelix_windows";
            o.AppVersion = "1.2.3";
            // Per-test settings run last, so they can override the defaults set above.
            ek?.Invoke(o);
        });
        // Her client'ın (yoklamanın kullandığı varsayılan client dahil) en içteki handler'ı sahte sunucu.
        s.ConfigureAll<HttpClientFactoryOptions>(o => o.HttpMessageHandlerBuilderActions.Add(b => b.PrimaryHandler = sunucu));
        return s.BuildServiceProvider();
    }

    /// <summary>
    /// Builds a UTF-8 JSON response with the given body and status, 200 by default.
    /// </summary>
    private static HttpResponseMessage Json(string govde, HttpStatusCode kod = HttpStatusCode.OK)
        => new(kod) { Content = new StringContent(govde, Encoding.UTF8, "application/json") };

    /// <summary>
    /// A snapshot of one request's address, Authorization header and all headers joined per name.
    /// </summary>
    private sealed record Gelen(Uri Adres, string? Yetki, Dictionary<string, string> Basliklar);

    private sealed class SahteSunucu(Func<HttpRequestMessage, HttpResponseMessage> yanit) : HttpMessageHandler
    {
        private readonly ConcurrentQueue<Gelen> _gelenler = new();
        /// <summary>
        /// The queue allows parallel requests, and ToList hands tests a fixed copy.
        /// </summary>
        public IReadOnlyList<Gelen> Gelenler => _gelenler.ToList();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The message is reused on retries, so what it carried is copied now.
            _gelenler.Enqueue(new Gelen(request.RequestUri!, request.Headers.Authorization?.ToString(),
                request.Headers.ToDictionary(h => h.Key, h => string.Join(",", h.Value))));
            var cevap = yanit(request);
            // The response is linked back to its request, as a real transport would do.
            cevap.RequestMessage = request;
            return Task.FromResult(cevap);
        }
    }

    private sealed class SahteAuth : IAuthService
    {
        /// <summary>
        /// Interlocked keeps the count right when two refreshes might run at once.
        /// </summary>
        private int _yenileme;
        public int YenilemeSayisi => _yenileme;
        public ITokenProvider Tokenlar { get; set; } = null!;

        public async Task<LoginResult> TryReloginAsync(CancellationToken ct = default)
        {
            Interlocked.Increment(ref _yenileme);
            // Long enough for the second 401 to arrive while this refresh is still running.
            await Task.Delay(300, ct);
            Tokenlar.Set("yeni");
            return new LoginResult(true, null, null);
        }

        /// <summary>
        /// Members not used by these tests return null or throw.
        /// </summary>
        public User? CurrentUser => null;
        public string? CurrentToken => null;
        public event EventHandler? AuthStateChanged { add { } remove { } }
        public Task<LoginResult> LoginAsync(string kullaniciAdi, string sifre, CancellationToken ct = default) => throw new NotSupportedException();
        public Task<User?> TryAutoLoginAsync(CancellationToken ct = default) => throw new NotSupportedException();
        public Task<LoginResult> TryAutoLoginSonucAsync(CancellationToken ct = default) => throw new NotSupportedException();
        public Task LogoutAsync(CancellationToken ct = default) => throw new NotSupportedException();
        public Task ForgetThisDeviceAsync(CancellationToken ct = default) => throw new NotSupportedException();
    }
}
